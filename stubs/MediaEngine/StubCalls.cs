// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCalls : StubValidated, Calls
    {
        readonly StubEndpoint endpoint;
        readonly List<StubCall> calls = new List<StubCall>();

        public StubCalls(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>Every call the engine has created and not yet removed, in order.</summary>
        public IList<StubCall> Created { get { lock (calls) return calls.ToArray(); } }

        public DVNewCallAllowedReasonCode reasonCode { get; private set; } = DVNewCallAllowedReasonCode.DVNCA_Success;
        public bool IsNewCallAllowed => reasonCode == DVNewCallAllowedReasonCode.DVNCA_Success;

        /// <summary>Whether a new call may be placed changes (network, registration...): the endpoint reports it.</summary>
        public void SetNewCallAllowed(DVNewCallAllowedReasonCode reason)
        {
            reasonCode = reason;
            endpoint.RaiseNewCallAllowedState(IsNewCallAllowed, reason);
        }

        public Call CreateNewCall(string RemoteURL, object RemoteDisplayName)
        {
            Begin("CreateNewCall");
            if (string.IsNullOrWhiteSpace(RemoteURL) || RemoteURL.Trim().Contains(" ") || !RemoteURL.Contains(":"))
                throw Refuse(DVValidationErrorCode.DVVE_InvalidSyntax, "RemoteURL");
            return Add(RemoteURL, RemoteDisplayName as string ?? "", DVCallType.DVCT_Outbound);
        }

        internal StubCall Add(string remoteURL, string remoteDisplayName, DVCallType type)
        {
            var call = new StubCall(endpoint, Guid.NewGuid().ToString(), remoteURL, remoteDisplayName, type);
            lock (calls)
                calls.Add(call);
            return call;
        }

        internal void Remove(StubCall call)
        {
            lock (calls)
                calls.Remove(call);
        }

        public IEnumerator GetEnumerator() => Created.GetEnumerator();
        public Call this[object index] => index is string ? Created.FirstOrDefault(c => c.CallID == (string)index) : Created[Convert.ToInt32(index)];

        public Call CreateNewCallEx(string CallID, string RemoteURL, object RemoteDisplayName, object RemoteContact) => throw new NotImplementedException();
        public void RemoveTerminatedCalls() => throw new NotImplementedException();
        public event _ICallsEvents_OnCallCreatedEventHandler OnCallCreated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ICallsEvents_OnCallRemovedEventHandler OnCallRemoved { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }
}
