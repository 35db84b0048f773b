using System;
using MediaEngineLib;
using Shared.Events;
using Shared.Extension;

namespace Shared.Model
{
    public class CertificateProvider
    {
        private MediaEngineLib.ICertificateProvider certificateProvider;
        private MediaEngineLib.Endpoint endpoint;

        public CustomEvent<CertificateProvider, CertificateRetrievalState, CertificateRetrievalReasonCode>
            OnCertificateRetrievalStateChange;

        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof (CertificateProvider));


        public void Reset()
        {
            IsPreviousSingleSignOn = false;
        }

        public void ObtainCertificate(string sipAOR, string user, string password)
        {
            try
            {
                IsPreviousSingleSignOn = password.IsNullOrEmpty() || user.IsNullOrEmpty();
                logger.debug("ObtainCertificate sts-uri=" + MsSecurityTokenServiceUri + ", host=" + Host);
                logger.debug("ObtainCertificate sipAOR=" + sipAOR + ", user=" + user + ", password=" + (IsPreviousSingleSignOn ? "null" : "*pass*"));

                certificateProvider.ObtainCertificate(MsSecurityTokenServiceUri, Host, endpoint.epid,
                                                      sipAOR.IsNullOrEmpty() ? null : sipAOR,
                                                      user.IsNullOrEmpty() ? null : user,
                                                      IsPreviousSingleSignOn ? null : password);
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }

        public bool IsPreviousSingleSignOn { get; private set; }

        public CertificateRetrievalState State
        {
            get { return toCertificateRetrievalState(certificateProvider.State); }
        }

        public CertificateRetrievalReasonCode ReasonCode
        {
            get { return toCertificateRetrievalReasonCode(certificateProvider.reasonCode); }
        }

        public bool IsCertificateAvailable
        {
            get { return certificateProvider.certificate.IsNotEmpty() && certificateProvider.privateKey.IsNotEmpty(); }
        }

        public string MsSecurityTokenServiceUri { get; set; }

        public string Host { get; set; }

        private void OnCertificateRetrievalState(DVCertificateRetrievalState state,
                                                 DVCertificateRetrievalReasonCode reasonCode,
                                                 string privateKey, string certificate)
        {
            logger.info("OnCertificateRetrievalState: State=" + state + ", reason=" + reasonCode);
            OnCertificateRetrievalStateChange.fire(this, toCertificateRetrievalState(state),
                                                   toCertificateRetrievalReasonCode(reasonCode));
        }

        public string Certificate
        {
            get { return certificateProvider.certificate; }
        }

        public string PrivateKey
        {
            get { return certificateProvider.privateKey; }
        }

        public static CertificateRetrievalState toCertificateRetrievalState(DVCertificateRetrievalState state)
        {
            switch (state)
            {
                case DVCertificateRetrievalState.DVCRS_DISABLED:
                    return CertificateRetrievalState.Disabled;
                case DVCertificateRetrievalState.DVCRS_NOT_OBTAINED:
                    return CertificateRetrievalState.NotObtained;
                case DVCertificateRetrievalState.DVCRS_OBTAINING:
                    return CertificateRetrievalState.Obtaining;
                case DVCertificateRetrievalState.DVCRS_OBTAINED:
                    return CertificateRetrievalState.Obtained;
            }

            throw new ArgumentOutOfRangeException("state");
        }

        public static CertificateRetrievalReasonCode toCertificateRetrievalReasonCode(
            DVCertificateRetrievalReasonCode code)
        {
            switch (code)
            {
                case DVCertificateRetrievalReasonCode.DVCRRC_OK:
                    return CertificateRetrievalReasonCode.Ok;
                case DVCertificateRetrievalReasonCode.DVCRRC_AUTHENTICATION_FAILED:
                    return CertificateRetrievalReasonCode.AuthenticationFailed;
                case DVCertificateRetrievalReasonCode.DVCRRC_INVALID_PARAMS:
                case DVCertificateRetrievalReasonCode.DVCRRC_CONNECTION_FAILED:
                case DVCertificateRetrievalReasonCode.DVCRRC_CERTIFICATE_REVOKED:
                case DVCertificateRetrievalReasonCode.DVCRRC_STS_AUTH_POLICY_NOT_SUPPORTED:
                case DVCertificateRetrievalReasonCode.DVCRRC_ADAL_ENDUSER_CONSENT_FAILED:
                case DVCertificateRetrievalReasonCode.DVCRRC_GENERAL_FAILURE:
                    return CertificateRetrievalReasonCode.Failed;
            }

            throw new ArgumentOutOfRangeException("code");
        }
    }
}
