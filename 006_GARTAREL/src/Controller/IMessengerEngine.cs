/*
 * Declares the contract for a messenger back end: sign-in state and server settings are read-only
 * properties, contacts are looked up by a SIP string, and messages, calls and conferences are
 * started through methods. Changes to sign-in and status are published through the CustomEvent
 * properties, not returned from calls.
 */
using Shared.Common;
using Shared.Events;
using Shared.Model.Session2;


namespace GARTAREL.Controller
{
    public interface IMessengerEngine
    {
        bool IsUserSignin { get; }
        IExtContact SigninUser { get; }
        string DomainName { get; }
        bool IsAutoConfiguration { get; }
        string InternalServerAddress { get; }
        string ExternalServerAddress { get; }
        string SigningUserName { get; }
        string SigningUserPass { get; }
        bool IsSavePasswordAllowed { get; }

        CustomEvent<IMessengerEngine> OnUserSigninChanged { get; }

        IExtContact GetContact(string sip);
        /// <summary>
        /// Status is the only member here with a setter, and OnStatusChanged reports the contact
        /// together with its new ExtStatus.
        /// </summary>
        ExtStatus Status { get; set; }
        CustomEvent<IExtContact, ExtStatus> OnStatusChanged { get; }

        bool CanOpenIM(string sipuri);
        void SendMessage(IExtContact contact, string message);
        void StartCall(ISimpleContact contact, MediaMode callMode);
        void StartConference(ISimpleContact[] contacts, MediaMode callMode);
        void UpdateStatus(bool inCall);
    }
}
