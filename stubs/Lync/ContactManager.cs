// Stand-in for the Lync client SDK (Microsoft.Lync.Model), written from the callers in 001_GARTAREL and 005_GARTARELBrand.
using System;
using System.Collections.Generic;

namespace Microsoft.Lync.Model
{
    public enum SearchProviders
    {
        Default,
        GlobalAddressList
    }

    public enum SearchFields
    {
        All
    }

    public enum SearchOptions
    {
        ContactOption,
        IncludeTopResults
    }

    /// <summary>State of a search provider; the callers only log it.</summary>
    public enum SearchProviderStatusType
    {
    }

    public enum ContactSubscriptionRefreshRate
    {
        Low,
        High
    }

    public class SearchResults
    {
        public IList<Contact> Contacts { get; internal set; }
    }

    public class ContactSubscription
    {
        public void AddContacts(IEnumerable<Contact> contacts)
        {
            throw LyncClient.NotRunning();
        }

        public void Subscribe(ContactSubscriptionRefreshRate refreshRate, IEnumerable<ContactInformationType> contactInformationTypes)
        {
            throw LyncClient.NotRunning();
        }

        public void Unsubscribe()
        {
            throw LyncClient.NotRunning();
        }
    }

    public class ContactManager
    {
        public Contact GetContactByUri(string contactUri)
        {
            throw LyncClient.NotRunning();
        }

        public SearchProviderStatusType GetSearchProviderStatus(SearchProviders provider)
        {
            throw LyncClient.NotRunning();
        }

        public IAsyncResult BeginSearch(string searchString, SearchProviders providers, SearchFields searchFields, SearchOptions searchOptions, int maxResults, AsyncCallback callback, object state)
        {
            throw LyncClient.NotRunning();
        }

        public SearchResults EndSearch(IAsyncResult asyncResult)
        {
            throw LyncClient.NotRunning();
        }

        public ContactSubscription CreateSubscription()
        {
            throw LyncClient.NotRunning();
        }
    }
}
