// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// What the engine knows of a call, kept in the call log once it ends; its RTP streams count what the test tells them.
using System;
using System.Collections;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCallInfo : CallInfo
    {
        readonly StubEndpoint endpoint;
        readonly StubCall call;
        bool finished;

        public StubCallInfo(StubEndpoint endpoint, StubCall call, string callID, string remoteURL, string remoteDisplayName, DVCallType type)
        {
            this.endpoint = endpoint;
            this.call = call;
            CallID = callID;
            RemoteURL = remoteURL;
            RemoteDisplayName = remoteDisplayName;
            Type = type;
            LocalURL = endpoint.StubSIPRegistration.SIPAddressOfRecord;
            LocalDisplayName = endpoint.StubNetworking.SIPDisplayName;
            StartTime = DateTime.Now;
        }

        public string CallID { get; }
        public string RemoteURL { get; }
        public string RemoteDisplayName { get; }
        /// <summary>The far end's SIP Contact, known once it has answered.</summary>
        public string RemoteContact { get; internal set; }
        public DVCallType Type { get; private set; }
        public string LocalDisplayName { get; }
        public string LocalURL { get; }
        public DateTime StartTime { get; }
        public DateTime AcceptTime { get; internal set; }
        public DateTime EndTime { get; private set; }
        public DVCallReasonCode EndReasonCode { get; private set; } = DVCallReasonCode.DVCRC_StillActive;
        public string MetaData { get; set; }
        public bool SynchronizationPending { get; set; }
        public bool RemoteSupportsTransfer => true;
        public bool Secured => false;
        public string PreviousCallID => null;
        public CallSignalingInfo SignalingInfo => Signaling;
        public CallMediaInfo MediaInfo => new StubCallMediaInfo(endpoint.StubMediaControls, finished ? null : call);

        public StubCallSignalingInfo Signaling { get; } = new StubCallSignalingInfo();

        /// <summary>The call's RTP streams while its media flows: audio, and video when the call has it.</summary>
        public StubRTPStream Audio { get; } = new StubRTPStream("audio", "G.722");
        public StubRTPStream Video { get; } = new StubRTPStream("video", "H.264");

        public CallRTPInfo RTPInfo
        {
            get
            {
                var streams = new StubCallRTPInfo();
                if (!finished && call.State == DVCallState.DVCS_ESTABLISHED)
                {
                    if (call.AllowAudio != 0) streams.Add(Audio);
                    if (call.HasVideo != 0) streams.Add(Video);
                }
                return streams;
            }
        }

        internal void End(bool answered, DVCallReasonCode reasonCode, int sipResultCode)
        {
            finished = true;
            EndTime = DateTime.Now;
            EndReasonCode = reasonCode;
            Signaling.SIPInviteResponseCode = answered ? 200 : sipResultCode;
            if (!answered && Type == DVCallType.DVCT_Inbound)
                Type = DVCallType.DVCT_Missed;
        }

        public void DeleteFromCallLog() => endpoint.StubCallLog.Delete(this);
    }

    public class StubCallSignalingInfo : CallSignalingInfo
    {
        public int SIPInviteResponseCode { get; internal set; }
        public string SIPInviteResponseMessage => SIPInviteResponseCode == 200 ? "OK" : SIPInviteResponseCode == 603 ? "Decline" : "";
        public DVFirewallType FirewallType => throw new NotImplementedException();
        public string FirewallTraversalServer => throw new NotImplementedException();
        public string SIPRoute => throw new NotImplementedException();
        public string SIPVias => throw new NotImplementedException();
        public string RemoteSIPServer => throw new NotImplementedException();
        public string RemoteSIPUserAgent => throw new NotImplementedException();
        public int SIPInviteWarningCode => throw new NotImplementedException();
        public string SIPInviteWarningHost => throw new NotImplementedException();
        public string SIPInviteWarningMessage => throw new NotImplementedException();
    }

    public class StubCallRTPInfo : List<CallRTPStreamInfo>, CallRTPInfo
    {
        public CallRTPStreamInfo this[object index] => index is string ? Find(s => s.MediaType == (string)index) : this[Convert.ToInt32(index)];
        IEnumerator ICallRTPInfo.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One RTP stream; the same figures serve as its current and total, sending and receiving counters.</summary>
    public class StubRTPStream : CallRTPStreamInfo, CallRTPCurrentInfo, CallRTPTotalInfo
    {
        public StubRTPStream(string mediaType, string codec)
        {
            MediaType = mediaType;
            Codec = codec;
        }

        public string MediaType { get; }
        public string Codec { get; }
        public ulong Packets { get; set; }
        public ulong LostPackets { get; set; }
        public ulong LatePackets { get; set; }
        public int LocalRTPPort { get; set; }
        public string RemoteIP { get; set; } = "";
        public int RemoteRTPPort { get; set; }
        public int LocalRTCPPort => LocalRTPPort + 1;
        public int RemoteRTCPPort => RemoteRTPPort + 1;
        public int SendingMediaTOS => 0;
        public int SendingControlTOS => 0;
        public CallRTPCurrentInfo CurrentSending => this;
        public CallRTPCurrentInfo CurrentReceiving => this;
        public CallRTPTotalInfo TotalSending => this;
        public CallRTPTotalInfo TotalReceiving => this;
        public double PacketLossFraction => Packets == 0 ? 0 : (double)LostPackets / Packets;
        public double PayloadDataRate => 0;
        public double FrameRate => 0;
        public double Jitter => 0;
        public double WireDataRate => 0;
        public double PacketRate => 0;
        public ulong Frames => 0;
        public ulong DroppedPackets => 0;
        public ulong DroppedFrames => 0;
        public ulong SkippedFrames => 0;
        public double Duration => 0;
        public ulong WireBytes => 0;
        public ulong PayloadBytes => 0;
        public double AverageJitter => 0;
    }

    /// <summary>The media of a call (none once it has ended): the devices in use and how audio and video are received.</summary>
    public class StubCallMediaInfo : CallMediaInfo
    {
        readonly StubMediaControls controls;
        readonly StubCall call;

        public StubCallMediaInfo(StubMediaControls controls, StubCall call)
        {
            this.controls = controls;
            this.call = call;
        }

        bool Media => call != null && call.State == DVCallState.DVCS_ESTABLISHED;
        public MEAudioReceptionStatus AudioReceptionStatus => Media && call.AllowAudio != 0 ? MEAudioReceptionStatus.MEARS_GoodReception : MEAudioReceptionStatus.MEARS_NoAudioSession;
        public MEVideoReceptionStatus VideoReceptionStatus => Media && call.HasVideo != 0 ? MEVideoReceptionStatus.MEVRS_GoodReception : MEVideoReceptionStatus.MEVRS_NoVideoSession;
        public string AudioCaptureDevice => controls.ActiveAudioInput?.Name ?? "";
        public string AudioPlaybackDevice => controls.ActiveAudioOutput?.Name ?? "";
        public string VideoCaptureDevice => controls.ActiveVideoInput?.Name ?? "";
        public int AudioTransmitSamplingRate => 16000;
        public int AudioReceiveSamplingRate => 16000;
        public int VideoCaptureWidth => 0;
        public int VideoCaptureHeight => 0;
        public int VideoCapturePictureAspectRatioNum => 0;
        public int VideoCapturePictureAspectRatioDenom => 0;
        public double VideoCaptureNominalRate => 0;
        public double VideoCaptureCurrentRate => 0;
        public double VideoCaptureAverageRate => 0;
        public string VideoCaptureFormat => "";
        public string VideoPlaybackMethod => "";
        public int VideoPlaybackWidth => 0;
        public int VideoPlaybackHeight => 0;
        public int VideoPlaybackPictureAspectRatioNum => 0;
        public int VideoPlaybackPictureAspectRatioDenom => 0;
        public double VideoPlaybackCurrentRate => 0;
        public double VideoPlaybackAverageRate => 0;
        public METxResolutionConstraint TransmitResolutionConstraint => METxResolutionConstraint.ME_TXRES_None;
        public MERxResolutionConstraint ReceiveResolutionConstraint => MERxResolutionConstraint.ME_RXRES_None;
        public int VideoTransmitWidth => 0;
        public int VideoTransmitHeight => 0;
        public string PresentationVideoCaptureDevice => "";
        public int PresentationVideoCaptureWidth => 0;
        public int PresentationVideoCaptureHeight => 0;
        public int PresentationVideoCapturePictureAspectRatioNum => 0;
        public int PresentationVideoCapturePictureAspectRatioDenom => 0;
        public double PresentationVideoCaptureNominalRate => 0;
        public double PresentationVideoCaptureCurrentRate => 0;
        public double PresentationVideoCaptureAverageRate => 0;
        public string PresentationVideoPlaybackMethod => "";
        public int PresentationVideoPlaybackWidth => 0;
        public int PresentationVideoPlaybackHeight => 0;
        public int PresentationVideoPlaybackPictureAspectRatioNum => 0;
        public int PresentationVideoPlaybackPictureAspectRatioDenom => 0;
        public double PresentationVideoPlaybackCurrentRate => 0;
        public double PresentationVideoPlaybackAverageRate => 0;
        public METxResolutionConstraint PresentationTransmitResolutionConstraint => METxResolutionConstraint.ME_TXRES_None;
        public MERxResolutionConstraint PresentationReceiveResolutionConstraint => MERxResolutionConstraint.ME_RXRES_None;
        public int PresentationVideoTransmitWidth => 0;
        public int PresentationVideoTransmitHeight => 0;
        public double MicAudioLevel => 0;
        public double ResidualEcho => 0;
        public double EchoAttenuation => 0;
        public int AECResets => 0;
        public double EchoCoupling => 0;
    }
}
