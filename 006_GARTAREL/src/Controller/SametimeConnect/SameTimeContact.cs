/*
 * Adapts a contact from the Sametime interface to IExtContact. The SIP URL is built once, at
 * construction, from the user name. Display name, status and availability are read from the
 * wrapped contact on every access.
 */
using Shared.Common;
using Shared.Events;

namespace GARTAREL.Controller.SametimeConnect {
    
    public class SameTimeContact : IExtContact {
        public GARTAREL.Controller.SametimeConnect.Interfaces.IContact comContact { get; private set; }
        private string sipUrl;
        private CustomEvent<IExtContact, ExtStatus> _OnStatusChanged;

        public SameTimeContact(GARTAREL.Controller.SametimeConnect.Interfaces.IContact comContact) {
            this.comContact = comContact;
            // A null user name, or the literal text "null", is logged as fatal, but construction
            // still goes on and the URL is built from that value.
            if (comContact.UserName == null || comContact.UserName == "null") {
                Shared.Logger.Logger.Fatal(this, "Sametime Plugin returned empty/null email address");
            }
            this.sipUrl            = ContactFactory.AddSipPrefix(comContact.UserName);
            this._OnStatusChanged  = new CustomEvent<IExtContact, ExtStatus>();
        }

        public string DisplayName {
            get { return this.comContact.DisplayName; }
        }

        public string Url {
            get { return this.sipUrl; }
        }
        
        /// <summary>
        /// Contacts match when their URLs are equal as ordinal strings; a null argument never
        /// matches.
        /// </summary>
        public bool IsEqual(ISimpleContact contact) {
            return (contact != null) && (this.Url == contact.Url);
        }
        
        public ExtStatus Status {
            get { return this.comContact.Status.toExtStatus(); }
        }

        public ExtAvailability Availability {
            get { return this.comContact.Status.toExtAvailability(); }
        }

        public CustomEvent<IExtContact, ExtStatus> OnStatusChanged {
            get { return this._OnStatusChanged; }
        }
    }
}
