// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 004_ConferenceEngine.
using System;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubNetworking : Networking
    {
        public string ContactUrl { get; set; } = "sip:127.0.0.1:5060";
        public string DisplayName { get; set; } = "";

        public string contactUrl => ContactUrl;
        public string SIPDisplayName => DisplayName;

        public DVNetworkingState State => throw new NotImplementedException();
        public DVNetworkingReasonCode reasonCode => throw new NotImplementedException();
        public string secureContactUrl => throw new NotImplementedException();
        public string currentSipProxy => throw new NotImplementedException();
        public NetworkInterfaces NetworkInterfaces => throw new NotImplementedException();
        public string PreferredInterface => throw new NotImplementedException();
        public string ActiveInterface => throw new NotImplementedException();
        public int UseOtherInterfacesIfPreferredNotAvailable => throw new NotImplementedException();
        public int PreferredSIPPort => throw new NotImplementedException();
        public DVSIPTransport SIPTransport => throw new NotImplementedException();
        public int MaximumSIPRequestSizeForUDP => throw new NotImplementedException();
        public int PreferredSecureSIPPort => throw new NotImplementedException();
        public DVSIPSecureTransport SecureSIPTransport => throw new NotImplementedException();
        public DVSIPProxyMode SIPProxyMode => throw new NotImplementedException();
        public string SIPProxy => throw new NotImplementedException();
        public string AlternativeSIPProxy => throw new NotImplementedException();
        public string SIPProxyUser => throw new NotImplementedException();
        public string SIPProxyPassword => throw new NotImplementedException();
        public int RTPFirstPort => throw new NotImplementedException();
        public int RTPLastPort => throw new NotImplementedException();
        public int MaximumRTPPacketSize => throw new NotImplementedException();
        public int AudioTOS => throw new NotImplementedException();
        public int VideoTOS => throw new NotImplementedException();
        public int RtcpTOS => throw new NotImplementedException();
        public string SIPUserAgent => throw new NotImplementedException();
        public DVSIPCompatibilityMode SIPCompatibilityMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public DVMediaEncryptionPolicy MediaEncryptionPolicy { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int EnableLifeSizeDualVideo => throw new NotImplementedException();
        public int FavorPrimaryVideo => throw new NotImplementedException();
        public void SetPreferredInterface(object PreferredInterface, object UseOtherInterfacesIfPreferredNotAvailable) => throw new NotImplementedException();
        public void SetSIPSettings(object SIPDisplayName, object PreferredSIPPort, object SIPTransport, object MaximumSIPRequestSizeForUDP) => throw new NotImplementedException();
        public void SetSecureSIPSettings(object PreferredSecureSIPPort, object SecureSIPTransport, object EnableBestEffortIncomingTLS, object EnableBestEffortOutgoingTLS) => throw new NotImplementedException();
        public void SetSIPProxy(object SIPProxyMode, object SIPProxy, object AlternativeSIPProxy, object SIPProxyUser, object SIPProxyPassword, object savePassword) => throw new NotImplementedException();
        public void SetRTP(object firstRTPPort, object lastRTPPort, object MaximumRTPPacketSize, object AudioTOS, object VideoTOS, object RtcpTOS) => throw new NotImplementedException();
        public void SetSIPUserAgent(object SIPUserAgent) => throw new NotImplementedException();
        public void AddDialInParticipant(string URI) => throw new NotImplementedException();
        public void SetSecureSIPDefaults(object secureSIPPort, object SecureSIPTransport, object EnableBestEffortIncomingTLS, object EnableBestEffortOutgoingTLS) => throw new NotImplementedException();
        public void SetRTPDefaults(object firstRTPPort, object lastRTPPort, object MaximumRTPPacketSize, object AudioTOS, object VideoTOS, object RtcpTOS) => throw new NotImplementedException();
        public void SetSIPDefaults(object SIPDisplayName, object sipPort, object SIPTransport, object MaximumSIPRequestSizeForUDP) => throw new NotImplementedException();
        public void SetDualVideo(object EnablePeltaNoDualVideo, object FavorPrimaryVideo) => throw new NotImplementedException();
    }
}
