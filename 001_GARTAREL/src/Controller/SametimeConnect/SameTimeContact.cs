/*
 * Adapts a Sametime contact object to the application's IExtContact interface. SameTimeContact
 * holds the wrapped IContact and builds a sip-prefixed address from its UserName once, in the
 * constructor. Status and availability are read from the wrapped contact on every access and
 * translated through the ContactStatus_Extention mappings. Contact equality depends on that
 * derived address alone. The extension class also maps ExtStatus back to ContactStatus, and
 * neither direction round-trips, because mobile and desktop variants, and several ExtStatus
 * values, collapse into one value.
 */
namespace GARTAREL.Controller.SametimeConnect
{
    using GARTAREL.Controller.SametimeConnect.Interfaces;
    using Shared.Common;
    using Shared.Events;

    public class SameTimeContact : IExtContact
    {
        public IContact comContact { get; private set; }

        public SameTimeContact(IContact comContact)
        {
            this.comContact = comContact;
            // This check only logs. Construction continues, and the same UserName value is still
            // passed to AddSipPrefix below.
            if ( (comContact.UserName == null) || (comContact.UserName == "null") )
            {
                Shared.Logger.Logger.Fatal(this,"Sametime Plugin returned empty/null email address");
            }
            // The address is fixed at this point. A later change to the wrapped contact's UserName
            // does not change Url or the result of IsEqual.
            this.sipUrl = ContactFactory.AddSipPrefix(comContact.UserName);
        }

        #region IContact Members

        public string DisplayName
        {
            get { return comContact.DisplayName; }
        }


        // The url (sip:user@domain.com) for the contact
        string sipUrl;
        public string Url
        {
            get
            {
                return this.sipUrl;
            }
        }
        #endregion

        #region ISimpleContact Members

        /// <summary>
        /// The comparison is an exact, case-sensitive string match on Url, and a null argument is
        /// never equal.
        /// </summary>
        public bool IsEqual(ISimpleContact contact)
        {
            return contact != null && this.Url == contact.Url;
        }

        #endregion


        #region IExtContact Members

        // The simplified status (Away/Available/...)
        public ExtStatus Status
        {
            // The value is not cached, so each read maps the wrapped contact's current Status.
            get 
            {
                return comContact.Status.toExtStatus();
            }
        }

        /// <summary>
        /// This differs from Status only for NOT_USING, which gives Idle there but Away here.
        /// </summary>
        public ExtAvailability Availability
        {
            get { return comContact.Status.toExtAvailability(); }
        }

        #endregion

        #region IContact Events

        /// <summary>
        /// Each contact owns its own event instance, and subscribers attach through
        /// OnStatusChanged.
        /// </summary>
        CustomEvent<IExtContact, ExtStatus> _OnStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
        public CustomEvent<IExtContact, ExtStatus> OnStatusChanged
        {
            get { return this._OnStatusChanged; }
        }

        #endregion

        
    }

    public static class ContactStatus_Extention
    {
        /// <summary>
        /// Mobile variants fold into their desktop equivalents, so DND_MOBILE gives DoNotDisturb
        /// just as DND does. Any value not listed falls through to Unknown.
        /// </summary>
        public static ExtStatus toExtStatus(this ContactStatus mistatus)
        {
            switch (mistatus)
            {
                case ContactStatus.AVAILABLE:
                case ContactStatus.AVAILABLE_MOBILE:
                    return ExtStatus.Online;
                case ContactStatus.NOT_USING:
                    return ExtStatus.Idle;
                case ContactStatus.AWAY:
                case ContactStatus.AWAY_MOBILE:
                    return ExtStatus.Away;
                case ContactStatus.IN_MEETING:
                case ContactStatus.IN_MEETING_MOBILE:
                    return ExtStatus.InAMeeting;
                case ContactStatus.DND:
                case ContactStatus.DND_MOBILE:
                    return ExtStatus.DoNotDisturb;
                case ContactStatus.OFFLINE:
                    return ExtStatus.Offline;
                case ContactStatus.UNKNOWN:
                default:
                    return ExtStatus.Unknown;
            }
        }

        public static ExtAvailability toExtAvailability(this ContactStatus mistatus)
        {
            switch (mistatus)
            {
                case ContactStatus.AVAILABLE:
                case ContactStatus.AVAILABLE_MOBILE:
                    return ExtAvailability.Available;
                // This maps NOT_USING to Away, not to the Idle that toExtStatus produces, so the
                // two mappings disagree for this one value.
                case ContactStatus.NOT_USING:
                    return ExtAvailability.Away;
                case ContactStatus.AWAY:
                case ContactStatus.AWAY_MOBILE:
                    return ExtAvailability.Away;
                case ContactStatus.IN_MEETING:
                case ContactStatus.IN_MEETING_MOBILE:
                    return ExtAvailability.InAMeeting;
                case ContactStatus.DND:
                case ContactStatus.DND_MOBILE:
                    return ExtAvailability.DoNotDisturb;
                case ContactStatus.OFFLINE:
                    return ExtAvailability.Offline;
                case ContactStatus.UNKNOWN:
                default:
                    return ExtAvailability.Unknown;
            }
        }

        /// <summary>
        /// This mapping never yields a mobile variant. InAMeeting, InAConference and Busy all
        /// become IN_MEETING, so a round trip turns Busy into IN_MEETING and then into InAMeeting.
        /// </summary>
        public static ContactStatus toContactStatus(this ExtStatus ExtStatus)
        {
            switch (ExtStatus)
            {
                case ExtStatus.Online:
                    return ContactStatus.AVAILABLE;
                case ExtStatus.Idle:
                    return ContactStatus.NOT_USING;
                case ExtStatus.Away:
                    return ContactStatus.AWAY;
                case ExtStatus.InAMeeting:
                    return ContactStatus.IN_MEETING;
                case ExtStatus.InAConference:
                    return ContactStatus.IN_MEETING;
                case ExtStatus.Busy:
                    return ContactStatus.IN_MEETING;
                case ExtStatus.DoNotDisturb:
                    return ContactStatus.DND;      
                case ExtStatus.Offline:
                    return ContactStatus.OFFLINE;           
                case ExtStatus.Unknown:
                default:
                    return ContactStatus.UNKNOWN;                    
            }
        }
    }
}
