// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (Firewall, HTTPProxy, FeelingReporter).
// Firewall traversal: enabled, it connects to the first of its servers that Server (a test) says is reachable and
// reports the outcome; the HTTP proxy it tunnels through keeps what is set.
using System;
using System.Linq;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubFirewallTraversal : StubValidated, FirewallTraversal
    {
        readonly StubEndpoint endpoint;

        public StubFirewallTraversal(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>Whether a firewall traversal server answers. By default every server does.</summary>
        public Func<string, bool> Server { get; set; } = address => true;

        public StubHTTPProxySettings StubHTTPProxySettings { get; } = new StubHTTPProxySettings();
        public HTTPProxySettings HTTPProxySettings => StubHTTPProxySettings;

        public DVFirewallTraversalState State { get; private set; } = DVFirewallTraversalState.DV_NoFirewall;
        public DVFirewallTraversalReasonCode reasonCode { get; private set; } = DVFirewallTraversalReasonCode.DV_Success;
        public DVFirewallType firewallType { get; private set; } = DVFirewallType.DV_Unknown;
        public string FirewallTraversalServerAddresses { get; private set; } = "";
        public string CurrentFirewallTraversalServer { get; private set; } = "";
        public string Username { get; private set; } = "";
        public string Password { get; private set; } = "";
        public DVFirewallTraversalSignalingMode SignalingMode { get; private set; } = DVFirewallTraversalSignalingMode.DVFTS_Auto;
        public int AlwaysTunnelMedia { get; private set; }
        public int EnableICE { get; private set; }
        public int EnableSTUN { get; private set; }

        public void SetFirewallTraversal(object ftsAddress, object Username, object Password, object SignalingMode, object AlwaysTunnelMedia, object EnableICE, object EnableSTUN)
        {
            Begin("SetFirewallTraversal");
            if (ftsAddress != null && ((string)ftsAddress).Split(',').Any(a => a.Trim() == "" || a.Contains(" ")))
                throw Refuse(DVValidationErrorCode.DVVE_InvalidSyntax, "ftsAddress");
            FirewallTraversalServerAddresses = Arg(ftsAddress, FirewallTraversalServerAddresses);
            this.Username = Arg(Username, this.Username);
            this.Password = Arg(Password, this.Password);
            this.SignalingMode = Arg(SignalingMode, this.SignalingMode);
            this.AlwaysTunnelMedia = Arg(AlwaysTunnelMedia, this.AlwaysTunnelMedia);
            this.EnableICE = Arg(EnableICE, this.EnableICE);
            this.EnableSTUN = Arg(EnableSTUN, this.EnableSTUN);
        }

        public void Enable() => ConnectNow();

        public void Disable()
        {
            CurrentFirewallTraversalServer = "";
            Report(DVFirewallTraversalState.DV_NoFirewall, DVFirewallTraversalReasonCode.DV_Success);
        }

        public void ConnectNow()
        {
            Report(DVFirewallTraversalState.DV_ConnectingToFirewallTraversalServer, DVFirewallTraversalReasonCode.DV_Success);
            endpoint.Thread.Post(() =>
            {
                string server = FirewallTraversalServerAddresses.Split(',').Select(a => a.Trim()).FirstOrDefault(a => a != "" && Server(a));
                CurrentFirewallTraversalServer = server ?? "";
                firewallType = server != null ? DVFirewallType.DV_SymmetricNat : DVFirewallType.DV_Unknown;
                if (server != null)
                    Report(DVFirewallTraversalState.DV_ConnectedToFirewallTraversalServer, DVFirewallTraversalReasonCode.DV_Success);
                else
                    Report(DVFirewallTraversalState.DV_NotConnectedToFirewallTraversalServer, FirewallTraversalServerAddresses == ""
                        ? DVFirewallTraversalReasonCode.DV_BadServerAddress : DVFirewallTraversalReasonCode.DV_NotConnected);
            });
        }

        void Report(DVFirewallTraversalState state, DVFirewallTraversalReasonCode reason)
        {
            State = state;
            reasonCode = reason;
            endpoint.RaiseFirewallTraversalState(state, reason, firewallType);
        }
    }

    public class StubHTTPProxySettings : StubValidated, HTTPProxySettings
    {
        public DVHTTPProxyMode Mode { get; private set; }
        public string Address { get; private set; } = "";
        public int Port { get; private set; }
        public string Domain { get; private set; } = "";
        public string User { get; private set; } = "";
        public string Password { get; private set; } = "";
        public string ScriptURL { get; private set; } = "";

        public void SetProxy(object Mode, object Address, object Port, object Domain, object User, object Password, object ScriptURL)
        {
            Begin("SetProxy");
            if (Port != null && (Convert.ToInt32(Port) < 1 || Convert.ToInt32(Port) > 65535))
                throw Refuse(DVValidationErrorCode.DVVE_IntegerOutOfRange, "Port");
            this.Mode = Arg(Mode, this.Mode);
            this.Address = Arg(Address, this.Address);
            this.Port = Arg(Port, this.Port);
            this.Domain = Arg(Domain, this.Domain);
            this.User = Arg(User, this.User);
            this.Password = Arg(Password, this.Password);
            this.ScriptURL = Arg(ScriptURL, this.ScriptURL);
        }
    }
}
