/*
 * Extension methods that resolve a contact or call participant to the contact object held by the
 * local messaging layer and read its status or availability. The ICallParticipant overloads cast
 * and forward to the ISimpleContact overloads, which do the lookup.
 */
using System;
using Shared.Common;
using GARTAREL.Controller;

namespace GARTAREL.Extension
{
    public static class ParticipantExtension
    {
        /// <summary>
        /// Looks up the Url first in the shared contact list, then in the messenger engine for
        /// contacts outside that list; returns null for a null contact, when neither finds it, or
        /// when either lookup throws.
        /// </summary>
        public static IExtContact getMocContact(this ISimpleContact contact)
        {
            IExtContact mocContact = null;
            if (contact == null)
            {
                return mocContact;
            }

            try
            {
                IContactList ctl = LocalFactory.ContactList;
                mocContact = ctl.GetContactBySip(contact.Url);

                //Get also contacts not in the common contact list
                if (mocContact == null)
                {
                    mocContact = LocalFactory.MessengerEngine.GetContact(contact.Url);
                }
            }
            catch (Exception)
            {
                //normal
            }

            return mocContact;
        }

        public static ExtStatus getMocContactStatus(this ISimpleContact contact)
        {
            if (contact != null)
            {
                var mocContact = getMocContact(contact);
                if (mocContact != null)
                {
                    return mocContact.Status;
                }
            }

            return ExtStatus.Unknown;
        }

        public static ExtAvailability getMocContactAvailability(this ISimpleContact contact)
        {
            if (contact != null)
            {
                var mocContact = getMocContact(contact);
                if (mocContact != null)
                {
                    return mocContact.Availability;
                }
            }

            return ExtAvailability.Unknown;
        }

        public static IExtContact getMocContact(this ICallParticipant participant)
        {
            if (participant == null)
            {
                return null;
            }

            // The cast selects the ISimpleContact overload; without it the call would bind back to
            // this method and recurse.
            return getMocContact((ISimpleContact)participant);
        }

        public static ExtStatus getMocContactStatus(this ICallParticipant participant)
        {
            return getMocContactStatus((ISimpleContact) participant);
        }

        public static ExtAvailability getMocContactAvailability(this ICallParticipant participant)
        {
            return getMocContactAvailability((ISimpleContact) participant);
        }
    }
}
