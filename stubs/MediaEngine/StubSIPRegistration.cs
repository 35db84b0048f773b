// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (SIPSettings).
// SIP registration: while enabled, RegisterNow (or enabling it, or new settings) registers with the registrar, played
// by Registrar: it answers each REGISTER with a SIP response code (200 by default); the endpoint reports the outcome.
using System;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubSIPRegistration : StubValidated, SIPRegistration
    {
        readonly StubEndpoint endpoint;

        public StubSIPRegistration(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>The registrar: the SIP response code to a REGISTER (0: no answer).</summary>
        public Func<StubSIPRegistration, int> Registrar { get; set; } = registration => 200;

        public DVSIPRegistrationState State { get; private set; } = DVSIPRegistrationState.DV_RegistrationDisabled;
        public DVSIPRegistrationReasonCode reasonCode { get; private set; } = DVSIPRegistrationReasonCode.DVSR_Success;
        public int SIPResponseCode { get; private set; }
        public string SIPAddressOfRecord { get; private set; } = "";
        public string SIPRegistrarURL { get; private set; } = "";
        public string SIPRegistrarUser { get; private set; } = "";
        public string SIPRegistrarPassword { get; private set; } = "";
        public int RegistrationTimeout { get; private set; } = 3600;
        public int FailedRegistrationRetryTimeout { get; private set; } = 60;
        public int RefreshPeriod { get; private set; } = 1800;
        public int bypassProxyForRegistration { get; private set; }
        public certificate ServerCertificate => null;
        /// <summary>The security-token service a Lync registrar names in its TLS-DSK challenge (empty: none).</summary>
        public string MSSecurityTokenServiceURI { get; set; } = "";
        /// <summary>The client certificate registrations are made with (Lync sign-in), as last set.</summary>
        public string ClientCertificate { get; private set; } = "";

        public void SetSIPRegistration(object sipAOR, object SIPRegistrarURL, object User, object Password, object RegistrationTimeout, object FailedRegistrationRetryTimeout, object RefreshPeriod, object bypassProxyForRegistration, object savePassword, object privateKey, object clientCertificate)
        {
            Begin("SetSIPRegistration");
            string aor = Arg(sipAOR, SIPAddressOfRecord);
            if (aor != "" && (!aor.StartsWith("sip:") || aor.IndexOf('@') < 5))
                throw Refuse(DVValidationErrorCode.DVVE_InvalidSyntax, "sipAOR");
            SIPAddressOfRecord = aor;
            this.SIPRegistrarURL = Arg(SIPRegistrarURL, this.SIPRegistrarURL);
            SIPRegistrarUser = Arg(User, SIPRegistrarUser);
            SIPRegistrarPassword = Arg(Password, SIPRegistrarPassword);
            this.RegistrationTimeout = Arg(RegistrationTimeout, this.RegistrationTimeout);
            this.FailedRegistrationRetryTimeout = Arg(FailedRegistrationRetryTimeout, this.FailedRegistrationRetryTimeout);
            this.RefreshPeriod = Arg(RefreshPeriod, this.RefreshPeriod);
            this.bypassProxyForRegistration = Arg(bypassProxyForRegistration, this.bypassProxyForRegistration);
            ClientCertificate = Arg(clientCertificate, ClientCertificate);
            if (State != DVSIPRegistrationState.DV_RegistrationDisabled)
                RegisterNow();
        }

        public void Enable()
        {
            if (State == DVSIPRegistrationState.DV_RegistrationDisabled)
                Report(DVSIPRegistrationState.DV_NotRegistered, DVSIPRegistrationReasonCode.DVSR_Success, 0);
            RegisterNow();
        }

        public void Disable() => Report(DVSIPRegistrationState.DV_RegistrationDisabled, DVSIPRegistrationReasonCode.DVSR_Success, 0);

        public void RegisterNow()
        {
            if (State == DVSIPRegistrationState.DV_RegistrationDisabled)
                throw new System.Runtime.InteropServices.COMException("RegisterNow: registration disabled", unchecked((int)0x80040201));
            Report(DVSIPRegistrationState.DV_Registering, DVSIPRegistrationReasonCode.DVSR_Success, 0);
            endpoint.Thread.Post(() =>
            {
                if (SIPAddressOfRecord == "")
                {
                    Report(DVSIPRegistrationState.DV_NotRegistered, DVSIPRegistrationReasonCode.DVSR_AORNotDefined, 0);
                    return;
                }
                int code = Registrar(this);
                Report(code == 200 ? DVSIPRegistrationState.DV_Registered : DVSIPRegistrationState.DV_NotRegistered,
                    code == 200 ? DVSIPRegistrationReasonCode.DVSR_Success
                    : code == 401 || code == 407 ? DVSIPRegistrationReasonCode.DVSR_AuthenticationFailed
                    : code == 403 ? DVSIPRegistrationReasonCode.DVSR_Forbidden
                    : code == 0 ? DVSIPRegistrationReasonCode.DVSR_Timeout : DVSIPRegistrationReasonCode.DVSR_ServerError, code);
            });
        }

        void Report(DVSIPRegistrationState state, DVSIPRegistrationReasonCode reason, int sipResponseCode)
        {
            State = state;
            reasonCode = reason;
            SIPResponseCode = sipResponseCode;
            endpoint.RaiseSIPRegistrationState(state, reason, sipResponseCode);
        }
    }
}
