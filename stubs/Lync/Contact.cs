// Stand-in for the Lync client SDK (Microsoft.Lync.Model), written from the callers in 001_GARTAREL and 005_GARTARELBrand.
using System;
using System.Collections.Generic;

namespace Microsoft.Lync.Model
{
    public enum ContactInformationType
    {
        DisplayName,
        Availability,
        Photo,
        ContactEndpoints
    }

    public enum ContactAvailability
    {
        Free,
        FreeIdle,
        Busy,
        BusyIdle,
        DoNotDisturb,
        TemporarilyAway,
        Away,
        Offline
    }

    public enum ContactEndpointType
    {
        WorkPhone,
        MobilePhone,
        HomePhone
    }

    public class ContactEndpoint
    {
        public string Uri { get; internal set; }
        public string DisplayName { get; internal set; }
        public ContactEndpointType Type { get; internal set; }
    }

    public class ContactInformationChangedEventArgs : EventArgs
    {
        public IList<ContactInformationType> ChangedContactInformation { get; internal set; }
    }

    public class Contact
    {
        public string Uri { get; internal set; }

        public event EventHandler<ContactInformationChangedEventArgs> ContactInformationChanged;

        /// <summary>Value of one kind of information: string, ContactAvailability, Stream (Photo) or List&lt;object&gt; of ContactEndpoint.</summary>
        public object GetContactInformation(ContactInformationType contactInformationType)
        {
            throw LyncClient.NotRunning();
        }
    }
}
