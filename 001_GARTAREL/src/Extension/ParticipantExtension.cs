/*
 * Extension methods that map a plain contact or call participant to an extended contact by its SIP
 * URL. They look in the local contact list first and fall back to asking the messenger engine. The
 * status and availability helpers return Unknown when no contact is found.
 */
using Shared.Common;

namespace GARTAREL.Extension
{
    public static class ParticipantExtension
    {
        /// <summary>
        /// Returns null for a null contact, and also when either lookup throws, because the
        /// exception is swallowed.
        /// </summary>
        public static Controller.IExtContact getMocContact(this ISimpleContact contact)
        {
            Controller.IExtContact foundContact = null;

            if (contact == null)
                return foundContact;

            try
            {
                Controller.IContactList contactList = Controller.LocalFactory.ContactList;
                foundContact = contactList.GetContactBySip(contact.Url);

                /// если нет, то инициируем его создание
                if (foundContact == null)
                    foundContact = Controller.LocalFactory.MessengerEngine.GetContact(contact.Url);
            }
            catch { }

            return foundContact;
        }

        public static Controller.ExtStatus getMocContactStatus(this ISimpleContact contact)
        {
            if (contact != null)
            {
                Controller.IExtContact mocContact = contact.getMocContact();

                if (mocContact != null)
                    return mocContact.Status;
            }

            return Controller.ExtStatus.Unknown;
        }

        public static Controller.ExtAvailability getMocContactAvailability(this ISimpleContact contact)
        {
            if (contact != null)
            {
                Controller.IExtContact mocContact = contact.getMocContact();

                if (mocContact != null)
                    return mocContact.Availability;
            }

            return Controller.ExtAvailability.Unknown;
        }

        /// <summary>
        /// The 'as' cast gives null for a participant that is not an ISimpleContact, which leads to
        /// a null result.
        /// </summary>
        public static Controller.IExtContact getMocContact(this ICallParticipant participant)
        {
            if (participant == null)
                return null;

            return (participant as ISimpleContact).getMocContact();
        }

        /// <summary>
        /// A null or non-ISimpleContact participant goes through the null check of the contact
        /// overload and yields Unknown.
        /// </summary>
        public static Controller.ExtStatus getMocContactStatus(this ICallParticipant participant)
        {
            return (participant as ISimpleContact).getMocContactStatus();
        }

        public static Controller.ExtAvailability getMocContactAvailability(this ICallParticipant participant)
        {
            return (participant as ISimpleContact).getMocContactAvailability();
        }
    }
}
