namespace Shared.Model
{
    /// <summary>
    /// Enum that listens of service reasons for certificate retrieval state changes.
    /// </summary>
    public enum CertificateRetrievalReasonCode
    {
        /// <summary>
        ///   Enum value to notify that the service state is changed to Ok.
        /// </summary>
        Ok,
        /// <summary>
        ///  Enum value to notify that the service saw an error with credentials provided for authentication.
        /// </summary>
        AuthenticationFailed,
        /// <summary>
        ///  Enum value to notify that the service has failed to establish a connection with Controller or Active Directory.
        /// </summary>
        Failed
    }

    /// <summary>
    /// Enum that represents the certificate retrieval service state
    /// </summary>
    public enum CertificateRetrievalState
    {
        /// <summary>
        ///  Enum to notify that the service is disabled.
        /// </summary>
        Disabled,
        /// <summary>
        ///  Enum to notify that the service has not obtained any certifcate.
        /// </summary>
        NotObtained,
        /// <summary>
        ///  Enum to notify that the service is in the obtaining state.
        /// </summary>
        Obtaining,
        /// <summary>
        ///  Enum to notify that the service has successfully obtained a certificate.
        /// </summary>
        Obtained

    }

    /// <summary>
    ///   Enum that represents the state of the Obrotro session.
    /// </summary>
    public enum ObrotroSessionState
    {
        /// <summary>
        ///   Enum to represent that the state is successful.
        /// </summary>
        Success,
        /// <summary>
        ///   Enum to represent that the state is that the query session information failed.
        /// </summary>
        QuerySessionInformationFailed,
        /// <summary>
        ///   Enum to represent that the state is that Obrotro session is not found.
        /// </summary>
        ObrotroSessionNotFound,
        /// <summary>
        ///   Enum to represent that the state is that the enumeration of the session has failed.
        /// </summary>
        EnumerateSessionsFailed,
        /// <summary>
        ///   Enum to represent that the state is that the Obrotro Wf API is not found.
        /// </summary>
        WfApiNotFound
    }

    /// <summary>
    ///   Enum that represents the device availability.
    /// </summary>
    public enum DeviceAvailability
    {
        /// <summary>
        ///   Enum to represent that the device is available.
        /// </summary>
        DeviceAvailable,
        /// <summary>
        ///   Enum to represent that the device is not availabel and there are no free devices anymore.
        /// </summary>
        FreeDeviceAbsent,
        /// <summary>
        ///   Enum to represent that the device is not availabel but there are other free devices available for usage.
        /// </summary>
        DevicesAbsent
    }

    /// <summary>
    ///   Enum that represents the engine mode.
    /// </summary>
    public enum EngineMode
    {
        /// <summary>
        ///   Enum to represent the mode that will be automatically set by the Client and Rmep.
        /// </summary>
        Default,
        /// <summary>
        ///   Enum to represent the mode where only Local connection will be allowed.
        /// </summary>
        FullLocalModeOnly,
        /// <summary>
        ///   Enum to represent the mode where Remote and local connections are allowed, where Local connection will be the default.
        /// </summary>
        AutomaticRemoteMode,
        /// <summary>
        ///   Enum to represent the mode where the only local connection is allowed, where the Desktop Sharing and advanced calling features will not be supported if Remote client is absent.
        /// </summary>
        ConstrainedLocalModeOnly
    }

    /// <summary>
    ///   Enum that represents the Firewall state.
    /// </summary>
    public enum FirewallState
    {
        /// <summary>
        ///   Enum to represent if Firewall is Disabled.
        /// </summary>
        Disabled,
        /// <summary>
        ///   Enum to represent if the action has been Successful.
        /// </summary>
        Success,
        /// <summary>
        ///   Enum to represent if the action has failed.
        /// </summary>
        Failed
    }

    /// <summary>
    ///   Enum that represents the Firewall Traversal Reason code.
    /// </summary>
    public enum FirewallTraversalReasonCode
    {
        /// <summary>
        ///   Enum to represent that the Firewall Traversal is successful.
        /// </summary>
        Success,
        /// <summary>
        ///   Enum to represent that the Firewall Traversal has lost TCP Connection.
        /// </summary>
        TCPConnectionLost,
        /// <summary>
        ///   Enum to represent that the Firewall Traversal has failed to connect TCP.
        /// </summary>
        TCPConnectFailed,
        /// <summary>
        ///   Enum to represent that the Firewall Traversal has failed to bind TCP.
        /// </summary>
        TCPBindFailed,
        /// <summary>
        ///   Enum to represent that the keep alive response hasn't come.
        /// </summary>
        KeepAliveMissing,
        /// <summary>
        ///   Enum to represent that the authentication is missing with the auth data.
        /// </summary>
        AuthDataMissing,
        /// <summary>
        ///   Enum to represent that the authentication response has been rejected.
        /// </summary>
        AuthReject,
        /// <summary>
        ///   Enum to represent that the authentication response is unexpected.
        /// </summary>
        UnexpectedAuthResp,
        /// <summary>
        ///   Enum to represent that the auth response of invalid proxy is received.
        /// </summary>
        UnexpectedAuthRespProxy,
        /// <summary>
        ///   Enum to represent that Traversal Firewall Silent Auth Key Method requested for Proxy Authentication
        /// </summary>
        ProxyAuthRequested,
        /// <summary>
        ///   Enum to represent that Firewall Traversal is not connected.
        /// </summary>
        NotConnected,
        /// <summary>
        ///   Enum to represent that Firewall Traversal over HTTPS has been failed.
        /// </summary>
        HTTPSFailed,
        /// <summary>
        ///   Enum to represent that Firewall Traversal server rejected the proxy connection.
        /// </summary>
        HTTPProxyConnectFailed,
        /// <summary>
        ///   Enum to represent that Firewall traversal proxy auth data is missing.
        /// </summary>
        HTTPProxyAuthDataMissing,
        /// <summary>
        ///   Enum to represent that Firewall traversal proxy service is unavailable.
        /// </summary>
        HTTPProxyServiceUnavailable,
        /// <summary>
        ///   Enum to represent that Firewall traversal proxy request is invalid.
        /// </summary>
        HTTPProxyBadRequest,
        /// <summary>
        ///   Enum to represent that Firewall traversal proxy method is not allowed.
        /// </summary>
        HTTPProxyMethodNotAllowed,
        /// <summary>
        ///   Enum to represent that Firewall Traversal settings are updated.
        /// </summary>
        ConfigUpdated,
        /// <summary>
        ///   Enum to represent that Firewall Traversal is disabled by signaling server.
        /// </summary>
        DisabledBySignalingServer,
        /// <summary>
        ///   Enum to represent that SIP port selected for Firewall Traversal is in use.
        /// </summary>
        SIPPortUnavailable,
        /// <summary>
        ///   Enum to represent that invalid Firewall Traversal service server address.
        /// </summary>
        BadServerAddress,
        /// <summary>
        ///   Enum to represent the reason code that the Firewall Traversal operation is being deferred because the underlying network state is currently down.
        /// </summary>
        NetworkDown,
        /// <summary>
        ///   Enum to represent the reason code that Firewall Traversal requires dependent Microsoft Lync RTC Library x86/x64 to function properly.
        /// </summary>
        MissingFirewallTraversalLibrary,
        /// <summary>
        ///   Enum to represent that the reason code that the Firewall traversal has been reset.
        /// </summary>
        NetworkReset,
        /// <summary>
        /// Enum to represent that the reason code that the Firewall Detection is complete.
        /// </summary>
        FirewallDetectionComplete
    }

    /// <summary>
    ///   Enum that represents the Firewall Traversal Signaling mode.
    /// </summary>
    public enum FirewallTraversalSignalingMode
    {
        /// <summary>
        ///   Enum to represent the Traversal endpoints capable of querying the best use of signaling scheme.
        /// </summary>
        Auto,
        /// <summary>
        ///   Enum to represent the TCP Binding request mode of signaling protocol.
        /// </summary>
        TCP,
        /// <summary>
        ///   Enum to represent the Encapsulate Signaling payloads in user-defined scheme protocols such as HTTPS protocol.
        /// </summary>
        Tunneled,
        /// <summary>
        ///   Enum to represent the User Datagram Protocol.
        /// </summary>
        UDP
    }


    /// <summary>
    /// Enum that represents the Firewall Traversal state.
    /// </summary>
    public enum FirewallTraversalState
    {
        /// <summary>
        ///   Enum to represent that there is no firewall.
        /// </summary>
        NoFirewall,
        /// <summary>
        ///   Enum to represent that Firewall Traversal is not connectedd.
        /// </summary>
        NotConnected,
        /// <summary>
        ///   Enum to represent that the Firewall Traversal is connecting.
        /// </summary>
        Connecting,
        /// <summary>
        ///   Enum to represent that the Firewall Traversal is connected.
        /// </summary>
        Connected,
        /// <summary>
        ///   Enum to represent that the Firewall Traversal is disconnecting.
        /// </summary>
        Disconnecting
    }

    /// <summary>
    /// Enum that represents the Firewall Type.
    /// </summary>
    public enum FirewallType
    {
        /// <summary>
        ///   Enum to represent that the UDP is blocked.
        /// </summary>
        UDPBlocked,
        /// <summary>
        ///   Enum to represent that the Open internet service is used.
        /// </summary>
        OpenInternet,
        /// <summary>
        ///   Enum to represent that the Symmetric UDP firewall service is used.
        /// </summary>
        SymmetricUdpFirewall,
        /// <summary>
        ///   Enum to represent that the Full cone NAT is used.
        /// </summary>
        FullConeNat,
        /// <summary>
        ///   Enum to represent that the Symmetric firewall is used.
        /// </summary>
        SymmetricNat,
        /// <summary>
        ///   Enum to represent that the Restricted NAT service is used.
        /// </summary>
        RestrictedNat,
        /// <summary>
        ///   Enum to represent that the Port restricted NAT service is used.
        /// </summary>
        PortRestrictedNat,
        /// <summary>
        ///   Enum to represent that the Firewall type is unknown.
        /// </summary>
        Unknown
    }

    /// <summary>
    ///   Enum that represents the HTTP Proxy mode.
    /// </summary>
    public enum HTTPProxyMode
    {
        /// <summary>
        ///   Enum to represent the mode of Proxy server address.
        /// </summary>
        Address,
        /// <summary>
        ///   Enum to represent the Autodetect mode of Proxy server.
        /// </summary>
        AutoDetect,
        /// <summary>
        ///   Enum to represent the mode of Proxy server not in use.
        /// </summary>
        None,
        /// <summary>
        ///   Enum to represent the mode of Proxy server as specified in Script.
        /// </summary>
        Script
    }

    /// <summary>
    ///   Enum that represents the LDAP_AuthType.
    /// </summary>
    public enum LDAP_AuthType
    {
        /// <summary>
        ///   Enum to represent the Basic authentication type.
        /// </summary>
        Basic,
        /// <summary>
        ///   Enum to represent the None authentication type.
        /// </summary>
        None
    }

    /// <summary>
    ///   Enum that represents the LDAP Directory Type.
    /// </summary>
    public enum LDAP_DirectoryType
    {
        /// <summary>
        ///   Enum to represent the H.350 identity server as ILS Directory.
        /// </summary>
        H350EndpointDirectory,
        /// <summary>
        ///   Enum to represent the H.350 Enterprise directory server.
        /// </summary>
        H350UserDirectory
    }

    /// <summary>
    ///   Enum that represents the LDAP_RefreshInterval.
    /// </summary>
    public enum LDAP_RefreshInterval
    {
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever is never.
        /// </summary>
        Never = 0,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has one minute of interval.
        /// </summary>
        Minute1 = 1,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has five minutes of interval.
        /// </summary>
        Minute5 = 5,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has  ten minutes of interval.
        /// </summary>
        Minute10 = 10,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has twenty minutes of interval.
        /// </summary>
        Minute20 = 20,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has thirty minutes of interval.
        /// </summary>
        Minute30 = 30,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has one hour of interval.
        /// </summary>
        Hour1 = 60,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has two hours of interval.
        /// </summary>
        Hour2 = 120,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has three hours of interval.
        /// </summary>
        Hour3 = 180,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has six hours of interval.
        /// </summary>
        Hour6 = 360,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has twelve hours of interval.
        /// </summary>
        Hour12 = 720,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has one day of interval.
        /// </summary>
        Day = 1440,
        /// <summary>
        ///   Enum to represent that the refresh of downloaded Endpoint data from H.350 Identity Sever has seven days of interval.
        /// </summary>
        Weak = 10080
    }

    /// <summary>
    ///   Enum that represents the LDAP status.
    /// </summary>
    public enum LDAP_Status
    {
        /// <summary>
        ///   Enum to represent that the LDAP status is Disabled.
        /// </summary>
        Disabled,
        /// <summary>
        ///   Enum to represent that the LDAP status is success.
        /// </summary>
        Success,
        /// <summary>
        ///   Enum to represent that the LDAP status is itn progress.
        /// </summary>
        InProgress,
        /// <summary>
        ///   Enum to represent that the LDAP status is failed to connect to Server.
        /// </summary>
        CannotConnectToServer,
        /// <summary>
        ///   Enum to represent that the LDAP status contains invalid credentials.
        /// </summary>
        InvalidCredentials,
        /// <summary>
        ///   Enum to represent that the LDAP status has failed with timeout.
        /// </summary>
        Timeout,
        /// <summary>
        ///   Enum to represent that the LDAP status has failed with some unknown error.
        /// </summary>
        UnknownError
    }

    /// <summary>
    ///   Enum that represents the Media encryption.
    /// </summary>
    public enum MediaEncryption
    {
        /// <summary>
        ///   Enum to represent that the Media encryption is required.
        /// </summary>
        Required,
        /// <summary>
        ///   Enum to represent that the Media encryption is best effort.
        /// </summary>
        BestEffort,
        /// <summary>
        ///   Enum to represent that the Media encryption is not offered.
        /// </summary>
        NotOffered,
        /// <summary>
        ///   Enum to represent that the Media encryption is default, its value is BestEffort.
        /// </summary>
        Default = MediaEncryption.BestEffort
    }

    /// <summary>
    /// Enum that represents the Networking Reason codes.
    /// </summary>
    public enum NetworkingReasonCode
    {
        /// <summary>
        /// Enum to represent that the Networking is success.
        /// </summary>
        Success,
        /// <summary>
        /// Enum to represent that the Networking initialization is pending.
        /// </summary>
        InitializationPending,
        /// <summary>
        /// Enum to represent that the Networking is reset.
        /// </summary>
        Reset,
        /// <summary>
        /// Enum to represent that the Networking has failed to load setting.
        /// </summary>
        LoadSettingsFailed,
        /// <summary>
        /// Enum to represent that the Networking reason code is that there are no network connections for Active Error.
        /// </summary>
        NoNetworkConnections,
        /// <summary>
        /// Enum to represent that the Networking reason code where the preferred Network interface or Hot Spot  virtual network interface is not available for Active Error.
        /// </summary>
        PreferredInterfaceNotAvailable,
        /// <summary>
        /// Enum to represent that the Networking reason code where the SIP port is not available for Active Error.
        /// </summary>
        SIPPortNotAvailable,
        /// <summary>
        /// Enum to represent that the Networking reason code where the Secure SIP port is not available for Active Error.
        /// </summary>
        SecureSIPPortNotAvailable,
        /// <summary>
        /// Enum to represent that the Networking reason code is there is SIP initialize error.
        /// </summary>
        SIPInitializeError,
        /// <summary>
        /// Enum to represent that the Networking reason code is that the RTP ports are not available for Active Error.
        /// </summary>
        RTPPortsNotAvailable,
        /// <summary>
        /// Enum to represent that the Networking reason code is that there is RTP initialize error.
        /// </summary>
        RTPInitializeError,
        /// <summary>
        /// Enum to represent that the Networking reason code where the RMEP version is mismatch.
        /// </summary>
        RmepVersionMismatch,
        /// <summary>
        /// Enum to represent that the Networking reason code where the connection is diconnected to RMEP.
        /// </summary>
        RmepDisconnected,
        /// <summary>
        /// Enum to represent that the Networking reason code where the anther session has connected with RMEP when other session is in progress.
        /// </summary>
        RmepMoreThanOneSession,
        /// <summary>
        /// Enum to represent that the Networking reason code where the File transfer host configured is not found.
        /// </summary>
        MEHostNotFound
    }

    /// <summary>
    /// Enum that represents the network state.
    /// By combining current info, this module tries to estimate the state of the network interface
    /// </summary>
    public enum NetworkingState
    {
        /// <summary>
        /// Enum to represent that the network is active.
        /// A network interface card is available for use, and the protocol associated with the network adapter is bound
        /// to the physical network.
        /// </summary>
        NetworkActive,
        /// <summary>
        /// Enum to represent that the network is down.
        /// A network interface card is not available for use. This indicates that the network adapter is selected as
        /// the preferred network adapter, but the adapter determined to be down.
        /// When in this state, the application should assume that the MediaManager interfaces are not usable. Calling
        /// the MediaManager methods in this state return an error code.
        /// This state is an estimation based on the current communication problems after it is considered to be active.
        /// </summary>
        NetworkDown
    }

    /// <summary>
    /// Enum for the allowed reason codes for new calls.
    /// </summary>
    public enum NewCallAllowedReasonCode
    {
        /// <summary>
        /// Enum to notify that the Firewall Traversal is not connected.
        /// </summary>
        FirewallTraversalNotConnected,
        /// <summary>
        /// Enum to notify that the network is down.
        /// </summary>
        NetworkDown,
        /// <summary>
        /// Enum to notify that the SIP is not registered.
        /// </summary>
        SIPRegistration_NotRegistered,
        /// <summary>
        /// Enum to notify that the Secure Connection is not allowed.
        /// </summary>
        SecureConnectionIsNotAllowed,
        /// <summary>
        ///  Enum to notify that we already have a call going.
        /// </summary>
        AlreadyInCall,
        /// <summary>
        ///  Enum to notify that SIP and Firewall Traversal are configured to use conflicting ports
        /// </summary>
        SipFirewallConflict,
        /// <summary>
        ///  Enum to notify that the call is successfully allowed.
        /// </summary>
        Success

    }

    /// <summary>
    ///   Enum to reason codes of the New Conference allowed
    /// </summary>
    public enum NewConferenceAllowedReasonCode
    {
        /// <summary>
        ///   New conference is allowed.
        /// </summary>
        Success,
        /// <summary>
        ///   Sip registration is in disabled or not registered state.
        /// </summary>
        SipNotRegistered,
        /// <summary>
        ///   Firewall Traversal is in disabled or not connected state.
        /// </summary>
        FirewallTraversalNotConnected,
        /// <summary>
        ///   Obtaining of conference service data is pending.
        /// </summary>
        ConferenceServiceDataPending,
        /// <summary>
        ///   Obtaining of conference provisioning data is in general error state.
        /// </summary>
        ObtainingConferenceProvisioningDataFailed,
        /// <summary>
        ///   Obtaining of system status data is in general error state.
        /// </summary>
        ObtainingSystemStatusDataFailed,
        /// <summary>
        ///  Network state is network down.
        /// </summary>
        NetworkDown,
        /// <summary>
        ///  Unknown
        /// </summary>
        Unknown
    }

    /// <summary>
    /// Enum that represents the Notifications.
    /// </summary>
    public enum NotificationSubject
    {
        /// <summary>
        ///  Enum to represent that notification of networking subsytem.
        /// </summary>
        Network,
        /// <summary>
        ///  Enum to represent that notification of Firewall subsystem.
        /// </summary>
        Firewall,
        /// <summary>
        ///  IEnum to represent that notification of Terminal client configurations, etc.
        /// </summary>
        TerminalClient,
        /// <summary>
        ///  Enum to represent that notification of video/audio device subsystem.
        /// </summary>
        Device,
        /// <summary>
        ///  Enum to represent that notification of SIP registration subsystem.
        /// </summary>
        SIPRegistration,
    }

    /// <summary>
    /// Enum that represents the Notification type.
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        ///   Enum to represent that notification type is an error.
        /// </summary>
        Error,
        /// <summary>
        ///   Enum to represent that notification type is a warning.
        /// </summary>
        Warning,
        /// <summary>
        ///   Enum to represent that notification type is an Information.
        /// </summary>
        Information,
        /// <summary>
        ///   Enum to represent that notification type is a permanent warning.
        /// </summary>
        PermanentWarning,
        /// <summary>
        ///   Enum to represent that no notification type is set.
        /// </summary>
        None
    }

    /// <summary>
    /// Enum that represents the SIP Registration Reason code.
    /// </summary>
    public enum SIPRegistrationReasonCode
    {
        /// <summary>
        ///   Enum to represent that the SIP is registered successfully.
        /// </summary>
        Success,
        /// <summary>
        ///   Enum to represent that the SIP Registration has timed out.
        /// </summary>
        Timeout,
        /// <summary>
        ///   Enum to represent that the SIP Registration request contain intereval that is too brief.
        /// </summary>
        IntervalBrief,
        /// <summary>
        ///   Enum to represent that the SIP Registration is failed to authenticate.
        /// </summary>
        AuthenticationFailed,
        /// <summary>
        ///   Enum to represent that the SIP Registration status code is forbidden.
        /// </summary>
        Forbidden,
        /// <summary>
        ///   Enum to represent that the SIP Registration request has invalid Address of Record.
        /// </summary>
        InvalidAOR,
        /// <summary>
        ///   Enum to represent that the SIP Registration request has invalid request.
        /// </summary>
        InvalidRequest,
        /// <summary>
        ///   Enum to represent that the SIP Registration request has Server error.
        /// </summary>
        ServerError,
        /// <summary>
        ///   Enum to represent that the SIP Registration request has short expire time response.
        /// </summary>
        ShortExpireTimeResponse,
        /// <summary>
        ///   Enum to represent that the SIP Registration request has invalid server response.
        /// </summary>
        InvalidServerResponse,
        /// <summary>
        ///   Enum to represent that the SIP Address of Record is not defined.
        /// </summary>
        AORNotDefined,
        /// <summary>
        ///   Enum to represent the reason code where the SIP Registration isn't allowed because the underlying network state is currently down.
        /// </summary>
        NetworkDown,
        /// <summary>
        ///   Enum to represent the reason code where the SIP Registration isn't allowed because the underlying Firewall Traversalstate is currently down.
        /// </summary>
        FirewallTraversalDown,
        /// <summary>
        ///   Enum to represent that the SIP Registration hostname is not found.
        /// </summary>
        HostnameNotFound,
        /// <summary>
        /// Enum to represent that the dialed SIP RegistrationURI scheme is not supported and is rejected.
        /// </summary>
        UnsupportedURIScheme,
        /// <summary>
        /// Enum to represent that the connection is rejected for secure SIP as it is not allowed.
        /// </summary>
        SecureConnectionIsNotAllowed,
        /// <summary>
        /// Enum to represent that the registration is rejected as Proxy connection is not secure.
        /// </summary>
        ProxyConnectionIsNotSecure,
        /// <summary>
        /// Enum to represent that the registration is rejected as Secure Connection is disabled.
        /// </summary>
        SecureConnectionDisabled,
        /// <summary>
        /// Enum to represent that the reason of Registration failure is unknown.
        /// </summary>
        UnknownReason,
        /// <summary>
        /// Enum to represent that the registration of client is failed because an unexpected transport Type is configured for Proxy.
        /// </summary>
        InvalidTransportType,
        /// <summary>
        /// Enum to represent that the registration of client is failed since Proxy service is unavailable.
        /// </summary>
        ServiceUnavailable,
        /// <summary>
        ///   Enum to represent the reason code that the SIP Registration has been reset.
        /// </summary>
        NetworkReset,
        /// <summary>
        /// Enum to represent that the registration of client is still authenticating.
        /// </summary>
        Authenticating,
        /// <summary>
        ///   Enum to represent that the client was signed in automatically.
        /// </summary>
        AutomaticLogOn,
        /// <summary>
        ///   Enum to represent that the user signed out.
        /// </summary>
        UserLogOff,
        /// <summary>
        ///   Enum to represent that a sign-out was detected.
        /// </summary>
        LogOutDetected
    }

    /// <summary>
    ///   Enum that represents the SIP Registration state.
    /// </summary>
    public enum SIPRegistrationState
    {
        /// <summary>
        ///   Enum to represent that the SIP Registration state is Disabled.
        /// </summary>
        Disabled,
        /// <summary>
        ///   Enum to represent that the SIP Registration state is NotRegistered.
        /// </summary>
        NotRegistered,
        /// <summary>
        ///   Enum to represent that the SIP Registration state is Registering.
        /// </summary>
        Registering,
        /// <summary>
        ///   Enum to represent that the SIP Registration state is Registered.
        /// </summary>
        Registered
    }

    /// <summary>
    /// Enum to represent SIPTransport types TCP, UDP and Both.
    /// </summary>
    public enum SIPTransport
    {
        /// <summary>
        /// Enum to represent Transmission Control Protocol.  This type is stream-oriented, Virtual Circuit, 
        /// connection-oriented, byte stream, reliable transportation.
        /// </summary>
        TCP,
        /// <summary>
        /// Enum to represent User Datagram Protocol.  This type is message-based, Datagram, connectionless, 
        /// best effort transportation.
        /// </summary>
        UDP,
        /// <summary>
        /// Enum to represent the use of both User Datagram Protocol and Transmission Control Protocol.
        /// </summary>
        Both,
        /// <summary>
        /// Enum to represent no SIP transport
        /// </summary>
        None
    }

    /// <summary>
    /// enum for the SipTLSTransportModes
    /// </summary>
    public enum SipTLSTransportMode
    {
        /// <summary>
        /// Disables the SIP Tls Transport Mode
        /// </summary>
        None,
        /// <summary>
        /// Tls V1.0 Mode
        /// </summary>
        TLSv10,
        /// <summary>
        /// Selects any Ssl/Tls Mode
        /// </summary>
        SSLv23
    }

    /// <summary>
    /// The members have implicit values 0, 1 and 2. CON is 0, so an unset field of this type reads
    /// as CON.
    /// </summary>
    public enum WindowsSystemSessionType
    {
        /// <summary>
        /// Members keep their names as spelled. Reordering them changes the numeric value each one
        /// carries.
        /// </summary>
        CON,
        RDP,
        ICA
    }
}
