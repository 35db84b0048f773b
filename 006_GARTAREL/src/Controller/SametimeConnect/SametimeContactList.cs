/*
 * Keeps the Sametime contact list as SameTimeContact wrappers around contacts received over COM
 * and raises events when the list or a contact's status changes. UpdateContacts rebuilds the whole
 * list from an IContacts snapshot and then fires OnContactListChanged. UpdateContactStatus finds
 * the stored wrapper by URL and fires the status change first on that contact, then on the list.
 * Lookups and searches compare the wrappers' Url and DisplayName.
 */
using System;
using System.Collections.Generic;
using Shared.Events;
using GARTAREL.Controller.SametimeConnect.Interfaces;

namespace GARTAREL.Controller.SametimeConnect
{
    public class SametimeContactList : IContactList
    {
        public List<IExtContact> Contacts
        {
            get
            {
                // Each call returns a new list, so adding to or removing from it leaves the stored
                // list unchanged; the contact objects themselves are shared.
                return contacts.ConvertAll<IExtContact>(delegate(SameTimeContact s){ return s; });
            }
        }

        public IExtContact GetContactBySip(String sipstr)
        {
            // Exact, case-sensitive match on Url; returns null when no contact matches.
            return contacts.Find(delegate(SameTimeContact s) { return s.Url == sipstr; });
        }

        public List<IExtContact> SearchByNameAndSip(String text, Int32 maxCount)
        {
            // Case-sensitive substring match on Url or DisplayName, keeping the stored order.
            List<SameTimeContact> result = contacts.FindAll(delegate(SameTimeContact s) { return s.Url.Contains(text) || s.DisplayName.Contains(text); });
            return result.ConvertAll<IExtContact>(delegate(SameTimeContact s) { return s; });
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

        /// <summary>
        /// Update contact with new Contact List
        /// </summary>
        /// <param name="newContacts">New Contacts list</param>
        public void UpdateContacts(IContacts newContacts)
        {
            List<SameTimeContact> newContactList = new List<SameTimeContact>();
            // Reads by index through Get, which returns null outside 0..Count-1; the loop bound
            // keeps every index in range.
            for (int i=0;i<newContacts.Count;i++)
            {
                IContact contact = newContacts.Get(i);
                newContactList.Add(new SameTimeContact(contact));
            }
            // The old list is replaced in one assignment and the event fires only after it, so
            // handlers see the new contacts.
            contacts = newContactList;
            OnContactListChanged.fire(this);
        }

        /// <summary>
        /// Update contact status
        /// </summary>
        /// <param name="comContact">IContact that perform from COM frontend</param>
        /// <param name="comStatus">status as it is represented in COM frontend</param>
        public void UpdateContactStatus(IContact comContact, ContactStatus comStatus)
        {
            SameTimeContact contact = getContact(comContact);
            ExtStatus status = ContactStatus_Extention.toExtStatus(comStatus);
            // A contact that is not in the list returns here without firing either event.
            if (contact == null) return;
            contact.OnStatusChanged.fire(contact, status);
            OnContactStatusChanged.fire(contact, status);
        }

        /// <summary>
        /// Get current IContact from Contact List 
        /// </summary>
        /// <param name="comContact">IContact that perform from COMfrontend</param>
        /// <returns>SameTimeContact which is have been already in Contact list</returns>
        private SameTimeContact getContact(IContact comContact)
        {
            // The COM contact is wrapped only to derive its Url in the same way stored entries do;
            // the match is then made on that Url.
            SameTimeContact curneContact = new SameTimeContact(comContact);

            return contacts.Find(delegate(SameTimeContact s) { return s.Url == curneContact.Url; });
        }

        private List<SameTimeContact> contacts = new List<SameTimeContact>();
        private CustomEvent<IContactList> _OnContactListChanged = new CustomEvent<IContactList>();
        private CustomEvent<IExtContact, ExtStatus> _OnContactStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
    }
}
