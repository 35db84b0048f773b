using MediaEngineLib;

namespace Shared.Model.Common
{
    public class CallSignalingInfoImpl : ICallSignalingInfo
    {
        private readonly CallSignalingInfo signalingInfo;

        public CallSignalingInfoImpl(CallSignalingInfo info)
        {
            signalingInfo = info;
        }

        public FirewallType FirewallType
        {
            get { return Firewall.getFirewallType(signalingInfo.FirewallType); }
        }

        public string FirewallTraversalServer
        {
            get { return signalingInfo.FirewallTraversalServer; }
        }

        public string SIPRoute
        {
            get { return signalingInfo.SIPRoute; }
        }

        public string SIPVias
        {
            get { return signalingInfo.SIPVias; }
        }

        public string RemoteSIPServer
        {
            get { return signalingInfo.RemoteSIPServer; }
        }

        public string RemoteSIPUserAgent
        {
            get { return signalingInfo.RemoteSIPUserAgent; }
        }

        public long SIPInviteResponseCode
        {
            get { return signalingInfo.SIPInviteResponseCode; }
        }

        public string SIPInviteResponseMessage
        {
            get { return signalingInfo.SIPInviteResponseMessage; }
        }

        public long SIPInviteWarningCode
        {
            get { return signalingInfo.SIPInviteWarningCode; }
        }

        public string SIPInviteWarningHost
        {
            get { return signalingInfo.SIPInviteWarningHost; }
        }

        public string SIPInviteWarningMessage
        {
            get { return signalingInfo.SIPInviteWarningMessage; }
        }
    }
}
