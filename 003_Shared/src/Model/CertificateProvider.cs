/*
 * Wraps the media engine's certificate provider for one endpoint. It sends certificate requests
 * with the configured STS URI and host, and shows the engine's state, reason code, certificate and
 * private key, with state and reason translated into the application's enums. It also re-raises
 * the engine's retrieval-state callback as OnCertificateRetrievalStateChange. The constructor
 * subscribes to that callback and Shutdown unsubscribes and drops both engine references.
 * MsSecurityTokenServiceUri and Host are read each time ObtainCertificate runs, so they must be
 * set beforehand.
 */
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

        /// <summary>
        /// The provider is read from the endpoint once here and cached. The public event object
        /// exists before the endpoint callback is attached.
        /// </summary>
        public CertificateProvider(MediaEngineLib.Endpoint endpoint)
        {
            this.endpoint = endpoint;
            certificateProvider = endpoint.CertificateProvider;
            OnCertificateRetrievalStateChange =
                new CustomEvent<CertificateProvider, CertificateRetrievalState, CertificateRetrievalReasonCode>();
            endpoint.OnCertificateRetrievalState += OnCertificateRetrievalState;
        }

        /// <summary>
        /// Unsubscribing uses the endpoint reference, so it has to happen before the field is
        /// cleared. After this, the getters that read the provider have no object to read from.
        /// </summary>
        public void Shutdown()
        {
            endpoint.OnCertificateRetrievalState -= OnCertificateRetrievalState;
            certificateProvider = null;
            endpoint = null;
        }

        /// <summary>
        /// Only the single-sign-on flag is cleared; the provider, STS URI and host stay as they
        /// are.
        /// </summary>
        public void Reset()
        {
            IsPreviousSingleSignOn = false;
        }

        public void ObtainCertificate(string sipAOR, string user, string password)
        {
            try
            {
                // The request counts as single sign-on when either credential is missing. For
                // example, user "u" with an empty password sets the flag, and the engine then gets
                // a null password.
                IsPreviousSingleSignOn = password.IsNullOrEmpty() || user.IsNullOrEmpty();
                logger.debug("ObtainCertificate sts-uri=" + MsSecurityTokenServiceUri + ", host=" + Host);
                // The real password never reaches the log; only "null" or a fixed mask is written.
                logger.debug("ObtainCertificate sipAOR=" + sipAOR + ", user=" + user + ", password=" + (IsPreviousSingleSignOn ? "null" : "*pass*"));

                // Empty strings become null before they reach the engine. Nothing is returned, so
                // callers follow progress through State or OnCertificateRetrievalStateChange.
                certificateProvider.ObtainCertificate(MsSecurityTokenServiceUri, Host, endpoint.epid,
                                                      sipAOR.IsNullOrEmpty() ? null : sipAOR,
                                                      user.IsNullOrEmpty() ? null : user,
                                                      IsPreviousSingleSignOn ? null : password);
            }
            catch (Exception e)
            {
                // Any failure, including one raised by the engine call, is only logged and not
                // rethrown.
                logger.error(e);
            }
        }

        /// <summary>
        /// True when the last ObtainCertificate call lacked a user or a password; Reset sets it
        /// back to false.
        /// </summary>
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
            // Both the certificate and the private key must be non-empty; one without the other
            // counts as not available.
            get { return certificateProvider.certificate.IsNotEmpty() && certificateProvider.privateKey.IsNotEmpty(); }
        }

        public string MsSecurityTokenServiceUri { get; set; }

        public string Host { get; set; }

        /// <summary>
        /// The private key and certificate passed with the callback are ignored here. Subscribers
        /// read them back through the Certificate and PrivateKey properties.
        /// </summary>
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

        /// <summary>
        /// Maps the engine's four states one to one. Any other value throws
        /// ArgumentOutOfRangeException, which would also escape from the State getter and from the
        /// callback handler.
        /// </summary>
        public static CertificateRetrievalState toCertificateRetrievalState(DVCertificateRetrievalState state)
        {
            switch (state)
            {
                case DVCertificateRetrievalState.DVCR_Disabled:
                    return CertificateRetrievalState.Disabled;
                case DVCertificateRetrievalState.DVCR_NotObtained:
                    return CertificateRetrievalState.NotObtained;
                case DVCertificateRetrievalState.DVCR_Obtaining:
                    return CertificateRetrievalState.Obtaining;
                case DVCertificateRetrievalState.DVCR_Obtained:
                    return CertificateRetrievalState.Obtained;
            }

            throw new ArgumentOutOfRangeException("state");
        }

        /// <summary>
        /// Turns the engine's reason codes into three outcomes. Success becomes Ok, and
        /// authentication failure keeps its own value. The nine other listed codes, such as a
        /// timeout or an undefined STS URI, all become Failed, and any unlisted value throws.
        /// </summary>
        public static CertificateRetrievalReasonCode toCertificateRetrievalReasonCode(
            DVCertificateRetrievalReasonCode code)
        {
            switch (code)
            {
                case DVCertificateRetrievalReasonCode.DVCR_Success:
                    return CertificateRetrievalReasonCode.Ok;
                case DVCertificateRetrievalReasonCode.DVCR_AuthenticationFailed:
                    return CertificateRetrievalReasonCode.AuthenticationFailed;
                case DVCertificateRetrievalReasonCode.DVCR_Timeout:
                case DVCertificateRetrievalReasonCode.DVCR_ServerError:
                case DVCertificateRetrievalReasonCode.DVCR_NetworkReset:
                case DVCertificateRetrievalReasonCode.DVCR_StsURINotDefined:
                case DVCertificateRetrievalReasonCode.DVCR_ServiceUnavailable:
                case DVCertificateRetrievalReasonCode.DVCR_CertificateRevoked:
                case DVCertificateRetrievalReasonCode.DVCR_StsAuthPolicyNotSupported:
                case DVCertificateRetrievalReasonCode.DVCR_AdalEndUserConsentFailed:
                case DVCertificateRetrievalReasonCode.DVCR_UnknownReason:
                    return CertificateRetrievalReasonCode.Failed;
            }

            throw new ArgumentOutOfRangeException("code");
        }
    }
}
