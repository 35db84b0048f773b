/*
 * COM dispatch interface for querying login state, the current user and contacts, checking IM
 * capability, sending messages and setting a ContactStatus. IEntryPoint.SetCallback takes an
 * object of this type.
 */
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("D6104D2E-723A-4602-B3B6-6B46D952CF57")]
    public interface ISametime
    {
        [DispId(1)]
        bool IsLogged();

        [DispId(2)]
        IContact GetCurrentUser();

        [DispId(3)]
        IContacts GetContacts();

        [DispId(4)]
        IContact GetContact(string userName);

        [DispId(5)]
        IContacts FindContacts(string text);

        [DispId(6)]
        bool CanOpenIM(string sipUrl);

        [DispId(7)]
        void SendMessage(IContact contact, string message);

        [DispId(8)]
        void SetStatus(ContactStatus status);
    }
}
