/*
 * Wraps a MOCLib messenger contact so the rest of the application can read its name, SIP URL,
 * presence status, availability and flags through IExtContact and ISimpleContact. Every property
 * is read live from the wrapped COM contact on each access, so no presence data is cached here.
 * Contacts that also implement IMessengerContactAdvanced are read through their PresenceProperties
 * array, and other contacts through their basic Status. Equality is by SIP URL, compared
 * case-insensitively, and string URLs go through the same ContactFactory first.
 */
using System;
using Shared.Common;
using Shared.Events;
using MOCLib;

namespace GARTAREL.Controller.OfficeCommunicator
{
    public class MocContact : IExtContact, ISimpleContact
    {
        private IMessengerContact contact;

        /// <summary>
        /// Created in the constructor so subscribers can attach handlers without a null check.
        /// </summary>
        public CustomEvent<IExtContact, ExtStatus> OnStatusChanged { get; private set; }

        public MocContact(IMessengerContact contact)
        {
            this.contact = contact;
            OnStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
        }

        public string DisplayName
        {
            get
            {
                return contact.FriendlyName;
            }
        }

        public string Url
        {
            get
            {
                // Rebuilt through ContactFactory on every read, so the result follows the
                // contact's current SigninName in SIP form.
                return ContactFactory.CreateSipContact(contact.SigninName).Url;
            }
        }

        public bool IsEqual(ISimpleContact contact)
        {
            // A missing URL on either side counts as unequal, so two contacts that both lack a URL
            // do not match each other here.
            if (this.Url == null || contact.Url == null) return false;
            return Url.Equals(contact.Url, StringComparison.OrdinalIgnoreCase);
        }
        
        public ExtStatus Status
        {
            get
            {
                var mistatus = MISTATUS.MISTATUS_ON_THE_PHONE;
                // Advanced contacts report status in element 0 of PresenceProperties, which is
                // cast straight to MISTATUS. The starting value is always replaced by one branch
                // or the other.
                if (contact is IMessengerContactAdvanced)
                {
                    var message = contact as IMessengerContactAdvanced;
                    var properties = (object[])message.PresenceProperties;
                    mistatus = (MISTATUS)properties[0];
                }
                else
                {
                    mistatus = contact.Status;
                }

                return mistatus.toExtStatus();
            }
        }
        
        public GARTAREL.Controller.ExtAvailability Availability
        {
            get
            {
                // Stays Unknown for plain contacts and for any state code not listed below.
                var availability = ExtAvailability.Unknown;
                if (contact is IMessengerContactAdvanced)
                {
                    var advanced = contact as IMessengerContactAdvanced;
                    var properties = (object[])advanced.PresenceProperties;
                    // Element 1 of PresenceProperties holds an integer state code. For example,
                    // 6000 selects ExtAvailability.Busy, and a value such as 5000 matches no case
                    // and leaves Unknown.
                    int state = (int)properties[1];
                    switch ( state)
                    {
                        case 3000:  availability = ExtAvailability.Available;
                            break;
                        case 4500:
                            availability = ExtAvailability.Inactive;
                            break;
                        case 6000:
                            availability = ExtAvailability.Busy;
                            break;
                        case 7500:
                            availability = ExtAvailability.BusyIdle;
                            break;
                        case 9000:
                            availability = ExtAvailability.DoNotDisturb;
                            break;
                        case 12000:
                            availability = ExtAvailability.BeRightBack;
                            break;
                        case 15000:
                            availability = ExtAvailability.Away;
                            break;
                        case 18000:
                            availability = ExtAvailability.Offline;
                            break;
                        default:
                            break;
                    }
                }
                return availability;
            }
        }

        public bool isMyself { get { return this.contact.IsSelf; } }
        public bool isBlocked {
            get { return this.contact.Blocked; }
        }
        
        public static bool IsEqual(MocContact left, MocContact right)
        {
            // Two null references are equal to each other, while a single null is unequal to
            // anything.
            if (left == null || right == null) return left == right;
            // The same rule applies to the wrapped contacts, which also keeps the URL properties
            // from being read on a null contact.
            if (left.contact == null || right.contact == null) return left.contact == right.contact;
            return String.Equals(left.Url, right.Url, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsEqual(string url)
        {
            // The raw string is first turned into a SIP contact, so it is normalised the same way
            // as this contact's own Url before the case-insensitive comparison.
            return this.IsEqual(ContactFactory.CreateSipContact(url));
        }
    }
}
