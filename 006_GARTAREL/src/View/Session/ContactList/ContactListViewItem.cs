/*
 * Wraps one of several contact shapes in a bindable row model for a contact list, raising change
 * notifications only when a displayed value actually differs. NotifyPropertyChangedBase supplies
 * the compare-assign-notify step that every notifying setter uses. An address-book contact keeps
 * Availability current by subscribing to its status event. A call participant copies its name,
 * address, media mode, state and mute flag once. The string and simple-contact forms fill only the
 * address and name and leave ContactObject null. IsMOCContact is true only for items built from an
 * IExtContact.
 */
using System;
using Shared.Common;
using Shared.Logger;
using Shared.Extension;
using GARTAREL.Extension;
using Shared.Model.Session2;
using GARTAREL.Controller;
using Shared.Events;
using Shared.Model.Common;

namespace GARTAREL.View.Session.ContactList
{
    /// <summary>
    /// Base for the row model; derived setters pass their backing field by ref so that comparison,
    /// assignment and notification happen in one call.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Multicast event for property change notifications.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks if a property already matches a desired value. Sets the property and
        /// notifies listeners only when necessary.
        /// </summary>
        /// <typeparam name="T">Type of the property.</typeparam>
        /// <param name="propertyName">Name of the property used to notify listeners. </param>
        /// <param name="oldValue">Reference to a property with both getter and setter.</param>
        /// <param name="newValue">Desired value for the property.</param>
        /// <returns>True if the value was changed, false if the existing value matched the
        /// desired value.</returns>
        protected bool CheckPropertyChanged<T>(string propertyName, ref T   oldValue, T newValue)
        {
            // Both null counts as unchanged. For value types such as bool and enums this test is
            // always false, so control goes straight to the Equals check.
            if (oldValue == null && newValue == null)
                return false;

            // When oldValue is null the left side short-circuits, so Equals is never called on a
            // null reference; otherwise equality is decided by oldValue's own Equals.
            if (oldValue == null && newValue != null || !oldValue.Equals(newValue))
            {
                // The field is written through the ref before the event fires, so listeners that
                // read the property see the new value.
                oldValue = newValue;
                FirePropertyChanged(propertyName);
                return true;
            }

            return false;
        }

        protected void FirePropertyChanged(string propertyName)
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class ContactListViewItem : NotifyPropertyChangedBase
    {
        private static Logger logger = new Logger(typeof(ContactListViewItem));

        public bool IsMOCContact
        {
            get;
            set;
        }

        public bool IsLocal
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the IExtContact or ICallParticipant the item was built from, or null for the
        /// string and ISimpleContact constructors.
        /// </summary>
        public Object ContactObject
        {
            get;
            private set;
        }

        public ContactListViewItem(IExtContact contact)
        {
            SetData(contact);
        }

        private void SetData(IExtContact contact)
        {
            // Read before the null check, so the engine's signed-in user is fetched even when
            // contact is null.
            IExtContact signinUser = LocalFactory.MessengerEngine.SigninUser;

            IsMOCContact = true;

            ContactObject = contact;
            if (contact != null)
            {
                // True when this contact is the signed-in user.
                IsLocal = contact.IsEqual(signinUser);

                ContactName = contact.DisplayName;
                SIPURI = contact.toContactView().Url;
                // The lambda ignores its arguments and rereads contact.Availability. It captures
                // this item, so the contact's event keeps a reference to it.
                contact.OnStatusChanged.EventHandler += new CustomEventHandler<IExtContact, ExtStatus>((extContact, extStatus) =>
                {
                    Availability = contact.Availability;
                }
                );
                // Seeds the value now instead of waiting for the first status event.
                Availability = contact.Availability;
            }
        }

        public ContactListViewItem(ICallParticipant contact)
        {
            // The availability is evaluated here, before SetData runs, so any exception from it is
            // outside SetData's try block and escapes the constructor.
            SetData(contact, contact.getMocContactAvailability());
        }

        private void SetData(ICallParticipant contact, ExtAvailability availability)
        {
            IsMOCContact = false;

            // Any exception while copying is written to the console and the log, and the item
            // stays partly filled with whatever was assigned before the failure.
            try
            {
                ContactObject = contact;
                if (contact != null)
                {
                    IsLocal = contact.IsSelf;

                    ContactName = RetrieveParticipantName(contact);
                    SIPURI = contact.Url;
                    // Assigning Mode also recomputes IsAudio.
                    Mode = contact.Mode;
                    State = contact.Status;
                    IsMuted = contact.IsMuted;
                    Availability = availability;
                }
            }
            catch (Exception e)
            {
                Console.Out.WriteLine(e);
                Logger.Error(this, e);
            }
        }

        /// <summary>
        /// Virtual so derived items can change the naming rule.
        /// </summary>
        public virtual string RetrieveParticipantName(ICallParticipant contact)
        {
            logger.debug("RetrieveParticipantName: contact.Url='{0}', contact.Displayname='{1}'", contact.Url, contact.DisplayName);
            // Sometimes the display name is missing or shows the SIP url, we try to find that contact in our
            // address book and take their name if found
            if (contact.IsDisplayNameEqualsSip())
            {
                // A lookup that finds nothing, or a contact with an empty name, falls through to
                // the participant's own display name.
                IExtContact extContact = LocalFactory.MessengerEngine.GetContact(contact.Url);
                if (extContact != null && !extContact.DisplayName.IsNullOrEmpty())
                {
                    logger.debug("RetrieveParticipantName: SIP URL '{0}' to display name '{1}'",
                        contact.Url, extContact.DisplayName);
                    return extContact.DisplayName;
                }
            }

            return contact.DisplayName;
        }

        /// <summary>
        /// Simple constructor with just a sipuri string, use this for testing only or as an
        /// opportunistic shortcut when just a sipuri is available.
        /// </summary>
        /// <param name="sipuri"></param>
        public ContactListViewItem(String sipuri)
        {
            // Stores the Url of the view built from the string, not the string itself. Name and
            // availability keep their defaults, and IsMOCContact stays false.
            SIPURI = sipuri.toContactView().Url;
            ContactObject = null;
        }

        public ContactListViewItem(ISimpleContact contact)
        {
            // Availability is set to Unknown explicitly, and with ContactObject null nothing here
            // keeps it updated.
            SIPURI = contact.Url;
            ContactName = contact.DisplayName;
            Availability = ExtAvailability.Unknown;
            ContactObject = null;
        }

        public string ContactName
        {
            get
            {
                return _ContactName;
            }

            set
            {
                CheckPropertyChanged("ContactName", ref _ContactName, value);
            }
        }

        /// <summary>
        /// A plain auto-property, so later changes raise no notification and bound views will not
        /// refresh.
        /// </summary>
        public String SIPURI { get; set; }

        public ExtAvailability Availability
        {
            get
            {
                return _Availability;
            }

            set
            {
                CheckPropertyChanged("Availability", ref _Availability, value);
            }
        }

        public MediaMode Mode
        {
            get
            {
                return _Mode;
            }

            set
            {
                CheckPropertyChanged("Mode", ref _Mode, value);
                // Recomputed on every assignment, even when Mode is unchanged; IsAudio's own
                // setter suppresses a duplicate notification. AudioOnly and Screen give true,
                // while AudioVideo gives false.
                IsAudio = value == MediaMode.AudioOnly || value == MediaMode.Screen;
            }
        }

        public SessionStatus State
        {
            get
            {
                return _State;
            }

            set
            {
                CheckPropertyChanged("State", ref _State, value);
            }
        }

        public bool IsMuted
        {
            get
            {
                return _IsMuted;
            }

            set
            {
                CheckPropertyChanged("IsMuted", ref _IsMuted, value);
            }
        }

        public bool IsAudio
        {
            get
            {
                return _IsAudio;
            }

            set
            {
                CheckPropertyChanged("IsAudio", ref _IsAudio, value);
            }
        }

        private string _ContactName;
        private ExtAvailability _Availability;
        private SessionStatus _State;
        private bool _IsMuted;
        private bool _IsAudio;
        /// <summary>
        /// Starting at AudioVideo matches IsAudio's default of false, so a first assignment of
        /// AudioVideo raises no notification for either property.
        /// </summary>
        private MediaMode _Mode = MediaMode.AudioVideo;
    }
}
