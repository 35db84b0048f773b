// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// The endpoint's network settings: what the setters store is read back; out-of-range values are refused.
using System;
using System.Collections;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubNetworking : StubValidated, Networking
    {
        readonly StubEndpoint endpoint;

        public StubNetworking(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        public string contactUrl => "sip:127.0.0.1:" + PreferredSIPPort;
        public string secureContactUrl => "sips:127.0.0.1:" + PreferredSecureSIPPort;
        public string currentSipProxy => SIPProxyMode == DVSIPProxyMode.DVSPM_NoProxy ? "" : SIPProxy;

        /// <summary>The host's network interfaces.</summary>
        public List<string> Interfaces { get; } = new List<string> { "192.168.0.10" };
        public NetworkInterfaces NetworkInterfaces => new StubNetworkInterfaces(Interfaces);

        public DVNetworkingState State { get; private set; } = DVNetworkingState.NetworkActive;
        public DVNetworkingReasonCode reasonCode { get; private set; } = DVNetworkingReasonCode.DVN_Success;

        /// <summary>The network goes down or comes back: the endpoint reports it, and whether new calls are possible.</summary>
        public void SetState(DVNetworkingState state, DVNetworkingReasonCode reason)
        {
            State = state;
            reasonCode = reason;
            endpoint.RaiseNetworkingState(state, reason);
            endpoint.StubCalls.SetNewCallAllowed(state == DVNetworkingState.NetworkActive
                ? DVNewCallAllowedReasonCode.DVNCA_Success : DVNewCallAllowedReasonCode.DVNCA_NetworkDown);
        }

        public string SIPDisplayName { get; private set; } = "";
        public int PreferredSIPPort { get; private set; } = 5060;
        public DVSIPTransport SIPTransport { get; private set; } = DVSIPTransport.DVSIPT_Both;
        public int MaximumSIPRequestSizeForUDP { get; private set; } = 1300;
        public int PreferredSecureSIPPort { get; private set; } = 5061;
        public DVSIPSecureTransport SecureSIPTransport { get; private set; }
        public DVSIPProxyMode SIPProxyMode { get; private set; }
        public string SIPProxy { get; private set; } = "";
        public string AlternativeSIPProxy { get; private set; } = "";
        public string SIPProxyUser { get; private set; } = "";
        public string SIPProxyPassword { get; private set; } = "";
        public int RTPFirstPort { get; private set; } = 5000;
        public int RTPLastPort { get; private set; } = 5999;
        public int MaximumRTPPacketSize { get; private set; } = 1400;
        public int AudioTOS { get; private set; }
        public int VideoTOS { get; private set; }
        public int RtcpTOS { get; private set; }
        public string SIPUserAgent { get; private set; } = "";
        public string PreferredInterface { get; private set; } = "";
        public int UseOtherInterfacesIfPreferredNotAvailable { get; private set; } = 1;
        public string ActiveInterface => Interfaces.Contains(PreferredInterface) ? PreferredInterface : Interfaces[0];
        public DVSIPCompatibilityMode SIPCompatibilityMode { get; set; }
        public DVMediaEncryptionPolicy MediaEncryptionPolicy { get; set; }
        public int EnableLifeSizeDualVideo { get; private set; } = 1;
        public int FavorPrimaryVideo { get; private set; }

        public void SetSIPSettings(object SIPDisplayName, object PreferredSIPPort, object SIPTransport, object MaximumSIPRequestSizeForUDP)
        {
            Begin("SetSIPSettings");
            Port(PreferredSIPPort, "PreferredSIPPort");
            this.SIPDisplayName = Arg(SIPDisplayName, this.SIPDisplayName);
            this.PreferredSIPPort = Arg(PreferredSIPPort, this.PreferredSIPPort);
            this.SIPTransport = Arg(SIPTransport, this.SIPTransport);
            this.MaximumSIPRequestSizeForUDP = Arg(MaximumSIPRequestSizeForUDP, this.MaximumSIPRequestSizeForUDP);
        }

        public void SetSIPDefaults(object SIPDisplayName, object sipPort, object SIPTransport, object MaximumSIPRequestSizeForUDP) =>
            SetSIPSettings(SIPDisplayName, sipPort, SIPTransport, MaximumSIPRequestSizeForUDP);

        public void SetSecureSIPSettings(object PreferredSecureSIPPort, object SecureSIPTransport, object EnableBestEffortIncomingTLS, object EnableBestEffortOutgoingTLS)
        {
            Begin("SetSecureSIPSettings");
            Port(PreferredSecureSIPPort, "PreferredSecureSIPPort");
            this.PreferredSecureSIPPort = Arg(PreferredSecureSIPPort, this.PreferredSecureSIPPort);
            this.SecureSIPTransport = Arg(SecureSIPTransport, this.SecureSIPTransport);
        }

        public void SetSecureSIPDefaults(object secureSIPPort, object SecureSIPTransport, object EnableBestEffortIncomingTLS, object EnableBestEffortOutgoingTLS) =>
            SetSecureSIPSettings(secureSIPPort, SecureSIPTransport, EnableBestEffortIncomingTLS, EnableBestEffortOutgoingTLS);

        public void SetSIPProxy(object SIPProxyMode, object SIPProxy, object AlternativeSIPProxy, object SIPProxyUser, object SIPProxyPassword, object savePassword)
        {
            Begin("SetSIPProxy");
            var mode = Arg(SIPProxyMode, this.SIPProxyMode);
            if (mode == DVSIPProxyMode.DVSPM_UseConfiguredProxy && string.IsNullOrEmpty(Arg(SIPProxy, this.SIPProxy)))
                throw Refuse(DVValidationErrorCode.DVVE_EmptyString, "SIPProxy");
            this.SIPProxyMode = mode;
            this.SIPProxy = Arg(SIPProxy, this.SIPProxy);
            this.AlternativeSIPProxy = Arg(AlternativeSIPProxy, this.AlternativeSIPProxy);
            this.SIPProxyUser = Arg(SIPProxyUser, this.SIPProxyUser);
            this.SIPProxyPassword = Arg(SIPProxyPassword, this.SIPProxyPassword);
        }

        public void SetRTP(object firstRTPPort, object lastRTPPort, object MaximumRTPPacketSize, object AudioTOS, object VideoTOS, object RtcpTOS)
        {
            Begin("SetRTP");
            Port(firstRTPPort, "firstRTPPort");
            Port(lastRTPPort, "lastRTPPort");
            if (Arg(firstRTPPort, RTPFirstPort) > Arg(lastRTPPort, RTPLastPort))
                throw Refuse(DVValidationErrorCode.DVVE_IntegerOutOfRange, "lastRTPPort");
            RTPFirstPort = Arg(firstRTPPort, RTPFirstPort);
            RTPLastPort = Arg(lastRTPPort, RTPLastPort);
            this.MaximumRTPPacketSize = Arg(MaximumRTPPacketSize, this.MaximumRTPPacketSize);
            this.AudioTOS = Arg(AudioTOS, this.AudioTOS);
            this.VideoTOS = Arg(VideoTOS, this.VideoTOS);
            this.RtcpTOS = Arg(RtcpTOS, this.RtcpTOS);
        }

        public void SetRTPDefaults(object firstRTPPort, object lastRTPPort, object MaximumRTPPacketSize, object AudioTOS, object VideoTOS, object RtcpTOS) =>
            SetRTP(firstRTPPort, lastRTPPort, MaximumRTPPacketSize, AudioTOS, VideoTOS, RtcpTOS);

        public void SetPreferredInterface(object PreferredInterface, object UseOtherInterfacesIfPreferredNotAvailable)
        {
            Begin("SetPreferredInterface");
            string preferred = Arg(PreferredInterface, this.PreferredInterface);
            if (preferred != "" && !Interfaces.Contains(preferred))
                throw Refuse(DVValidationErrorCode.DVVE_InvalidValue, "PreferredInterface");
            this.PreferredInterface = preferred;
            this.UseOtherInterfacesIfPreferredNotAvailable = Arg(UseOtherInterfacesIfPreferredNotAvailable, this.UseOtherInterfacesIfPreferredNotAvailable);
        }

        public void SetSIPUserAgent(object SIPUserAgent) => this.SIPUserAgent = Arg(SIPUserAgent, this.SIPUserAgent);

        public void SetDualVideo(object EnablePeltaNoDualVideo, object FavorPrimaryVideo)
        {
            EnableLifeSizeDualVideo = Arg(EnablePeltaNoDualVideo, EnableLifeSizeDualVideo);
            this.FavorPrimaryVideo = Arg(FavorPrimaryVideo, this.FavorPrimaryVideo);
        }

        void Port(object port, string name)
        {
            if (port != null && (Convert.ToInt32(port) < 1 || Convert.ToInt32(port) > 65535))
                throw Refuse(DVValidationErrorCode.DVVE_IntegerOutOfRange, name);
        }

        public void AddDialInParticipant(string URI) => throw new NotImplementedException();
    }

    public class StubNetworkInterfaces : NetworkInterfaces
    {
        readonly List<string> addresses;

        public StubNetworkInterfaces(List<string> addresses)
        {
            this.addresses = addresses;
        }

        public IEnumerator GetEnumerator() => addresses.ToArray().GetEnumerator();
    }
}
