// Stand-in for the Lync client SDK (Microsoft.Lync.Model), written from the callers in 001_GARTAREL and 005_GARTARELBrand.
using System;

namespace Microsoft.Lync.Model
{
    public class LyncClientException : Exception
    {
        public LyncClientException(string message) : base(message)
        {
        }
    }

    public class ClientNotFoundException : LyncClientException
    {
        public ClientNotFoundException(string message) : base(message)
        {
        }
    }

    public class NotStartedByUserException : LyncClientException
    {
        public NotStartedByUserException(string message) : base(message)
        {
        }
    }
}
