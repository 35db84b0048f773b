/*
 * Suggests SIP contacts for typed text. Select takes the matches from ExSelect, which is virtual
 * and returns an empty list here. It may then put the typed IP address first, or append the typed
 * name joined with the configured domain. Finally it drops contacts whose Url repeats. SelectAsync
 * runs the same selection on a new thread and passes the result to the caller's handler.
 */
using System;
using System.Collections.Generic;
using Shared.Common;
using System.Text.RegularExpressions;
using Shared.Model;
using Shared.Logger;
using Shared.Events;
using System.Linq;
using System.Threading;

namespace Shared.Templates.TypeAhead
{
    public class DefaultAutocompleteModel : IAutoCompeteModel
    {
        /// <summary>
        /// Matches an IPv4 address with parts 0 to 255 and an optional sip: prefix, but no port.
        /// </summary>
        string regexpIP = @"^(sip\:)?(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\." +
                          @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\." +
                          @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";

        string regexpSipName = @"^(sip\:)?((\+?[0-9a-zA-Z_\-\.^]+))?$";

        public DefaultAutocompleteModel()
        {

        }

        #region IAutoCompeteModel 멤버

        public bool AutocompleteIP { get; set; }
        public bool AutocompleteDomain { get; set; }
        public string DomainName { get; set; }
        public int MaxCount { get; set; }

        virtual public ISimpleContact[] Select(string word)
        {
            // MaxCount limits only ExSelect. The IP and domain branches exclude each other, so at
            // most one extra contact can push the result one past MaxCount.
            List<ISimpleContact> contacts = ExSelect(word, MaxCount);

            if (AutocompleteIP && Regex.Match(word, regexpIP).Success)
            {
                ISimpleContact contact = ContactFactory.CreateSipContact(word, word);
                ISimpleContact found = contacts.Find(delegate(ISimpleContact x) { return x.IsEqual(contact); });
                if (found == null)
                {
                    contacts.Insert(0, contact);
                }
            }

            // Add implicitly `@DomainName` to SIP name.
            if (AutocompleteDomain && Regex.Match(word, regexpSipName).Success &&
                !Regex.Match(word, regexpIP).Success)
            {
                // For the word 1234 this gives "1234@" followed by DomainName. An IP address is
                // never combined with the domain.
                string sipWithDomain = word + @"@" + DomainName;
                ISimpleContact contact = ContactFactory.CreateSipContact(sipWithDomain, sipWithDomain);
                ISimpleContact found = contacts.Find(delegate(ISimpleContact x) { return x.IsEqual(contact); });
                if (found == null)
                {
                    contacts.Add(contact);
                }
            }

            // Distinct keeps the first contact for each Url, so the IP entry placed at index 0
            // wins over a later duplicate.
            return contacts.Distinct(new SimpleContactUnificator()).ToArray();
        }

        virtual public void SelectAsync(String word, SelectAsyncHandler handler)
        {
            // Each call starts its own thread, and Select runs there. The handler is then invoked
            // through DispatcherCall.AsyncCall rather than directly.
            Thread thread = new Thread(() =>
            {
                ISimpleContact[] contacts = Select(word);

                DispatcherCall call = new DispatcherCall(() =>
                    {
                        handler(contacts);
                    });
                call.AsyncCall();
            });
            thread.Start();
        }

        virtual public List<ISimpleContact> ExSelect(String word, int max)
        {
            return new List<ISimpleContact>();
        }

        virtual public ISimpleContact[] SyncronizeSipList(string[] sips)
        {
            return null;
        }
        #endregion
    }

    public class
        SimpleContactUnificator : IEqualityComparer<ISimpleContact>
    {
        /// <summary>
        /// Two contacts match only when both they and their Urls are non-null and the Urls are
        /// equal as strings, which is case-sensitive.
        /// </summary>
        public bool Equals(ISimpleContact x, ISimpleContact y)
        {
            if (x == null || y == null)
                return false;

            if (x.Url == null || y.Url == null)
                return false;

            return x.Url.Equals(y.Url);
        }

        public int GetHashCode(ISimpleContact obj)
        {
            // Null contacts and null Urls hash to 0, which agrees with Equals never matching them.
            if (obj == null || obj.Url == null)
                return 0;
            return obj.Url.GetHashCode();
        }
    }
}
