// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 004_ConferenceEngine.
using System;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCallInfo : CallInfo
    {
        public StubCallInfo(string callID, string remoteURL, string remoteDisplayName)
        {
            CallID = callID;
            RemoteURL = remoteURL;
            RemoteDisplayName = remoteDisplayName;
        }

        public string CallID { get; }
        public string RemoteURL { get; }
        public string RemoteDisplayName { get; }
        /// <summary>The far end's SIP Contact, known once it has answered.</summary>
        public string RemoteContact { get; internal set; }

        public DVCallType Type => throw new NotImplementedException();
        public string LocalDisplayName => throw new NotImplementedException();
        public string LocalURL => throw new NotImplementedException();
        public DateTime StartTime => throw new NotImplementedException();
        public DateTime AcceptTime => throw new NotImplementedException();
        public DateTime EndTime => throw new NotImplementedException();
        public DVCallReasonCode EndReasonCode => throw new NotImplementedException();
        public CallSignalingInfo SignalingInfo => throw new NotImplementedException();
        public CallRTPInfo RTPInfo => throw new NotImplementedException();
        public CallMediaInfo MediaInfo => throw new NotImplementedException();
        public void DeleteFromCallLog() => throw new NotImplementedException();
        public string PreviousCallID => throw new NotImplementedException();
        public string MetaData { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool RemoteSupportsTransfer => throw new NotImplementedException();
        public bool Secured => throw new NotImplementedException();
        public bool SynchronizationPending { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    }
}
