/*
 * Supplies type-ahead suggestions for contact entry by merging matches from the global address
 * book with matches from the local contact list, sorted by name. The constructor sets the base
 * autocomplete model's limits from the current messenger engine. Select wraps the base lookup to
 * log how long it takes, and ExSelect is the override that collects and merges the matches.
 * SyncronizeSipList turns a list of SIP addresses into contacts, taking local contact entries
 * where they exist.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Shared.Common;
using Shared.Extension;
using GARTAREL;
using Shared.Model.Session2;
using Shared.Model;
using Shared.Templates.TypeAhead;
using Shared.Model.Common;




namespace GARTAREL.Controller.Service
{
	public class MocTypeAheadModel : DefaultAutocompleteModel
	{
        // Variables
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(MocTypeAheadModel));

        /// <summary>
        /// Both converters build a SIP contact from an item's Url and DisplayName, so results from
        /// either source have the same type.
        /// </summary>
        private static Converter<Shared.Model.Common.AddressBookItem, ISimpleContact> addressBookItemConverter = (item => ContactFactory.CreateSipContact(item.Url, item.DisplayName));
        private static Converter<IExtContact, ISimpleContact> extContactConverter = (item => ContactFactory.CreateSipContact(item.Url, item.DisplayName));


		public MocTypeAheadModel()
		{
            // At most 10 suggestions; domain completion is turned on only when the messenger
            // reports a non-empty domain name.
            MaxCount = 10;
            AutocompleteIP = true;
            IMessengerEngine messenger = LocalFactory.MessengerEngine;
            string domainName = messenger.DomainName;
            AutocompleteDomain = !domainName.IsNullOrEmpty();
            DomainName = domainName;
		}

        /// <summary>
        /// Delegates to the base lookup unchanged and only logs the word together with the elapsed
        /// time.
        /// </summary>
        public override ISimpleContact[] Select(string word) {
            DateTime start = DateTime.Now;
            ISimpleContact[] array = base.Select(word);
            DateTime end = DateTime.Now;
            logger.debug("MocTypeAheadModel::Select {0}, {1}", new object[] { word, end - start });
            return array;
        }

        /// <summary>
        /// Orders contacts by display name, or by Url when the name is null, ignoring case. Null
        /// contacts or keys sort first, so "alice" sorts before "Bob" and both come after a null
        /// contact.
        /// </summary>
        static private int CompareContacts(ISimpleContact c1, ISimpleContact c2)
        {
            string s1 = c1 != null ? (c1.DisplayName ?? c1.Url) : null ;
            string s2 = c2 != null ? (c2.DisplayName ?? c2.Url) : null ;
            if (s1 == null && s2 == null)
            {
                return 0;
            }
            if (s1 == null)
            {
                return -1;
            }
            if (s2 == null)
            {
                return 1;
            }
            return s1.ToLower().CompareTo(s2.ToLower());
        }

        /// <summary>
        /// Each source is asked for max / 2 results using integer division: max 10 gives 5 and 5,
        /// max 7 gives 3 and 3 (6 at most), and max 1 asks each source for 0. The two lists are
        /// appended and then sorted together, and no de-duplication happens here.
        /// </summary>
        public override List<ISimpleContact> ExSelect(string word, int max)
        {
            List<ISimpleContact> list = new List<ISimpleContact>();
            // the addresses from GAB
            Shared.Model.AddressBook addressBook = ServiceFactory.getAddressBookService();
            List<Shared.Model.Common.AddressBookItem> gabList0 = addressBook.GlobalDirectory.SelectContacts(word, AddressBookSortMode.Name, true, max / 2);
            List<ISimpleContact> gabContacts = gabList0.ConvertAll<ISimpleContact>(addressBookItemConverter);
            // the addresses from local contact list
            IContactList localContactList = LocalFactory.ContactList;
            List<IExtContact> gabList1 = localContactList.SearchByNameAndSip(word, max / 2);
            List<ISimpleContact> localContacts = gabList1.ConvertAll<ISimpleContact>(extContactConverter);
            list.AddRange(gabContacts);
            list.AddRange(localContacts);
            list.Sort(CompareContacts);
            return list;
        }
        
         /// <summary>
         /// Returns one contact per input SIP address in the same order. When the local list has no
         /// match, a new contact is made with the SIP address as both Url and display name.
         /// </summary>
         public ISimpleContact[] SyncronizeSipList(string[] sips) {
            DateTime start = DateTime.Now;
            List<ISimpleContact> list = new List<ISimpleContact>();
            IContactList localContactList = LocalFactory.ContactList;
            foreach (string sip in sips) {
                ISimpleContact contact = localContactList.GetContactBySip(sip);
                if (contact == null) {
                    contact = ContactFactory.CreateSipContact(sip, sip);
                }
                list.Add(contact);
            }
            DateTime end = DateTime.Now;
            logger.debug("MocTypeAheadModel::SyncronizeSipList {0}, {1}", new Object[]{ sips, end - start });
            return list.ToArray();
        }
    }
} // namespace
