using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GARTAREL.Controller.SametimeConnect.Interfaces;
using Shared.Common;

namespace GARTAREL.Controller.SametimeConnect.COM
{
    /// <summary>
    /// Expose all contacts which seen from current user
    /// Automate support iteration over contacts and FindContacts which iterate only over returned contacts.
    /// </summary>
    [ComVisible(true)]
    [ProgId("C3Unified.Contacts")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    [GuidAttribute("476339BC-F0CF-4556-9B00-A0A8017D7A1E")]
    public class Contacts : IContacts
    {
        /// <summary>
        /// Keeps insertion order and allows duplicates; Remove drops only the first equal entry.
        /// </summary>
        private readonly List<IContact> contacts = new List<IContact>();

        public Contacts()
        {
         
        }

        private Contacts(IEnumerable<IContact> contacts)
        {
            this.contacts.AddRange(contacts);        
        }

        public int Count
        {
            get
            {
              return contacts.Count;
            }
        }

        public void Add(IContact contact)
        {
            contacts.Add(contact);
        }

        public void Remove(IContact contact)
        {
            contacts.Remove(contact);
        }

        public void Clear()
        {
            contacts.Clear();
        }

        public IContact Get(int index)
        {
            // An out-of-range index returns null instead of throwing, so COM callers iterating up
            // to Count get no exception.
            if (0 > index || index >= Count)
            {
                return null;
            }
            
            return contacts[index];
        }

        /// <summary>
        /// Find contact by full contact name
        /// </summary>
        /// <param name="userName">Contact name</param>
        /// <returns>contact interface or null if contact is not found</returns>
        public IContact GetContact(string userName)
        {
            // The prefix is stripped from the argument only; stored names are compared as they
            // are, exactly and case-sensitively. The first match is returned.
            return contacts.Find(delegate(IContact s) { return s.UserName == ContactFactory.RemovePrefix(userName); });
        }


        /// <summary>
        /// Search contact by (display name and SIP Address)
        /// you can use Automate Support iteration for accessing to itself results
        /// </summary>
        /// <param name="text">text for searching</param>
        /// <returns>IContacts which been found</returns>
        public IContacts FindContacts(string text)
        {
            // Case-sensitive substring match on either name. The matches are copied into a new
            // Contacts, so changing that result does not affect this list.
            List<IContact> result = contacts.FindAll(delegate(IContact s) { return s.UserName.Contains(ContactFactory.RemovePrefix(text)) || s.DisplayName.Contains(ContactFactory.RemovePrefix(text)); });
            return new Contacts(result);
        }
    }
}
