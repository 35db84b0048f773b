namespace GARTAREL.View.Session.ContactList {
    using GARTAREL.Controller;
    using Shared.Common;
    using Shared.Events;
    using Shared.Model.Session2;
    using System;
    using GARTAREL.Extension;
    using System.Windows.Threading;
    using Shared.Extension;
    using Shared.Logger;
    using Shared.Diagnostic.IoC;

    /// <summary>
    /// Class for manipulating data that is showed on the ContactList.
    /// This class should be used with a controller as implemented on MyContactViewModel.
    /// </summary>
    public class ContactListViewItem : NotifyProperyChangedBase {

        /// <summary>
        /// The presence availability of the contact item.
        /// </summary>
        private ExtAvailability _Availability;

        /// <summary>
        /// State of the Contact in the session.
        /// </summary>
        private SessionStatus _State;

        /// <summary>
        /// Check if the contact has his mic muted.
        /// </summary>
        private bool _IsMuted;
        private bool _IsAudio;
        /// <summary>
        /// Starts at MediaMode.none, so an item built from a contact, URI or simple contact has no
        /// media mode and IsAudio stays false until Mode is set.
        /// </summary>
        private MediaMode _Mode = MediaMode.none;

        /// <summary>
        /// Constructor of the class.
        /// We assume that the contacts is not active in a conversation or session.
        /// </summary>
        /// <param name="contact">The contact to be parsed.</param>
        public ContactListViewItem(IExtContact contact) {
            this.SetData(contact);
        }

        /// <summary>
        /// Constructor of the class.
        /// We assume that the contacts is not active in a conversation or session.
        /// </summary>
        /// <param name="contact">The contact to be parsed.</param>
        public ContactListViewItem(ICallParticipant contact) {
            // The participant supplies its own availability; this path sets IsMOCContact to false.
            this.SetData(contact, contact.getMocContactAvailability());
        }

        /// <summary>
        /// Update the Status of the participant.
        /// </summary>
        /// <param name="contact">The new contact to be updated.</param>
        public void SetData(IExtContact contact) {
            // The signed-in user is read before the null check and is only used to decide IsLocal.
            IExtContact signinUser = LocalFactory.MessengerEngine.SigninUser;

            // These two are set even for a null contact. The item is then marked as a MOC contact
            // with no object, and every other property keeps its previous value.
            this.IsMOCContact = true;
            this.ContactObject = contact;
            if (contact != null) {
                this.IsLocal = contact.IsEqual(signinUser);
                this.ContactName = contact.DisplayName;        
                this.SIPURI = contact.toContactView().Url;
                // The handler re-reads contact.Availability instead of using the event's status
                // argument, so the item mirrors whatever the contact currently reports.
                contact.OnStatusChanged.EventHandler += (IExtContact extContact, ExtStatus extStatus) => {
                    this.Availability = contact.Availability;
                };
                // The value is read once here, so the item shows the current availability before
                // any status change arrives.
                this.Availability = contact.Availability;
            }
        }

        /// <summary>
        /// Update the Status of the participant.
        /// </summary>
        /// <param name="contact">The contact of the participant that we do have his presence.</param>
        /// <param name="availability">The participant</param>
        public void SetData(ICallParticipant contact, ExtAvailability availability) {
            // This is set outside the try, so it is already false if reading the participant
            // throws.
            this.IsMOCContact = false;
            // An exception while reading the participant is logged and not rethrown. Properties
            // assigned before the failure keep their new values, and later ones keep their old
            // values.
            try {
                this.ContactObject = contact;
                if (contact != null) {
                    this.IsLocal = contact.IsSelf;
                    this.ContactName = this.RetrieveParticipantName(contact);
                    this.SIPURI = contact.Url;
                    // Setting Mode also recomputes IsAudio.
                    this.Mode = contact.Mode;
                    this.State = contact.Status;
                    this.IsMuted = contact.IsMuted;
                    this.Availability = availability;
                }
            } catch (Exception e)
            {
                Console.Out.WriteLine(e);
                    Logger.Error(this, e);
                }
        }

        /// <summary>
        /// Retrieve the contact name sent by the to the contact list.
        /// </summary>
        /// <param name="contact">The contact/particiapnt to be verified.</param>
        /// <returns>If the DisplayName on the contact/particiapnt is a valid one, use the local contact list display name. Else return the DisplayName of the paramenter.</returns>
        private string RetrieveParticipantName(ICallParticipant contact) {
            // The local contact list is only consulted when the display name is just the SIP URI.
            // Its name is used only if the contact is found and the name is non-empty; otherwise
            // the participant's own DisplayName is returned.
            if (contact.IsDisplayNameEqualsSip()) {
                IExtContact contactFromList = LocalFactory.MessengerEngine.GetContact(contact.Url);
                if (contactFromList != null && !contactFromList.DisplayName.IsNullOrEmpty()) {
                    return contactFromList.DisplayName;
                }
            }

            return contact.DisplayName;
        }

        /// <summary>
        /// Constructor of the class.
        /// We assume that the contacts is not active in a conversation or session that is not participant of the contact list and call list.
        /// </summary>
        /// <param name="sipuri">The URI of the participant.</param>
        public ContactListViewItem(string sipuri) {
            // ContactName stays null, and Availability keeps the enum's default value.
            this.SIPURI = sipuri.toContactView().Url;
            this.ContactObject = null;
        }

        /// <summary>
        /// Constructor of the class.
        /// We assume that the ISimpleContact does have DisplayName and PresenceName, and does not have a ContactObject.
        /// </summary>
        /// <param name="contact"></param>
        public ContactListViewItem(ISimpleContact contact) {
            // Availability is set to Unknown explicitly, and IsMOCContact stays false.
            this.SIPURI = contact.Url;
            this.ContactName = contact.DisplayName;
            this.Availability = ExtAvailability.Unknown;
            this.ContactObject = null;
        }

        /// <summary>
        /// Flag that checks wether this object has a MOC Contact or Call Participant on the ContactObject.
        /// </summary>
        public bool IsMOCContact { get; set; }

        /// <summary>
        /// Flag that checks wether this object is the local user contact.
        /// </summary>
        public bool IsLocal { get; set; }

        /// <summary>
        /// The contact or participant object represented by this item.
        /// </summary>
        public object ContactObject { get; private set; }

        /// <summary>
        /// The identification of the contact owner of this item.
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        /// The SIP Uri of the contact represented in this item.
        /// </summary>
        public string SIPURI { get; set; }

        /// <summary>
        /// The contact presence represented by this item.
        /// </summary>
        public ExtAvailability Availability {
            get {
                return _Availability;
            }

            set {
                // PropertyChanged fires only when the new value differs from the stored one.
                this.CheckPropertyChanged("Availability", ref _Availability, value);
            }
        }

        /// <summary>
        /// The media mode of this item in a Session or Conference.
        /// </summary>
        public MediaMode Mode {
            get {
                return _Mode;
            }

            set {
                this.CheckPropertyChanged("Mode", ref _Mode, value);
                // IsAudio is true only for incomingCall and outgoingCall. It is assigned after the
                // Mode notification, so a Mode listener still sees the previous IsAudio.
                this.IsAudio = value == MediaMode.incomingCall || value == MediaMode.outgoingCall;
            }
        }

        /// <summary>
        /// When Active in a Session, this is the current state if the contact item.
        /// </summary>
        public SessionStatus State {
            get {
                return _State;
            }

            set {
                this.CheckPropertyChanged("State", ref _State, value);
            }
        }

        /// <summary>
        /// When Active in a Session, this flag list if the contact item is in mute.
        /// </summary>
        public bool IsMuted {
            get {
                return _IsMuted;
            }

            set {
                this.CheckPropertyChanged("IsMuted", ref _IsMuted, value);
            }
        }

        /// <summary>
        /// Check if the participant is connected with AUDIO only mode.
        /// </summary>
        public bool IsAudio {
            get {
                return _IsAudio;
            }

            set {
                this.CheckPropertyChanged("IsAudio", ref _IsAudio, value);
            }
        }
    }

    /// <summary>
    /// Class that implements the INotifyPropertyChanged class.
    /// Used to avoid code replication.
    /// </summary>
    public abstract class NotifyProperyChangedBase : System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// Event triggered when a property has changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tries to change the parameter value, and fire chenged the changes occurs in the reference.
        /// </summary>
        /// <typeparam name="T">Class to be verified</typeparam>
        /// <param name="propertyName">Name of the Property to be updated in case of a change.</param>
        /// <param name="oldValue">Reference to the old property.</param>
        /// <param name="newValue">New value to be checked and changed in the reference.</param>
        /// <returns></returns>
        protected bool CheckPropertyChanged<T>(string propertyName, ref T oldValue, T newValue) {
            // Null to null counts as no change. For non-nullable value types both comparisons are
            // always false, and Equals decides.
            if(oldValue == null && newValue == null) {
                return false;
            } else if (oldValue == null && newValue != null || !oldValue.Equals(newValue)) {
                // The field is written before the event, so handlers that read the property see
                // the new value.
                oldValue = newValue;
                this.FirePropertyChanged(propertyName);
                return true;
            }

            return false;
        }

        protected void FirePropertyChanged(string propertyName) {
            // The event is raised synchronously on whichever thread set the property.
            if(this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
