using System;
using System.Collections.Generic;
using Shared.Common;

namespace Shared.Templates.TypeAhead
{
    /// <summary>
    /// The text of a type-ahead box: contacts "Display Name &lt;address&gt;" or "address", separated by ';'.
    /// </summary>
    public static class TypeAheadUtil
    {
        public const char Separator = ';';

        public static List<String> parseContactsToStringListTrim(String text)
        {
            List<String> items = new List<String>();
            if (String.IsNullOrEmpty(text))
            {
                return items;
            }
            foreach (String item in text.Replace(Environment.NewLine, String.Empty).Split(Separator))
            {
                items.Add(item.Trim());
            }
            return items;
        }

        public static ISimpleContact[] parseContacts(String text)
        {
            List<ISimpleContact> contacts = new List<ISimpleContact>();
            foreach (String item in parseContactsToStringListTrim(text))
            {
                ISimpleContact contact = parseContact(item);
                if (contact != null)
                {
                    contacts.Add(contact);
                }
            }
            return contacts.ToArray();
        }

        /// <summary>
        /// "Display Name &lt;address&gt;" or "address" to a contact; null for an empty item.
        /// </summary>
        public static ISimpleContact parseContact(String item)
        {
            item = item.Replace('\u00A0', ' ').Trim();
            if (item.Length == 0)
            {
                return null;
            }
            int start = item.LastIndexOf('<');
            int end = item.LastIndexOf('>');
            if (start >= 0 && end > start)
            {
                String address = item.Substring(start + 1, end - start - 1).Trim();
                String name = item.Substring(0, start).Trim();
                return ContactFactory.CreateSipContact(address, name.Length > 0 ? name : address);
            }
            return ContactFactory.CreateSipContact(item, item);
        }

        public static List<String> toStringList(ISimpleContact[] contacts)
        {
            List<String> items = new List<String>();
            if (contacts != null)
            {
                foreach (ISimpleContact contact in contacts)
                {
                    if (contact != null)
                    {
                        items.Add(contact.ToNonWrapString());
                    }
                }
            }
            return items;
        }
    }
}
