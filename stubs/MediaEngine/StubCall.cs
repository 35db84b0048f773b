// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// A SIP call: each request goes through the call's states, raised as OnCallState on the engine thread. The far end is
// played by the endpoint's RemoteParty (answers an outgoing call or not) and TransferTarget, or by a test calling the
// far-end methods (a call that rings in, hangs up, offers a transfer, presents).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCall : Call
    {
        readonly StubEndpoint endpoint;
        readonly StubCallInfo info;
        DVCallState state = DVCallState.DVCS_IDLE;
        DVCallMode mode = DVCallMode.DVCM_IDLE;
        bool established;

        public StubCall(StubEndpoint endpoint, string callID, string remoteURL, string remoteDisplayName, DVCallType type)
        {
            this.endpoint = endpoint;
            info = new StubCallInfo(endpoint, this, callID, remoteURL, remoteDisplayName, type);
            StubFECCManager = new StubFECCManager();
            StubIncomingPresentation = new StubIncomingPresentation(this);
            StubOutgoingPresentation = new StubOutgoingPresentation(this);
        }

        public DVCallState State => state;
        public DVCallMode Mode => mode;
        public string CallID => info.CallID;
        public CallInfo CallInfo => info;
        public StubCallInfo StubCallInfo => info;
        public StubFECCManager StubFECCManager { get; }
        public StubIncomingPresentation StubIncomingPresentation { get; }
        public StubOutgoingPresentation StubOutgoingPresentation { get; }
        public FECCManager FECCManager => StubFECCManager;
        public IncomingPresentation IncomingPresentation => StubIncomingPresentation;
        public OutgoingPresentation OutgoingPresentation => StubOutgoingPresentation;

        public int AllowAudio { get; set; } = 1;
        public int AllowVideo { get; set; } = 1;
        public DVMediaMode AllowedAudioMode { get; set; } = DVMediaMode.DVMM_ANYMODE;
        public DVMediaMode AllowedVideoMode { get; set; } = DVMediaMode.DVMM_ANYMODE;
        public int UseRemoteOffer { get; set; }
        public int VideoWindowHandle { get; set; }
        public int MaximumReceiveBitrate { get; set; }
        public int MaximumTransmitBitrate { get; set; }
        public int NegotiatedReceiveBitrate => established ? MaximumReceiveBitrate : 0;
        public int NegotiatedTransmitBitrate => established ? MaximumTransmitBitrate : 0;
        /// <summary>Video flows once the call is established with video allowed (the far end always offers it).</summary>
        public int HasVideo => established && AllowVideo != 0 ? 1 : 0;
        public DVMediaMode VideoMode => HasVideo == 0 ? DVMediaMode.DVMM_INACTIVE
            : (AllowedVideoMode & DVMediaMode.DVMM_ANYMODE) == DVMediaMode.DVMM_ANYMODE ? DVMediaMode.DVMM_SENDRECV : AllowedVideoMode & DVMediaMode.DVMM_ANYMODE;
        public certificate RemoteCertificate => null;

        /// <summary>The DTMF digits sent on this call, in order.</summary>
        public List<DTMFDigit> Dtmf { get; } = new List<DTMFDigit>();

        public void Invite() => Post(() =>
        {
            endpoint.RaiseOutgoingCall(this);
            Raise(DVCallState.DVCS_CALL_PREPARING, DVCallMode.DVCM_IDLE);
            Raise(DVCallState.DVCS_CALL_INVITING, DVCallMode.DVCM_IDLE);
            Raise(DVCallState.DVCS_CALL_RINGING, DVCallMode.DVCM_IDLE);
            string contact = endpoint.RemoteParty(this);
            if (contact == null)
            {
                Finish(DVCallReasonCode.DVCRC_InviteRejected, 603);
                return;
            }
            info.RemoteContact = contact;
            Establish();
        });

        internal void Ring()
        {
            state = DVCallState.DVCS_RECV_RINGING;
            info.RemoteContact = info.RemoteURL;
        }

        public void Answer() => Post(() =>
        {
            if (state != DVCallState.DVCS_RECV_RINGING)
                return;
            Raise(DVCallState.DVCS_RECV_ACCEPTING, DVCallMode.DVCM_IDLE);
            Establish();
        });

        public void Refuse() => Post(() => Finish(DVCallReasonCode.DVCRC_InviteRejected, 603));

        /// <summary>Hangs up: from this side, or (called by a test) from the far end.</summary>
        public void Hangup() => Post(() => Finish(DVCallReasonCode.DVCRC_Success, 0));

        public void Hold() => Post(() =>
        {
            Raise(DVCallState.DVCS_MODE_OFFERING, mode);
            Raise(DVCallState.DVCS_ESTABLISHED, DVCallMode.DVCM_LOCAL_HOLD);
        });

        public void Resume() => Post(() =>
        {
            Raise(DVCallState.DVCS_MODE_OFFERING, mode);
            Raise(DVCallState.DVCS_ESTABLISHED, DVCallMode.DVCM_ACTIVE);
        });

        public void Reinvite() => Post(() =>
        {
            Raise(DVCallState.DVCS_MODE_OFFERING, mode);
            Raise(DVCallState.DVCS_ESTABLISHED, mode);
            OnUpdatedInfo?.Invoke(this);
        });

        public void SendDTMFTone(DTMFDigit digit)
        {
            if (state != DVCallState.DVCS_ESTABLISHED)
                throw new COMException("SendDTMFTone: call not established", unchecked((int)0x80040201));
            lock (Dtmf)
                Dtmf.Add(digit);
        }

        /// <summary>The far end takes our REFER to targetURL: the call ends once it reached the target, or goes on if it could not.</summary>
        public void Transfer(string targetURL, string targetDisplayName) => Post(() =>
        {
            Raise(DVCallState.DVCS_TRANSFER_IN_PROGRESS, mode);
            if (endpoint.TransferTarget(targetURL))
                Finish(DVCallReasonCode.DVCRC_Success, 0);
            else
                Raise(DVCallState.DVCS_ESTABLISHED, DVCallMode.DVCM_ACTIVE, DVCallReasonCode.DVCRC_TransferReferFailed, 480);
        });

        /// <summary>Places a new call to myTarget and transfers the far end to theirTarget.</summary>
        public Call DualTransfer(string myTargetURL, string myTargetDisplayName, string theirTargetURL, string theirTargetDisplayName)
        {
            Call call = endpoint.Calls.CreateNewCall(myTargetURL, myTargetDisplayName);
            call.Invite();
            Transfer(theirTargetURL, theirTargetDisplayName);
            return call;
        }

        /// <summary>The far end asks us to call targetURL instead (REFER); it hangs this call up itself once we did.</summary>
        public void OfferTransfer(string targetURL, string targetDisplayName)
        {
            transferOffer = new[] { targetURL, targetDisplayName };
            Post(() => OnTransferOffered?.Invoke(this, targetURL, targetDisplayName));
        }

        string[] transferOffer;

        public Call AcceptTransfer()
        {
            if (transferOffer == null)
                throw new COMException("AcceptTransfer: no transfer offered", unchecked((int)0x80040201));
            Call call = endpoint.Calls.CreateNewCall(transferOffer[0], transferOffer[1]);
            transferOffer = null;
            call.Invite();
            return call;
        }

        public void Remove() => endpoint.StubCalls.Remove(this);

        void Establish()
        {
            established = true;
            info.AcceptTime = DateTime.Now;
            Raise(DVCallState.DVCS_ESTABLISHED, DVCallMode.DVCM_ACTIVE);
            OnUpdatedInfo?.Invoke(this);
            OnUpdatedFECCState?.Invoke(this);
        }

        void Finish(DVCallReasonCode reasonCode, int sipResultCode)
        {
            if (state == DVCallState.DVCS_FINISHED)
                return;
            info.End(established, reasonCode, sipResultCode);
            established = false;
            Raise(DVCallState.DVCS_FINISHED, DVCallMode.DVCM_IDLE, reasonCode, sipResultCode);
            endpoint.StubCallLog.Add(info);
        }

        void Raise(DVCallState newState, DVCallMode newMode, DVCallReasonCode reasonCode = DVCallReasonCode.DVCRC_Success, int sipResultCode = 0)
        {
            state = newState;
            mode = newMode;
            OnCallState?.Invoke(this, newState, newMode, newMode, reasonCode, sipResultCode);
        }

        internal void RaiseIncomingPresentationState(DVPresentationState presentationState) =>
            Post(() => OnIncomingPresentationState?.Invoke(this, presentationState, DVPresentationReasonCode.DVPR_Success));

        internal void RaiseOutgoingPresentationState(DVPresentationState presentationState) =>
            OnOutgoingPresentationState?.Invoke(this, presentationState, DVPresentationReasonCode.DVPR_Success);

        internal void Post(Action action) => endpoint.Thread.Post(action);

        public event _ICallEvents_OnCallStateEventHandler OnCallState;
        public event _ICallEvents_OnUpdatedInfoEventHandler OnUpdatedInfo;
        public event _ICallEvents_OnTransferOfferedEventHandler OnTransferOffered;
        public event _ICallEvents_OnUpdatedFECCStateEventHandler OnUpdatedFECCState;
        public event _ICallEvents_OnIncomingPresentationStateEventHandler OnIncomingPresentationState;
        public event _ICallEvents_OnOutgoingPresentationStateEventHandler OnOutgoingPresentationState;

        public event _ICallEvents_OnIncomingVRCPMessageEventHandler OnIncomingVRCPMessage { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public void RejectTransfer() => throw new NotImplementedException();
        public void SendVRCPMessage(string message) => throw new NotImplementedException();
    }
}
