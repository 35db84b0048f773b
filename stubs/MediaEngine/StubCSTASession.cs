// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// CSTA over SIP with one far end (the conference server, StubCSTASessions.Server): requests go out and their
// responses come back as OnIncomingResponse; what the server sends (events) comes in as OnIncomingRequest.
using System;
using System.Collections.Generic;
using System.Threading;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCSTASession : CSTASession
    {
        readonly StubCSTASessions sessions;
        readonly string callID;
        int lastID;
        CSTASessionState state;

        public StubCSTASession(StubCSTASessions sessions, string remoteURL, Call call)
        {
            this.sessions = sessions;
            RemoteURL = remoteURL;
            Call = call;
            callID = call != null ? call.CallID : Guid.NewGuid().ToString();
            if (call != null)
            {
                state = CSTASessionState.CSSS_ESTABLISHED; // rides the call's dialog
                return;
            }
            state = CSTASessionState.CSSS_INVITING;
            Post(() => SetState(CSTASessionState.CSSS_ESTABLISHED, DVCSTAReasonCode.DVARC_Success));
        }

        public string RemoteURL { get; }
        public Call Call { get; }
        public string CallID => callID;
        public CSTASessionState State => state;

        /// <summary>IDs of the server's requests this side answered (SendResponse), and those it rejected with their SIP code.</summary>
        public List<int> Answered { get; } = new List<int>();
        public List<KeyValuePair<int, int>> Rejected { get; } = new List<KeyValuePair<int, int>>();

        public void SendRequest(string request)
        {
            int id = Interlocked.Increment(ref lastID);
            Post(() =>
            {
                string response;
                try
                {
                    response = sessions.Server?.Invoke(this, request);
                }
                catch (SipFailure failure)
                {
                    OnIncomingResponseFailure?.Invoke(this, id, request, failure.SIPResultCode);
                    return;
                }
                if (response != null)
                    OnIncomingResponse?.Invoke(this, id, request, response);
            });
        }

        /// <summary>The server sends a request (a CSTA event) on this session; returns its request ID.</summary>
        public int SendFromServer(string request)
        {
            int id = Interlocked.Increment(ref lastID);
            Post(() => OnIncomingRequest?.Invoke(this, id, request));
            return id;
        }

        public void SendResponse(int requestID, string response)
        {
            lock (Answered)
                Answered.Add(requestID);
        }

        public void RejectRequest(int requestID, int SIPResultCode)
        {
            lock (Rejected)
                Rejected.Add(new KeyValuePair<int, int>(requestID, SIPResultCode));
        }

        public void Hangup() => Post(() => SetState(CSTASessionState.CSSS_FINISHED, DVCSTAReasonCode.DVARC_Success));

        void SetState(CSTASessionState newState, DVCSTAReasonCode reasonCode)
        {
            state = newState;
            OnCSTASessionState?.Invoke(this, newState, reasonCode);
        }

        void Post(Action action) => sessions.Endpoint.Thread.Post(action);

        public event _ICSTASessionEvents_OnCSTASessionStateEventHandler OnCSTASessionState;
        public event _ICSTASessionEvents_OnIncomingRequestEventHandler OnIncomingRequest;
        public event _ICSTASessionEvents_OnIncomingRequestTimeoutEventHandler OnIncomingRequestTimeout;
        public event _ICSTASessionEvents_OnIncomingResponseEventHandler OnIncomingResponse;
        public event _ICSTASessionEvents_OnIncomingResponseFailureEventHandler OnIncomingResponseFailure;

        public void ConsumeResponse(int responseID) => throw new NotImplementedException();
        public void Remove() => throw new NotImplementedException();
    }

    /// <summary>Thrown by the server handler: the request fails at SIP level with this result code.</summary>
    public class SipFailure : Exception
    {
        public SipFailure(int sipResultCode)
        {
            SIPResultCode = sipResultCode;
        }

        public int SIPResultCode { get; }
    }
}
