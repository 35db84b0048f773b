/*
 * Wraps an endpoint's SIP registration and networking objects in one settings object that the
 * application reads and changes. Getters read values straight from those objects and convert the
 * library's DV-prefixed enums to the application's own with the static mappers at the end. Most
 * getters log a failure and return a fallback instead of throwing. Setters pass nullable arguments
 * on, turn any failure into a ControllerException or a ValidationException built from the matching
 * ErrorsContainer, and fire OnSIPSettingsChange only on success. Endpoint state callbacks are
 * raised again as the two state-change events, each carrying this instance, until Shutdown removes
 * the handlers.
 */
using System;
using System.Text;
using MediaEngineLib;
using Shared.Events;
using Shared.Logger;
using Shared.Model.Common;
using Shared.Extension;

namespace Shared.Model
{
    public partial class SIPSettings 
    {
        /// <summary>
        /// One logger shared by every instance; nearly every getter and setter sends caught
        /// exceptions to it before falling back or rethrowing.
        /// </summary>
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(SIPSettings));
        
        /// <summary>
        /// Default secure transport mode offered to callers; the SecuredTransport getter falls back
        /// to None on failure, not to this value.
        /// </summary>
        public static readonly SipTLSTransportMode DefTlsTransportMode = SipTLSTransportMode.TLSv10;
        
        /// <summary>
        /// Fired with this instance whenever the endpoint reports a networking state change; the
        /// callback's own arguments are dropped, so subscribers must read the new state back
        /// through the properties.
        /// </summary>
        public CustomEvent<SIPSettings> OnNetworkingStateChange = new CustomEvent<SIPSettings>();

        /// <summary>
        /// Fired with this instance on every endpoint registration state callback; read
        /// RegistrarState, RegistrarReason and RegistrarSIPResponseCode afterwards for the details.
        /// </summary>
        public CustomEvent<SIPSettings> OnRegistrationStateChange = new CustomEvent<SIPSettings>();

        /// <summary>
        /// Fired only after a setter's call into the networking or registration object returns
        /// without throwing.
        /// </summary>
        public CustomEvent<SIPSettings> OnSIPSettingsChange = new CustomEvent<SIPSettings>();

        /// <summary>
        /// Validation errors gathered from the registration object; SetRegistrationOptions uses
        /// them to choose which exception to throw.
        /// </summary>
        public ErrorsContainer RegistrationError { get; private set; }
        /// <summary>
        /// Validation errors gathered from the networking object; RegisterNow, the SIP, proxy and
        /// secure setters use them to choose which exception to throw.
        /// </summary>
        public ErrorsContainer NetworkingError { get; private set; }

        /// <summary>
        /// Taken from the endpoint once in the constructor and never replaced, so each property
        /// reads the live library object.
        /// </summary>
        private readonly ISIPRegistration registration;
        private readonly INetworking networking;
        private readonly Endpoint endpoint;

        public enum SIPProxyMode { NoProxy, UseConfiguredProxy, UseAutomaticProxy }

        /// <summary>
        /// Policy values are compared whole in the MediaEncryptionMode switch, so only these exact
        /// values map to a mode; any other value reads as null.
        /// </summary>
        private const DVMediaEncryptionPolicy EncryptionRequiredFlags = (DVMediaEncryptionPolicy)71;
        private const DVMediaEncryptionPolicy EncryptionBestEffortFlags = (DVMediaEncryptionPolicy)11;
        /// <summary>
        /// Read back as BestEffort, but the setter never writes it; setting BestEffort always
        /// stores EncryptionBestEffortFlags.
        /// </summary>
        private const DVMediaEncryptionPolicy EncryptionBestEffortLyncFlags = (DVMediaEncryptionPolicy)35;
        private const DVMediaEncryptionPolicy EncryptionNotOfferedFlags = (DVMediaEncryptionPolicy)2;

        /// <summary>
        /// Any failure while wiring up the endpoint is logged and rethrown as an
        /// InitializationError, so callers never see the underlying exception type.
        /// </summary>
        public SIPSettings(Endpoint endpoint)
        {
            this.endpoint = endpoint;
            try
            {
                this.registration = endpoint.SIPRegistration;
                // The 'as' cast yields null when the registration object does not implement
                // IValidationErrors, and the container is then built over null.
                this.RegistrationError = new ErrorsContainer(registration as IValidationErrors);
                this.networking = endpoint.Networking;
                this.NetworkingError = new ErrorsContainer(networking as IValidationErrors);
                CertificateProvider = new CertificateProvider(endpoint);
                // Handlers are attached last, so if an earlier step throws, no handler is left
                // attached to the endpoint.
                AddEvents();
            }
            catch (Exception e)
            {
                logger.error(e);
                throw new ControllerException(ControllerErrorCode.InitializationError);
            }
        }

        /// <summary>
        /// Detaches the endpoint handlers, then shuts down and drops the certificate provider; call
        /// it once, because a second call finds CertificateProvider null.
        /// </summary>
        public void Shutdown()
        {
            RemoveEvents();
            CertificateProvider.Shutdown();
            CertificateProvider = null;
        }

        /// <summary>
        /// Created in the constructor for the same endpoint and set to null by Shutdown.
        /// </summary>
        public CertificateProvider CertificateProvider { get; private set; }

        private void AddEvents()
        {
            // These handlers keep this instance reachable from the endpoint until RemoveEvents
            // runs.
            endpoint.OnSIPRegistrationState += OnSIPRegistrationState;
            endpoint.OnNetworkingState += OnNetworkingState;
        }

        private void RemoveEvents()
        {
            endpoint.OnSIPRegistrationState -= OnSIPRegistrationState;
            endpoint.OnNetworkingState -= OnNetworkingState;
        }

        /// <summary>
        /// No try block here, so an exception from the registration object reaches the caller, and
        /// it also reaches callers of IsMsSecurityTokenServiceAvailable.
        /// </summary>
        public string MsSecurityTokenServiceUri
        {
            get { return this.registration.MSSecurityTokenServiceURI; }
        }       

        public bool IsMsSecurityTokenServiceAvailable
        {
            get { return MsSecurityTokenServiceUri.IsNotEmpty(); }
        }

        /// <summary>
        /// Every argument is ignored; the event only signals that a registration change happened.
        /// </summary>
        private void OnSIPRegistrationState(DVSIPRegistrationState newState
            , DVSIPRegistrationReasonCode reasonCode, int SIPResponseCode, string certificate, string stsURI)
        { 
            OnRegistrationStateChange.fire(this);
        }

        private void OnNetworkingState(DVNetworkingState newState, DVNetworkingReasonCode reasonCode, string contactUrl, string secureContactUrl, string currentSipProxy)
        { 
            OnNetworkingStateChange.fire(this);
        }

        /// <summary>
        /// The getter returns an empty string when the read fails. The setter goes through
        /// SetSIPSettings with every other field null, so assigning can throw and fires
        /// OnSIPSettingsChange.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string dName = "";
                try
                {
                    dName = this.networking.SIPDisplayName;
                }
                catch (Exception e) { logger.error(e); }
                
                return dName;
            }
            set
            {
                SetSIPSettings(value, null, null, null);
            }
        }

        public string SIPURI
        {
            get
            {
                string sipURI = "";
                try
                {
                    sipURI = this.registration.SIPAddressOfRecord;
                }
                catch (Exception e) { logger.error(e); }
                return sipURI;
            }
        }

        /// <summary>
        /// Returns 0 when the networking object cannot be read, which callers cannot tell apart
        /// from a stored 0.
        /// </summary>
        public int SIPPort
        {
            get
            {
                int port = 0;
                try
                {
                    port = this.networking.PreferredSIPPort;
                }
                catch (Exception e) { logger.error(e); }
                return port;
            }
        }

        /// <summary>
        /// Converted with getTLSTransportMode; it reads None both when the read fails and when the
        /// library reports anything other than TLSv10 or SSLv23.
        /// </summary>
        public SipTLSTransportMode SecuredTransport
        {
            get
            {
                SipTLSTransportMode currentSecuredTransport = SipTLSTransportMode.None;
                try
                {
                    currentSecuredTransport = getTLSTransportMode(this.networking.SecureSIPTransport);
                }
                catch (Exception e) { logger.error(e); }
                return currentSecuredTransport;
            }
        }


        public SIPTransport SIPTransport
        {
            get
            {
                // Falls back to UDP only when the read throws; an unrecognised library code still
                // maps to None through getSIPTransport.
                SIPTransport currentSIPTransport = SIPTransport.UDP;
                try
                {
                    currentSIPTransport = getSIPTransport(this.networking.SIPTransport);
                }
                catch (Exception e) { logger.error(e); }
                return currentSIPTransport;
            }
        }

        /// <summary>
        /// Returns 0 on a read failure.
        /// </summary>
        public int MaximumSIPRequestSizeForUDP
        {
            get
            {
                int sipMaximumSIPRequestSizeForUDP = 0;
                try
                {
                    sipMaximumSIPRequestSizeForUDP = this.networking.MaximumSIPRequestSizeForUDP;
                }
                catch (Exception e) { logger.error(e); }
                return sipMaximumSIPRequestSizeForUDP;
            }
        }

        /// <summary>
        /// Returns 0 on a read failure.
        /// </summary>
        public int SecuredSIPPort
        {
            get
            {
                int sipSecureSIPPort = 0;
                try
                {
                    sipSecureSIPPort = this.networking.PreferredSecureSIPPort;
                }
                catch (Exception e) { logger.error(e); }
                return sipSecureSIPPort;
            }
        }

        /// <summary>
        /// Nullable because the getter returns null for any policy value not matched below and for
        /// a read failure.
        /// </summary>
        public MediaEncryption? MediaEncryptionMode
        {
            get
            {
                try
                {
                    // Example: a stored policy of EncryptionBestEffortLyncFlags falls through to
                    // the shared case and reads BestEffort; a value equal to none of the four
                    // constants leaves the switch and returns null.
                    switch (this.networking.MediaEncryptionPolicy)
                    {
                        case EncryptionNotOfferedFlags:
                            return MediaEncryption.NotOffered;
                        case EncryptionBestEffortFlags:
                        case EncryptionBestEffortLyncFlags:
                            return MediaEncryption.BestEffort;
                        case EncryptionRequiredFlags:
                            return MediaEncryption.Required;
                    }
                }
                catch (Exception e) { logger.error(e); }
                return null;
                    
            }

            set
            {
                try
                {
                    // Assigning null is treated as NotOffered, and so is any enum value not
                    // listed, through the default branch.
                    switch (value ?? MediaEncryption.NotOffered)
                    {
                        case MediaEncryption.BestEffort:
                            this.networking.MediaEncryptionPolicy = EncryptionBestEffortFlags;
                            break;
                        case MediaEncryption.Required:
                            this.networking.MediaEncryptionPolicy = EncryptionRequiredFlags;
                            break;
                        default:
                            this.networking.MediaEncryptionPolicy = EncryptionNotOfferedFlags;
                            break;
                    }
                    // Fired only after a successful write. A failed write is logged and swallowed,
                    // so the caller gets no exception and no event.
                    OnSIPSettingsChange.fire(this);
                }
                catch (Exception e) { logger.error(e); }
            }
        }

        public bool IsRegistered
        {
            // RegistrarState yields only Disabled, NotRegistered, Registering or Registered, so
            // this is true while registering as well as when registered. A failed state read maps
            // to Disabled and gives false.
            get { return this.RegistrarState != SIPRegistrationState.NotRegistered && this.RegistrarState != SIPRegistrationState.Disabled; }
        }

        public bool IsStronglyRegistered
        {
            // Unlike IsRegistered, a registration still in progress counts as false here.
            get { return this.RegistrarState == SIPRegistrationState.Registered; }
        }

        public bool IsSecuredConnection
        {
            get 
            {
                bool isSecured = false;
                try
                {
                    // The substring match is case-sensitive: a current proxy of
                    // "sip:p;transport=tls" gives true, "transport=TLS" gives false. A null proxy
                    // throws inside Contains, which is caught, logged and gives false.
                    isSecured = this.SIPCurrentProxy.Contains("transport=tls");
                }
                catch (Exception e) { logger.error(e); }
                return isSecured;
            }
        }

        public bool IsCertificateValid
        {
            get
            {
                try
                {
                    // Checks only that a certificate with a non-empty X509 part is present;
                    // nothing here inspects the certificate's contents. A throw from any of the
                    // three reads gives false.
                    return !(this.registration.ServerCertificate == null
                        || this.registration.ServerCertificate.X509 == null
                        || this.registration.ServerCertificate.X509.IsEmpty());
                }
                catch (Exception e) { logger.error(e); }
                return false;
            }
        }

        public Certificate ServerCertificate
        {
            get
            {
                try
                {
                    // Returns a certificate only while the registration state is DV_Registered; in
                    // any other state the result is null even if the library holds one.
                    if (this.registration.State == DVSIPRegistrationState.DV_Registered)
                    {
                        MediaEngineLib.certificate cert = this.registration.ServerCertificate;
                        if (cert != null) return new Certificate(cert);
                    }
                }
                catch (Exception e) { logger.error(e); }
                return null;
            }
        }

        /// <summary>
        /// The getter is false only when RegistrarState maps to Disabled, which also happens when
        /// the state read fails or the state is unrecognised.
        /// </summary>
        public bool IsRegistationEnabled
        {
            get { return this.RegistrarState != SIPRegistrationState.Disabled; }
            set
            {
                try
                {
                    // Enable is called every time true is assigned; Disable is skipped when the
                    // library already reports the registration as disabled. OnSIPSettingsChange
                    // fires in both cases.
                    if (value)
                    {
                        this.registration.Enable();
                    }
                    else if (this.registration.State != DVSIPRegistrationState.DV_RegistrationDisabled)
                    {
                        this.registration.Disable();
                    }
                    OnSIPSettingsChange.fire(this);
                }
                catch (Exception e) { logger.error(e); }
            }
        }       

        public string RegistrarURL
        {
            get
            {
                string registrarURL = "";
                try
                {
                    registrarURL = this.registration.SIPRegistrarURL;
                }
                catch (Exception e) { logger.error(e); }
                return registrarURL;
            }
        }

        public string RegistrarUser
        {
            get
            {
                string registrarUser = "";
                try
                {
                    registrarUser = this.registration.SIPRegistrarUser;
                }
                catch (Exception e) { logger.error(e); }
                return registrarUser;
            }
        }

        /// <summary>
        /// Returns the stored registrar password as text, or an empty string when it cannot be
        /// read.
        /// </summary>
        public string RegistrarPassword
        {
            get
            {
                string RegistrarPassword = "";
                try
                {
                    RegistrarPassword = this.registration.SIPRegistrarPassword;
                }
                catch (Exception e) { logger.error(e); }
                return RegistrarPassword;
            }
        }

        /// <summary>
        /// Returns 0 when the response code cannot be read.
        /// </summary>
        public int RegistrarSIPResponseCode
        {
            get
            {
                int regSIPResponseCode = 0;
                try
                {
                    regSIPResponseCode = this.registration.SIPResponseCode;
                }
                catch (Exception e) { logger.error(e); }
                return regSIPResponseCode;
            }
        }

        public SIPRegistrationReasonCode RegistrarReason
        {
            get
            {
                DVSIPRegistrationReasonCode regReason = DVSIPRegistrationReasonCode.DVSR_UnknownReason;
                try
                {
                    regReason = this.registration.reasonCode;
                }
                catch (Exception e) { logger.error(e); }
                // The conversion sits outside the try block, so a failed read still returns a
                // value: UnknownReason.
                return getSIPRegistrationReasonCode(regReason);
            }

        }

        public bool IsRegistrarReasonSuccess
        {
            get
            {
                return this.RegistrarReason == SIPRegistrationReasonCode.Success;
            }
        }


        /// <summary>
        /// A failed read keeps DV_RegistrationDisabled, so callers see Disabled, and IsRegistered
        /// and IsRegistationEnabled both turn false.
        /// </summary>
        public SIPRegistrationState RegistrarState
        {
            get
            {
                DVSIPRegistrationState regState = DVSIPRegistrationState.DV_RegistrationDisabled;
                try
                {
                    regState = this.registration.State;
                }
                catch (Exception e) { logger.error(e); }
                return getSIPRegistrationState(regState);
            }
            }

        /// <summary>
        /// This getter and the three timing getters below have no try block, so library exceptions
        /// reach the caller.
        /// </summary>
        public bool BypassProxyForRegistration
        {
            // The library stores the flag as a number; any nonzero value reads as true.
            get { return this.registration.bypassProxyForRegistration != 0; }
        }

        public int RegistrationTimeout
        {
            get { return this.registration.RegistrationTimeout; }
        }

        public int FailedRegistrationRetryTimeout
        {
            get { return this.registration.FailedRegistrationRetryTimeout; }
        }

        public int RefreshPeriod
        {
            get { return this.registration.RefreshPeriod; }
        }
    
        /// <summary>
        /// Reads SIPProxyMode up to twice with no try block; any library mode other than NoProxy
        /// and UseConfiguredProxy reads as UseAutomaticProxy.
        /// </summary>
        public SIPProxyMode UseSIPProxy
        {
            get
            {
                if (this.networking.SIPProxyMode == DVSIPProxyMode.DVSPM_NoProxy)
                {
                    return SIPProxyMode.NoProxy;
                }
                else
                {
                    if (this.networking.SIPProxyMode == DVSIPProxyMode.DVSPM_UseConfiguredProxy)
                    {
                        return SIPProxyMode.UseConfiguredProxy;
                    }
                    else
                    {
                        return SIPProxyMode.UseAutomaticProxy;
                    }
                }
            }
        }

        public string SIPProxy
        {
            get
            {
                string sipProxy = "";
                try
                {
                    sipProxy = this.networking.SIPProxy;
                }
                catch (Exception e) { logger.error(e); }
                return sipProxy;
            }
        }

        public string SIPAltProxy
        {
            get
            {
                string sipAltProxy = "";
                try
                {
                    sipAltProxy = this.networking.AlternativeSIPProxy;
                }
                catch (Exception e) { logger.error(e); }
                return sipAltProxy;
            }
        }

        /// <summary>
        /// The proxy the library is using right now, as opposed to the configured SIPProxy and
        /// SIPAltProxy; IsSecuredConnection inspects this string.
        /// </summary>
        public string SIPCurrentProxy
        {
            get
            {
                string sipCurrentProxy = "";
                try
                {
                    sipCurrentProxy = this.networking.currentSipProxy;
                }
                catch (Exception e) { logger.error(e); }
                return sipCurrentProxy;
            }
        }

        public string SIPProxyUser
        {
            get
            {
                string sipProxyUser = "";
                try
                {
                    sipProxyUser = this.networking.SIPProxyUser;
                }
                catch (Exception e) { logger.error(e); }
                return sipProxyUser;
            }
        }

        public string SIPProxyPassword
        {
            get
            {
                string sipProxyPassword = "";
                try
                {
                    sipProxyPassword = this.networking.SIPProxyPassword;
                }
                catch (Exception e) { logger.error(e); }
                return sipProxyPassword;
            }
        }

        /// <summary>
        /// The standard SIP port, returned as text.
        /// </summary>
        public string DefaultPort
        {
            get { return 5060.ToString(); }
        }

        /// <summary>
        /// The standard SIP-over-TLS port, returned as text.
        /// </summary>
        public string DefaultTLSPort
        {
            get { return 5061.ToString(); }
        }

        /// <summary>
        /// Asks the library to register at once. On failure the NetworkingError container decides
        /// the exception: if it is empty a generic Unknown ControllerException is thrown, otherwise
        /// a ValidationException carries its errors.
        /// </summary>
        public void RegisterNow()
        {
            try
            {
                this.registration.RegisterNow();
            }
            catch (Exception e)
            {
                logger.error(e);
                if (NetworkingError.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(NetworkingError);
                }
            }
        }

        public void SetSIPDefaults(string displayName, int? sipPort, SIPTransport? sipTransport, int? maximumSIPRequestSizeForUDP)
        {
            try
            {
                // The transport is converted only when it has a value; a null transport is passed
                // on as a null object, and the other nullable arguments go through unchanged.
                this.networking.SetSIPDefaults(displayName, sipPort, sipTransport!=null ? getDVSIPTransport(sipTransport.Value) : (object)null, maximumSIPRequestSizeForUDP);
            }
            catch (Exception e)
            {
                logger.error(e);
                if (NetworkingError.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(NetworkingError);
                }
            }
            // Outside the try block, so it runs only when the call above returned without
            // throwing.
            OnSIPSettingsChange.fire(this);
        }

        /// <summary>
        /// Same flow as SetSIPDefaults, but it calls SetSIPSettings on the networking object, and
        /// the DisplayName setter relies on it.
        /// </summary>
        public void SetSIPSettings(string displayName, int? sipPort, SIPTransport? sipTransport, int? maximumSIPRequestSizeForUDP)
        {
            try
            {
                this.networking.SetSIPSettings(displayName, sipPort, sipTransport != null ? getDVSIPTransport(sipTransport.Value) : (object)null, maximumSIPRequestSizeForUDP);
            }
            catch (Exception e)
            {
                logger.error(e);
                if (NetworkingError.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(NetworkingError);
                }
            }
            OnSIPSettingsChange.fire(this);
        }

        private void ValidateSIPSettings(string displayName, int? sipPort, SIPTransport? sipTransport, int? maximumSIPRequestSizeForUDP)
        {
            if (!sipPort.IsValidPort())
            {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetSIPSettings", "SIPPort");
            }
            if (!maximumSIPRequestSizeForUDP.IsValidPacketSize())
            {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetSIPSettings", "maximumSIPRequestSizeForUDP");
            }
        }

        public void SetSIPProxy(SIPProxyMode proxyMode, string proxyWithPort, string altProxyWithPort, string user = null, string password = null, bool? savePassword = null)
        {
            try
            {
                // Maps the three application modes to the library's modes; anything other than
                // UseAutomaticProxy or UseConfiguredProxy becomes DVSPM_NoProxy.
                DVSIPProxyMode proxy = ((proxyMode == SIPProxyMode.UseAutomaticProxy) ? DVSIPProxyMode.DVSPM_UseAutomaticProxy : ((proxyMode == SIPProxyMode.UseConfiguredProxy) ? DVSIPProxyMode.DVSPM_UseConfiguredProxy : DVSIPProxyMode.DVSPM_NoProxy));

                // The optional user, password and savePassword stay null unless the caller
                // supplies them.
                this.networking.SetSIPProxy(proxy, proxyWithPort, altProxyWithPort, user, password, savePassword);
            }
            catch (Exception e)
            {
                logger.error(e);
                if (NetworkingError.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(NetworkingError);
                }
            }
            OnSIPSettingsChange.fire(this);
        }

        public void SetSecureSIPSettings(int? secureSIPPort, SipTLSTransportMode? secureSIPTransport, bool? enableBestEffortIncomingTLS, bool? enableBestEffortOutgoingTLS)
        {
            try
            {
                // A null transport mode is passed on as null; a given mode goes through
                // getDVSIPSecureTransport, so None becomes DVSIPST_Disabled.
                this.networking.SetSecureSIPSettings(secureSIPPort, secureSIPTransport!=null ? getDVSIPSecureTransport(secureSIPTransport.Value) : (object)null, enableBestEffortIncomingTLS, enableBestEffortOutgoingTLS);
            }
            catch (Exception e)
            {
                logger.error(e);
                if (NetworkingError.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(NetworkingError);
                }
            }
            OnSIPSettingsChange.fire(this);
        }

        /// <summary>
        /// Same flow as SetSecureSIPSettings, but it calls SetSecureSIPDefaults on the networking
        /// object.
        /// </summary>
        public void SetSecureSIPDefaults(int? secureSIPPort, SipTLSTransportMode? secureSIPTransport, bool? enableBestEffortIncomingTLS, bool? enableBestEffortOutgoingTLS)
        {
            try
            {
                this.networking.SetSecureSIPDefaults(secureSIPPort, secureSIPTransport != null ? getDVSIPSecureTransport(secureSIPTransport.Value) : (object)null, enableBestEffortIncomingTLS, enableBestEffortOutgoingTLS);
            }
            catch (Exception e)
            {
                logger.error(e);
                if (NetworkingError.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(NetworkingError);
                }
            }
            OnSIPSettingsChange.fire(this);
        }

        private void ValidateSIPProxy(bool isUseProxy, string proxyWitnPort, string user, string password)
        {
            if (!user.IsNoSpaceContains())
            {
                throw new ValidationException(ValidationErrorCode.InvalidSyntax, "SetSIPProxy", "SIPProxyUser");
            }

            if (isUseProxy && string.IsNullOrEmpty(proxyWitnPort))
            {
                throw new ValidationException(ValidationErrorCode.InvalidSyntax, "SetSIPProxy", "SIPProxy");
            }
        }

        /// <summary>
        /// The full form that every overload below calls. Failures are translated through
        /// RegistrationError rather than NetworkingError, and OnSIPSettingsChange fires only after
        /// the call succeeds.
        /// </summary>
        public void SetRegistrationOptions(string sipAOR, string sipRegistrarURL, string user, string password, int? registrationTimeout, int? failedRegistrationRetryTimeout, int? refreshPeriod, bool? bypassProxyForRegistration, bool? savePassword, string privateKey, string clientCertificate)
        {
            try
            {
                this.registration.SetSIPRegistration(sipAOR, sipRegistrarURL, user, password, registrationTimeout, failedRegistrationRetryTimeout, refreshPeriod, bypassProxyForRegistration, savePassword, privateKey, clientCertificate);
            }
            catch (Exception e)
            {
                logger.error(e);
                if (RegistrationError.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(RegistrationError);
                }
            }
            OnSIPSettingsChange.fire(this);
        }

        /// <summary>
        /// Passes null for every timing, flag, key and certificate argument.
        /// </summary>
        public void SetRegistrationOptions(string sipAOR, string sipRegistrarUrl, string user, string password)
        {
            SetRegistrationOptions(sipAOR, sipRegistrarUrl, user, password, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Like the four-argument form, but also passes the savePassword flag on.
        /// </summary>
        public void SetRegistrationOptions(string sipAOR, string sipRegistrarUrl, string user, string password, bool? savePassword)
        {
            SetRegistrationOptions(sipAOR, sipRegistrarUrl, user, password, null, null, null, null, savePassword, null, null);
        }

        /// <summary>
        /// The arguments arrive as certificate then key but are passed in the full form's order,
        /// key then certificate; every other argument is null.
        /// </summary>
        public void SetCertificateOptions(string clientCertificate, string privateKey)
        {
            SetRegistrationOptions(null, null, null, null, null, null, null, null, null, privateKey, clientCertificate);
        }

        private void ValidateSIPRegistration(string sipAOR, string sipRegistrarURL, string user, string password, int? registrationTimeout, int? failedRegistrationRetryTimeout, int? refreshPeriod, bool? bypassProxyForRegistration)
        {
            if (!user.IsNoSpaceContains())
            {
                throw new ValidationException(ValidationErrorCode.InvalidSyntax, "SetSIPRegistration", "User");
            }
        }

        /// <summary>
        /// Builds a text report of the registration settings. Some fields come from properties that
        /// swallow their own errors, while others are read directly; if a direct read throws, the
        /// text gathered up to that point is returned.
        /// </summary>
        public string DumpConfiguration()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The header is right-aligned in 24 characters; each label below is right-aligned
                // in 23, so "IsEnabled" (9 characters) gets 14 leading spaces before ": ".
                sb.AppendLine(string.Format("{0,24}", "[ SIP Registration ]"));
                sb.AppendLine(string.Format("{0,23}: {1}", "IsEnabled", IsRegistationEnabled));
                sb.AppendLine(string.Format("{0,23}: {1}", "AOR", this.registration.SIPAddressOfRecord));
                sb.AppendLine(string.Format("{0,23}: {1}", "Display Name", DisplayName));
                sb.AppendLine(string.Format("{0,23}: {1}", "Registrar URL", this.registration.SIPRegistrarURL));
                sb.AppendLine(string.Format("{0,23}: {1}", "Username", this.registration.SIPRegistrarUser));
                sb.AppendLine(string.Format("{0,23}: {1}", "Refresh Period", this.registration.RefreshPeriod));
                sb.AppendLine(string.Format("{0,23}: {1}", "Registration Timeout", this.registration.RegistrationTimeout));
                sb.AppendLine(string.Format("{0,23}: {1}", "Retry Timeout", this.registration.FailedRegistrationRetryTimeout));
                sb.AppendLine(string.Format("{0,23}: {1}", "Bypass Proxy", BypassProxyForRegistration));
                // State and reason code are printed as raw library enum values, not mapped through
                // the helpers below.
                sb.AppendLine(string.Format("{0,23}: {1}", "State", this.registration.State));
                sb.AppendLine(string.Format("{0,23}: {1}", "Reason Code", this.registration.reasonCode));
                sb.AppendLine(string.Format("{0,23}: {1}", "SIP Response Code", this.registration.SIPResponseCode));
               
            }
            catch (Exception e) { logger.error(e); }
            return sb.ToString();
        }

        #region Static Utils Methods

        /// <summary>
        /// Unrecognised library states fall back to Disabled, the same value a failed read
        /// produces, so the two cases look alike to callers.
        /// </summary>
        internal static SIPRegistrationState getSIPRegistrationState(DVSIPRegistrationState state)
        {
            switch (state)
            {
                case DVSIPRegistrationState.DV_RegistrationDisabled:
                    return SIPRegistrationState.Disabled;
                case DVSIPRegistrationState.DV_NotRegistered:
                    return SIPRegistrationState.NotRegistered;
                case DVSIPRegistrationState.DV_Registering:
                    return SIPRegistrationState.Registering;
                case DVSIPRegistrationState.DV_Registered:
                    return SIPRegistrationState.Registered;
                default:
                    return SIPRegistrationState.Disabled;
            }
        }

        /// <summary>
        /// Each library transport maps to the same-named application transport; unrecognised codes
        /// become None.
        /// </summary>
        public static SIPTransport getSIPTransport(DVSIPTransport transport)
        {
            switch (transport)
            {
                case DVSIPTransport.DVSIPT_Both:
                    return SIPTransport.Both;
                case DVSIPTransport.DVSIPT_TCP:
                    return SIPTransport.TCP;
                case DVSIPTransport.DVSIPT_UDP:
                    return SIPTransport.UDP;
                case DVSIPTransport.DVSIPT_None:
                    return SIPTransport.None;
                default:
                    return SIPTransport.None;
            }
        }

        /// <summary>
        /// Inverse of getSIPTransport, so for the four named values a round trip returns the
        /// starting value.
        /// </summary>
        public static DVSIPTransport getDVSIPTransport(SIPTransport transport)
        {
            switch (transport)
            {
                case SIPTransport.Both:
                    return DVSIPTransport.DVSIPT_Both;
                case SIPTransport.TCP:
                    return DVSIPTransport.DVSIPT_TCP;
                case SIPTransport.UDP:
                    return DVSIPTransport.DVSIPT_UDP;
                case SIPTransport.None:
                    return DVSIPTransport.DVSIPT_None;
                default:
                    return DVSIPTransport.DVSIPT_None;
            }
        }

        /// <summary>
        /// Maps each library reason code one to one, with unrecognised codes becoming
        /// UnknownReason.
        /// </summary>
        internal static SIPRegistrationReasonCode getSIPRegistrationReasonCode(DVSIPRegistrationReasonCode code)
        {
            switch (code)
            {
                case DVSIPRegistrationReasonCode.DVSR_Success:
                    return SIPRegistrationReasonCode.Success;
                case DVSIPRegistrationReasonCode.DVSR_Timeout:
                    return SIPRegistrationReasonCode.Timeout;
                case DVSIPRegistrationReasonCode.DVSR_IntervalBrief:
                    return SIPRegistrationReasonCode.IntervalBrief;
                case DVSIPRegistrationReasonCode.DVSR_AuthenticationFailed:
                    return SIPRegistrationReasonCode.AuthenticationFailed;
                case DVSIPRegistrationReasonCode.DVSR_Forbidden:
                    return SIPRegistrationReasonCode.Forbidden;
                case DVSIPRegistrationReasonCode.DVSR_InvalidAOR:
                    return SIPRegistrationReasonCode.InvalidAOR;
                case DVSIPRegistrationReasonCode.DVSR_InvalidRequest:
                    return SIPRegistrationReasonCode.InvalidRequest;
                case DVSIPRegistrationReasonCode.DVSR_ServerError:
                    return SIPRegistrationReasonCode.ServerError;
                case DVSIPRegistrationReasonCode.DVSR_ShortExpireTimeResponse:
                    return SIPRegistrationReasonCode.ShortExpireTimeResponse;
                case DVSIPRegistrationReasonCode.DVSR_InvalidServerResponse:
                    return SIPRegistrationReasonCode.InvalidServerResponse;
                case DVSIPRegistrationReasonCode.DVSR_AORNotDefined:
                    return SIPRegistrationReasonCode.AORNotDefined;
                case DVSIPRegistrationReasonCode.DVSR_NetworkDown:
                    return SIPRegistrationReasonCode.NetworkDown;
                case DVSIPRegistrationReasonCode.DVSR_FirewallTraversalDown:
                    return SIPRegistrationReasonCode.FirewallTraversalDown;
                // The DNS lookup failure is the one code that gets a different name on the
                // application side.
                case DVSIPRegistrationReasonCode.DVSR_DnsLookupFailure:
                    return SIPRegistrationReasonCode.HostnameNotFound;
                case DVSIPRegistrationReasonCode.DVSR_UnknownReason:
                    return SIPRegistrationReasonCode.UnknownReason;
                case DVSIPRegistrationReasonCode.DVSR_UnsupportedURIScheme:
                    return SIPRegistrationReasonCode.UnsupportedURIScheme;
                case DVSIPRegistrationReasonCode.DVSR_SecureConnectionIsNotAllowed:
                    return SIPRegistrationReasonCode.SecureConnectionIsNotAllowed;
                case DVSIPRegistrationReasonCode.DVSR_ProxyConnectionIsNotSecure:
                    return SIPRegistrationReasonCode.ProxyConnectionIsNotSecure;
                case DVSIPRegistrationReasonCode.DVSR_SecureConnectionDisabled:
                    return SIPRegistrationReasonCode.SecureConnectionDisabled;
                case DVSIPRegistrationReasonCode.DVSR_InvalidTransportType:
                    return SIPRegistrationReasonCode.InvalidTransportType;
                case DVSIPRegistrationReasonCode.DVSR_ServiceUnavailable:
                    return SIPRegistrationReasonCode.ServiceUnavailable;
                case DVSIPRegistrationReasonCode.DVSR_NetworkReset:
                    return SIPRegistrationReasonCode.NetworkReset;
                case DVSIPRegistrationReasonCode.DVSR_Authenticating:
                    return SIPRegistrationReasonCode.Authenticating;
                default:
                    return SIPRegistrationReasonCode.UnknownReason;
            }
        }

        /// <summary>
        /// Only TLSv10 and SSLv23 keep a secure transport; None and any other mode map to
        /// DVSIPST_Disabled.
        /// </summary>
        public static DVSIPSecureTransport getDVSIPSecureTransport(SipTLSTransportMode code)
        {
            switch (code)
            {
                case SipTLSTransportMode.TLSv10:
                    return DVSIPSecureTransport.DVSIPST_TLSv10;
                case SipTLSTransportMode.SSLv23:
                    return DVSIPSecureTransport.DVSIPST_SSLv23;
                default:
                    return DVSIPSecureTransport.DVSIPST_Disabled;
            }
        }

        /// <summary>
        /// Inverse of the above: DVSIPST_Disabled and any unrecognised code read as None, so None
        /// to Disabled to None completes a round trip.
        /// </summary>
        public static SipTLSTransportMode getTLSTransportMode(DVSIPSecureTransport code)
        {
            switch(code)
            {
                case DVSIPSecureTransport.DVSIPST_TLSv10:
                    return SipTLSTransportMode.TLSv10;
                case DVSIPSecureTransport.DVSIPST_SSLv23:
                    return SipTLSTransportMode.SSLv23;
                default:
                    return SipTLSTransportMode.None;
            }
        }
        #endregion
    }
}
