// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 004_ConferenceEngine.
using System;
using System.Collections;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCalls : Calls
    {
        readonly StubEndpoint endpoint;
        readonly List<StubCall> calls = new List<StubCall>();

        public StubCalls(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>Every call the engine has created, in order.</summary>
        public IList<StubCall> Created { get { lock (calls) return calls.ToArray(); } }

        public bool IsNewCallAllowed => true;

        public Call CreateNewCall(string RemoteURL, object RemoteDisplayName)
        {
            var call = new StubCall(endpoint, Guid.NewGuid().ToString(), RemoteURL, RemoteDisplayName as string ?? "");
            lock (calls)
                calls.Add(call);
            return call;
        }

        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public Call this[object index] => throw new NotImplementedException();
        public Call CreateNewCallEx(string CallID, string RemoteURL, object RemoteDisplayName, object RemoteContact) => throw new NotImplementedException();
        public void RemoveTerminatedCalls() => throw new NotImplementedException();
        public DVNewCallAllowedReasonCode reasonCode => throw new NotImplementedException();
        public event _ICallsEvents_OnCallCreatedEventHandler OnCallCreated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ICallsEvents_OnCallRemovedEventHandler OnCallRemoved { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }
}
