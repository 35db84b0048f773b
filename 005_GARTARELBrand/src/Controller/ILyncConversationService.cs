/*
 * Declares a duplex WCF contract that needs a session-capable binding and pairs with
 * ILyncConversationCallback for notifications from server to client. Join, Subscribe and
 * Unsubscribe calls are one-way, so they return to the caller without waiting for the work to
 * finish. The three queries are request-reply. LyncPhoneType gives each kind of phone a fixed
 * numeric code.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace GARTARELBrand.Controller
{
    // define service contract for lync conversation
    [ServiceContract(CallbackContract = typeof(ILyncConversationCallback), SessionMode = SessionMode.Required)]
    public interface ILyncConversationService
    {
        [OperationContract(IsOneWay = true)]
        void JoinAudio(IntPtr hwnd);
        [OperationContract(IsOneWay = true)]
        void JoinVideo(IntPtr hwnd);
        [OperationContract(IsOneWay = true)]
        void JoinPhone(IntPtr hwnd, string phoneUri);
        [OperationContract(IsOneWay = true)]
        void Subscribe();
        [OperationContract(IsOneWay = true)]
        void Unsubscribe();
        [OperationContract]
        bool IsConversationConference(IntPtr hwnd);
        [OperationContract]
        bool IsConversationBusy(IntPtr hwnd);
        [OperationContract]
        List<LyncPhoneNumber> GetMyPhoneNumbers();
    }

    // define enumeration for lync phone types
    public enum LyncPhoneType
    {
        /// <summary>
        /// Explicit values keep each code the same even if the members are reordered.
        /// </summary>
        WorkPhone = 0,
        MobilePhone = 1,
        HomePhone = 2,
        OtherPhone = 3,
        None = 4
    }
}
