// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
using System;
using System.Collections;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCSTASessions : CSTASessions
    {
        readonly List<StubCSTASession> sessions = new List<StubCSTASession>();
        bool enabled;

        public StubCSTASessions(StubEndpoint endpoint)
        {
            Endpoint = endpoint;
        }

        internal StubEndpoint Endpoint { get; }

        /// <summary>
        /// The far end of every CSTA session (the C3 conference server): gets each request XML a session sends
        /// and gives back the response XML (null: no response). Throwing SipFailure fails the request at SIP level.
        /// </summary>
        public Func<StubCSTASession, string, string> Server { get; set; }

        /// <summary>Every CSTA session not yet removed, in order of creation.</summary>
        public IList<StubCSTASession> Sessions { get { lock (sessions) return sessions.ToArray(); } }

        public bool CSTAEnabled => enabled;

        public void SetCSTASettings(bool CSTAEnabled) => enabled = CSTAEnabled;

        public CSTASession CreateNewCSTASession(string RemoteURL) => Add(new StubCSTASession(this, RemoteURL, null));

        public CSTASession CreateCSTASessionForCall(Call pCall) => Add(new StubCSTASession(this, pCall.CallInfo.RemoteURL, pCall));

        public void RemoveTerminatedCSTASessions()
        {
            lock (sessions)
                sessions.RemoveAll(s => s.State == CSTASessionState.CSSS_FINISHED);
        }

        StubCSTASession Add(StubCSTASession session)
        {
            lock (sessions)
                sessions.Add(session);
            return session;
        }

        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public event _ICSTASessionsEvents_OnCSTASessionCreatedEventHandler OnCSTASessionCreated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ICSTASessionsEvents_OnCSTASessionRemovedEventHandler OnCSTASessionRemoved { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }
}
