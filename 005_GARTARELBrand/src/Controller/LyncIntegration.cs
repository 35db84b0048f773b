/*
 * Wraps Lync client objects in the application's own contact and phone-number types. LyncContact
 * reads a Lync contact's availability only while LyncClientManager reports the client running, and
 * passes availability changes on as status-changed notifications; its static helpers map Lync
 * availability onto ExtStatus and ExtAvailability. LyncPhoneNumber copies a contact endpoint into
 * a serializable record and rebuilds dialled strings into a keypad-digit form. The two
 * event-argument classes carry a conversation window handle and, in the busy variant, a busy flag
 * as well.
 */
using System;
using System.Text;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using GARTAREL.Controller;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Controller.Manager;
using System.Windows;
using Shared.Utils;


namespace GARTARELBrand.Controller
{
    public class ConversationEventArgs : EventArgs
    {
        /// <summary>
        /// The window handle of the conversation.
        /// </summary>
        public IntPtr WndHanle { get; private set; }


        public ConversationEventArgs(IntPtr wndHanle)
        {
            WndHanle = wndHanle;
        }
    }

    /// <summary>
    /// Adds a busy flag to the conversation handle; both values are set once in the constructor and
    /// are read-only afterwards.
    /// </summary>
    public class ConversationBusyEventArgs : ConversationEventArgs
    {
        /// <summary>
        /// True if the conversation is busy.
        /// </summary>
        public bool IsBusy { get; private set; }

        public ConversationBusyEventArgs(IntPtr wndHanle, bool busy) : base(wndHanle)
        {
            IsBusy = busy;
        }

    }

    class LyncContact : SipContactEx
    {
        private Contact m_contact;
        public LyncContact(Contact contact)
        {
            // A null contact leaves the wrapper empty: Url and DisplayName keep their defaults and
            // m_contact stays null, so Status and Availability report Unknown.
            if (contact == null) return;
            LyncEngine.GetLyncContext("LyncContact.LyncContact.TryCatch");
            Url = contact.Uri;
            DisplayName = contact.GetContactInformation(ContactInformationType.DisplayName) as string;
            contact.ContactInformationChanged += OnLyncContactInformationChanged;
            m_contact = contact;
        }


        /// <summary>
        /// The finalizer detaches the change handler that the constructor attached and drops the
        /// contact reference.
        /// </summary>
        ~LyncContact()
        {
            if (m_contact != null)
            {
                m_contact.ContactInformationChanged -= OnLyncContactInformationChanged;
                m_contact = null;
            }
        }

        public override ExtStatus Status
        {
            get
            {
                // The value is read from the contact on every get and cast to ContactAvailability;
                // nothing is cached.
                if (!LyncClientManager.IsRunning || m_contact == null) return ExtStatus.Unknown;
                return GetStatus((ContactAvailability)m_contact.GetContactInformation(ContactInformationType.Availability));
            }
        }

        public override ExtAvailability Availability
        {
            get
            {
                if (!LyncClientManager.IsRunning || m_contact == null) return ExtAvailability.Unknown;
                return GetAvailability((ContactAvailability)m_contact.GetContactInformation(ContactInformationType.Availability));
            }
        }

        private void OnLyncContactInformationChanged(object sender, ContactInformationChangedEventArgs e)
        {
            if (!LyncClientManager.IsRunning) return;

            // Only changes that include Availability raise a notification. The new value is read
            // from the sender and converted with GetStatus, so listeners receive an ExtStatus
            // rather than an ExtAvailability.
            if (e.ChangedContactInformation.Contains(ContactInformationType.Availability))
            {
                ContactAvailability availability = (ContactAvailability)((Contact)sender).GetContactInformation(ContactInformationType.Availability);
                _OnStatusChanged.fire(this, GetStatus(availability));
            }
        }

        #region LYNC-SIP phone status conversion

        /// <summary>
        /// Availabilities without a case map to Unknown. FreeIdle and Away both become Inactive,
        /// while TemporarilyAway gets its own BeRightBack value.
        /// </summary>
        public static ExtAvailability GetAvailability(ContactAvailability val)
        {
            ExtAvailability availability = ExtAvailability.Unknown;

            switch (val)
            {
				case ContactAvailability.Busy:
					availability = ExtAvailability.Busy;
					break;
                case ContactAvailability.Free:
                    availability = ExtAvailability.Available;
                    break;
                case ContactAvailability.FreeIdle:
                case ContactAvailability.Away:
                    availability = ExtAvailability.Inactive;
                    break;
                case ContactAvailability.BusyIdle:
                    availability = ExtAvailability.BusyIdle;
                    break;
                case ContactAvailability.TemporarilyAway:
                    availability = ExtAvailability.BeRightBack;
                    break;
                case ContactAvailability.DoNotDisturb:
                    availability = ExtAvailability.DoNotDisturb;
                    break;
                case ContactAvailability.Offline:
                    availability = ExtAvailability.Offline;
                    break;

            }
            return availability;
        }

        /// <summary>
        /// Coarser than GetAvailability: Away, FreeIdle and TemporarilyAway all become Away, Busy
        /// and BusyIdle both become Busy, and unlisted values give Unknown. For example, BusyIdle
        /// yields Busy here but BusyIdle from GetAvailability.
        /// </summary>
        public static ExtStatus GetStatus(ContactAvailability val)
        {
            ExtStatus status = ExtStatus.Unknown;

            switch (val)
            {
                case ContactAvailability.Away:
                    status = ExtStatus.Away;
                    break;
                case ContactAvailability.Busy:
                    status = ExtStatus.Busy;
                    break;
                case ContactAvailability.Free:
                    status = ExtStatus.Online;
                    break;
                case ContactAvailability.FreeIdle:
                    status = ExtStatus.Away;
                    break;
                case ContactAvailability.BusyIdle:
                    status = ExtStatus.Busy;
                    break;
                case ContactAvailability.TemporarilyAway:
                    status = ExtStatus.Away;
                    break;
                case ContactAvailability.DoNotDisturb:
                    status = ExtStatus.DoNotDisturb;
                    break;
                case ContactAvailability.Offline:
                    status = ExtStatus.Offline;
                    break;

            }
            return status;


        }
        #endregion LYNC-SIP phone status conversion

    }



    /// <summary>
    /// The parameterless constructor starts with OtherPhone and empty strings rather than nulls.
    /// </summary>
    [Serializable()]
    public class LyncPhoneNumber
    {
        public LyncPhoneType PhoneType { get; set; }
        public string DisplayName { get; set; }
        public string TelURI { get; set; }

        public LyncPhoneNumber()
        {
            PhoneType = LyncPhoneType.OtherPhone;
            DisplayName = string.Empty;
            TelURI = string.Empty;
        }
        /// <summary>
        /// Work, mobile and home endpoints keep their kind, and every other endpoint type is stored
        /// as OtherPhone. A null endpoint throws on the first property read.
        /// </summary>
        public LyncPhoneNumber(ContactEndpoint endpoint)
        {

            if (endpoint.Type == ContactEndpointType.WorkPhone)
            {
                PhoneType = LyncPhoneType.WorkPhone;
            }
            else if (endpoint.Type == ContactEndpointType.MobilePhone)
            {
                PhoneType = LyncPhoneType.MobilePhone;
            }
            else if (endpoint.Type == ContactEndpointType.HomePhone)
            {
                PhoneType = LyncPhoneType.HomePhone;
            }
            else
            {
                PhoneType = LyncPhoneType.OtherPhone;
            }
            DisplayName = endpoint.DisplayName;
            TelURI = endpoint.Uri;
        }
        /// <summary>
        /// Each character gets a position in the keypad letter table, and a position below the
        /// number table's length is replaced by the number-table character at that position. The
        /// result keeps a leading tel: and plus sign, then the mapped run, then any tail that
        /// starts with a semicolon; any other leftover gives null. Example: "  tel:+" is trimmed
        /// and gets tel: and + appended, but no character is left to be a digit, so it returns
        /// null. A null argument throws at number.Length.
        /// </summary>
        public static string Normalize(string number)
        {
            StringBuilder result = new StringBuilder(number.Length);

            int index = 0;

            number = number.Trim();

            // The prefix test is case-sensitive, so any other spelling of the prefix is scanned as
            // ordinary characters.
            if (number.StartsWith("tel:"))
            {
                result.Append("tel:");
                index += "tel:".Length;
            }

            if (index < number.Length && number[index] == '+')
            {
                result.Append(number[index++]);
            }

            // Find the first numeric character
            string allKeypadlet = Properties.LyncIntegration.Lync_PhoneKeypadLetters;
            string allKeypadnum = Properties.LyncIntegration.Lync_PhoneKeypadNumbers;

            // Skips forward to the first character whose letter-table position is below the number
            // table's length. A character that is absent from the table gets -1 from IndexOf, and
            // that also stops the scan.
            for (; index < number.Length; index++)
            {
                char nchar = Char.ToUpper(number[index]);
                int nindex = allKeypadlet.IndexOf(nchar);
                if (nindex < allKeypadnum.Length)
                {
                    break;
                }
            }

            // Maybe there are also no digits in the re-formatted sip pattern
            if (index < number.Length && Char.IsDigit(number[index]))
            {
                // Mapping happens only if the scan stopped on a digit. This loop appends the
                // mapped character for each in-range position, drops characters whose position
                // lies beyond the number table's length, and ends at the first character that is
                // not in the letter table.
                for (; index < number.Length; index++)
                {
                    char ch = Char.ToUpper(number[index]);
                    int i = allKeypadlet.IndexOf(ch);
                    if (i < 0) break;
                    if (i < allKeypadnum.Length)
                    {
                        result.Append(allKeypadnum[i]);
                    }
                }

                // Whatever follows the mapped run must begin with a semicolon, and then the whole
                // tail is copied unchanged; any other leftover character makes the method return
                // null.
                for (; index < number.Length; ++index)
                {
                    if (number[index] == ';')
                    {
                        result.Append(number.Substring(index));
                        break;
                    }
                    else
                    {
                        return null;
                    }
                }
                return result.ToString();
            }
            // Reached when the scan stops at the end of the string or at any character that is not
            // a digit.
            return null;
        }

    }

}
