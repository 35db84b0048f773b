/*
 * Dispatch interface in which DispIds 1 to 6 are notifications: start, shutdown, login, logout,
 * contact list changes and status changes. DispIds 11 to 15 are requests: set or release an
 * ISametime callback, place single or conference calls, and report the API version.
 */
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B7359858-6C43-494a-ABD2-90EE9AFC6341")]
    public interface IEntryPoint
    {
        [DispId(1)]
        void OnStarted();

        [DispId(2)]
        void OnShutdown();

        [DispId(3)]
        void OnLogin(IContact contact);

        [DispId(4)]
        void OnLogout();

        [DispId(5)]
        void OnContactsChanged(IContacts newContacts);

        [DispId(6)]
        void OnContactStatusChanged(IContact contact, ContactStatus status);

        /// <summary>
        /// SetCallback receives the ISametime object, and ReleaseCallback is its counterpart.
        /// </summary>
        [DispId(11)]
        void SetCallback(ISametime sametimeCallback);

        [DispId(12)]
        void ReleaseCallback();

        [DispId(13)]
        void PlaceCall(IContact contact);

        [DispId(14)]
        void PlaceConferenceCall(IContacts contacts);

        [DispId(15)]
        int GetAPIVersion();
    }
}
