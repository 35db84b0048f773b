// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 004_ConferenceEngine.
// A SIP call: each request goes through the call's states, raised as OnCallState on the engine thread.
using System;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCall : Call
    {
        readonly StubEndpoint endpoint;
        readonly StubCallInfo info;
        DVCallState state = DVCallState.DVCS_IDLE;
        DVCallMode mode = DVCallMode.DVCM_IDLE;

        public StubCall(StubEndpoint endpoint, string callID, string remoteURL, string remoteDisplayName)
        {
            this.endpoint = endpoint;
            info = new StubCallInfo(callID, remoteURL, remoteDisplayName);
        }

        public DVCallState State => state;
        public DVCallMode Mode => mode;
        public string CallID => info.CallID;
        public CallInfo CallInfo => info;
        public int MaximumReceiveBitrate { get; set; }
        public int MaximumTransmitBitrate { get; set; }

        public void Invite() => endpoint.Thread.Post(() =>
        {
            endpoint.RaiseOutgoingCall(this);
            Raise(DVCallState.DVCS_CALL_PREPARING, DVCallMode.DVCM_IDLE);
            Raise(DVCallState.DVCS_CALL_INVITING, DVCallMode.DVCM_IDLE);
            Raise(DVCallState.DVCS_CALL_RINGING, DVCallMode.DVCM_IDLE);
            string contact = endpoint.RemoteParty(this);
            if (contact == null)
            {
                Raise(DVCallState.DVCS_FINISHED, DVCallMode.DVCM_IDLE, DVCallReasonCode.DVCRC_InviteRejected, 603);
                return;
            }
            info.RemoteContact = contact;
            Raise(DVCallState.DVCS_ESTABLISHED, DVCallMode.DVCM_ACTIVE);
        });

        public void Answer() => endpoint.Thread.Post(() =>
        {
            Raise(DVCallState.DVCS_RECV_ACCEPTING, DVCallMode.DVCM_IDLE);
            Raise(DVCallState.DVCS_ESTABLISHED, DVCallMode.DVCM_ACTIVE);
        });

        public void Hold() => endpoint.Thread.Post(() =>
        {
            Raise(DVCallState.DVCS_MODE_OFFERING, mode);
            Raise(DVCallState.DVCS_ESTABLISHED, DVCallMode.DVCM_LOCAL_HOLD);
        });

        public void Transfer(string targetURL, string targetDisplayName) => endpoint.Thread.Post(() =>
        {
            Raise(DVCallState.DVCS_TRANSFER_IN_PROGRESS, mode);
            Raise(DVCallState.DVCS_FINISHED, DVCallMode.DVCM_IDLE);
        });

        /// <summary>Places a new call to myTarget and transfers the far end to theirTarget.</summary>
        public Call DualTransfer(string myTargetURL, string myTargetDisplayName, string theirTargetURL, string theirTargetDisplayName)
        {
            Call call = endpoint.Calls.CreateNewCall(myTargetURL, myTargetDisplayName);
            call.Invite();
            Transfer(theirTargetURL, theirTargetDisplayName);
            return call;
        }

        void Raise(DVCallState newState, DVCallMode newMode, DVCallReasonCode reasonCode = DVCallReasonCode.DVCRC_Success, int sipResultCode = 0)
        {
            state = newState;
            mode = newMode;
            OnCallState?.Invoke(this, newState, newMode, newMode, reasonCode, sipResultCode);
        }

        public event _ICallEvents_OnCallStateEventHandler OnCallState;
        public event _ICallEvents_OnUpdatedInfoEventHandler OnUpdatedInfo;

        public event _ICallEvents_OnTransferOfferedEventHandler OnTransferOffered { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ICallEvents_OnIncomingPresentationStateEventHandler OnIncomingPresentationState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ICallEvents_OnOutgoingPresentationStateEventHandler OnOutgoingPresentationState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ICallEvents_OnUpdatedFECCStateEventHandler OnUpdatedFECCState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ICallEvents_OnIncomingVRCPMessageEventHandler OnIncomingVRCPMessage { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }

        public void Refuse() => throw new NotImplementedException();
        public void Hangup() => throw new NotImplementedException();
        public void Resume() => throw new NotImplementedException();
        public void Reinvite() => throw new NotImplementedException();
        public void SendDTMFTone(DTMFDigit digit) => throw new NotImplementedException();
        public void Remove() => throw new NotImplementedException();
        public Call AcceptTransfer() => throw new NotImplementedException();
        public void RejectTransfer() => throw new NotImplementedException();
        public void SendVRCPMessage(string message) => throw new NotImplementedException();
        public int AllowAudio { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int AllowVideo { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public DVMediaMode AllowedVideoMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public DVMediaMode VideoMode => throw new NotImplementedException();
        public int HasVideo => throw new NotImplementedException();
        public int VideoWindowHandle { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int NegotiatedReceiveBitrate => throw new NotImplementedException();
        public int NegotiatedTransmitBitrate => throw new NotImplementedException();
        public FECCManager FECCManager => throw new NotImplementedException();
        public IncomingPresentation IncomingPresentation => throw new NotImplementedException();
        public OutgoingPresentation OutgoingPresentation => throw new NotImplementedException();
        public certificate RemoteCertificate => throw new NotImplementedException();
        public int UseRemoteOffer { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public DVMediaMode AllowedAudioMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    }
}
