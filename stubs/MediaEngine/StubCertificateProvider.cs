// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (CertificateProvider)
// and 006_GARTAREL (SipRegistrationManager, LyncServer profile).
// The Lync sign-in certificate: ObtainCertificate asks the security-token service (STS) named by the registrar's
// TLS-DSK challenge for a certificate, with the user's credentials (none: single sign-on with the Windows account).
// The STS is played by Sts; the endpoint reports each step (OnCertificateRetrievalState) on the engine thread.
using System;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCertificateProvider : CertificateProvider
    {
        readonly StubEndpoint endpoint;

        public StubCertificateProvider(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>The STS: whether it issues a certificate for sipAOR to user with password (both null: single sign-on). Null: the STS does not answer (the request times out).</summary>
        public Func<string, string, string, bool> Sts { get; set; }

        /// <summary>The STS URI, host and endpoint id of the last request.</summary>
        public string StsURI { get; private set; }
        public string Host { get; private set; }
        public string Epid { get; private set; }

        public DVCertificateRetrievalState State { get; private set; } = DVCertificateRetrievalState.DVCR_NotObtained;
        public DVCertificateRetrievalReasonCode reasonCode { get; private set; } = DVCertificateRetrievalReasonCode.DVCR_Success;
        public string certificate { get; private set; } = "";
        public string privateKey { get; private set; } = "";

        public void ObtainCertificate(string stsURI, string host, string epid, object sipAOR, object User, object Password)
        {
            StsURI = stsURI;
            Host = host;
            Epid = epid;
            Report(DVCertificateRetrievalState.DVCR_Obtaining, DVCertificateRetrievalReasonCode.DVCR_Success, "", "");
            string aor = sipAOR as string, user = User as string, password = Password as string;
            endpoint.Thread.Post(() =>
            {
                if (string.IsNullOrEmpty(stsURI))
                    Report(DVCertificateRetrievalState.DVCR_NotObtained, DVCertificateRetrievalReasonCode.DVCR_StsURINotDefined, "", "");
                else if (Sts == null)
                    Report(DVCertificateRetrievalState.DVCR_NotObtained, DVCertificateRetrievalReasonCode.DVCR_Timeout, "", "");
                else if (!Sts(aor, user, password))
                    Report(DVCertificateRetrievalState.DVCR_NotObtained, DVCertificateRetrievalReasonCode.DVCR_AuthenticationFailed, "", "");
                else
                    Report(DVCertificateRetrievalState.DVCR_Obtained, DVCertificateRetrievalReasonCode.DVCR_Success,
                        "private key of " + epid, "certificate of " + (aor ?? user ?? "single sign-on") + " from " + host);
            });
        }

        void Report(DVCertificateRetrievalState state, DVCertificateRetrievalReasonCode reason, string key, string cert)
        {
            State = state;
            reasonCode = reason;
            privateKey = key;
            certificate = cert;
            endpoint.RaiseCertificateRetrievalState(state, reason, key, cert);
        }
    }
}
