/*
 * Keeps an in-memory list of Sametime contacts wrapped from the COM contact interfaces and exposes
 * it through the common contact list interface. UpdateContacts replaces the whole list and raises
 * the list-changed event. UpdateContactStatus finds the matching entry by URL and raises the
 * status event on that contact and on the list. Lookups and searches all match on the Url and
 * DisplayName of the wrapped contacts.
 */
using System;
using System.Collections.Generic;
using GARTAREL.Controller.SametimeConnect.Interfaces;
using Shared.Events;

namespace GARTAREL.Controller.SametimeConnect
{
    public class SametimeContactList : IContactList
    {
        private List<SameTimeContact> contacts = new List<SameTimeContact>();
        private CustomEvent<IContactList> _OnContactListChanged = new CustomEvent<IContactList>();
        private CustomEvent<IExtContact, ExtStatus> _OnContactStatusChanged = new CustomEvent<IExtContact, ExtStatus>();

        public List<IExtContact> Contacts
        {
            get
            {
                // Returns a new list on each call, so callers can't change the stored contacts
                // through it.
                return contacts.ConvertAll<IExtContact>(s => s);
            }            
        }

        public IExtContact GetContactBySip(string sipstr)
        {
            // Exact URL match; returns null when no contact has that URL.
            return contacts.Find(s => s.Url == sipstr);
        }

        public List<IExtContact> SearchByNameAndSip(string text, int maxCount)
        {
            // Case-sensitive substring match on either the URL or the display name.
            List<SameTimeContact> results = contacts.FindAll(s => s.Url.Contains(text) || s.DisplayName.Contains(text));
            return results.ConvertAll<IExtContact>(s => s);
        }

        public CustomEvent<IContactList> OnContactListChanged
        {
            get
            {
                return _OnContactListChanged;
            }
        }

        public CustomEvent<IExtContact, ExtStatus> OnContactStatusChanged
        {
            get 
            {
                return _OnContactStatusChanged;
            }
        }

        public void UpdateContacts(IContacts newContacts)
        {
            List<SameTimeContact> tmpContacts = new List<SameTimeContact>();
            for (int i = 0; i < newContacts.Count; i++)
            {
                IContact contact = newContacts.Get(i);
                tmpContacts.Add(new SameTimeContact(contact));
            }
            // The list is built separately and swapped in as a whole, and listeners are notified
            // only after the swap.
            contacts = tmpContacts;
            OnContactListChanged.fire(this);
        }

        public void UpdateContactStatus(IContact comContact, ContactStatus comStatus)
        {
            // Statuses for contacts not in the current list are dropped without raising any event.
            SameTimeContact contact = getContact(comContact);
            ExtStatus status = ContactStatus_Extention.toExtStatus(comStatus);
            if (contact == null)
            {
                return;
            }
            // The contact's own event is raised first, then the list-wide event.
            contact.OnStatusChanged.fire(contact, status);
            OnContactStatusChanged.fire(contact, status);
        }

        private SameTimeContact getContact(IContact comContact)
        {
            // Wraps the COM contact only to compute its URL, then matches it against the stored
            // entries.
            SameTimeContact contact = new SameTimeContact(comContact);
            return contacts.Find(s => s.Url == contact.Url);
        }
    }
}
