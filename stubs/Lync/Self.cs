// Stand-in for the Lync client SDK (Microsoft.Lync.Model), written from the callers in 001_GARTAREL and 005_GARTARELBrand.
using System;
using System.Collections.Generic;

namespace Microsoft.Lync.Model
{
    public enum PublishableContactInformationType
    {
        Availability
    }

    public class Self
    {
        public Contact Contact { get; internal set; }

        public IAsyncResult BeginPublishContactInformation(IDictionary<PublishableContactInformationType, object> contactInformation, AsyncCallback callback, object state)
        {
            throw LyncClient.NotRunning();
        }

        public void EndPublishContactInformation(IAsyncResult asyncResult)
        {
            throw LyncClient.NotRunning();
        }
    }
}
