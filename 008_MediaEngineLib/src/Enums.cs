/*
 * Integer codes for the media engine's COM interfaces: call, conference, registration and device
 * states, reason codes for their outcomes, setting choices, bit masks and HRESULT values. Many
 * enums list members out of numeric order, so only the assigned numbers matter and any comparison
 * or range test must go by value. Several enums reuse a member name with a different number, or
 * reuse a prefix, so a value must not be cast from one enum to another.
 */
namespace MediaEngineLib
{
    /// <summary>
    /// Digits 0 through 9 carry their own face value, so a character c from '0' to '9' converts as
    /// (DTMFDigit)(c - '0'): '7' gives 7, DTMF_SEVEN. Asterisk, pound and A to D follow as 10 to
    /// 15, so all sixteen fit in four bits.
    /// </summary>
    public enum DTMFDigit
    {
        DTMF_A = 12,
        DTMF_ASTERISK = 10,
        DTMF_B = 13,
        DTMF_C = 14,
        DTMF_D = 15,
        DTMF_EIGHT = 8,
        DTMF_FIVE = 5,
        DTMF_FOUR = 4,
        DTMF_NINE = 9,
        DTMF_ONE = 1,
        DTMF_POUND = 11,
        DTMF_SEVEN = 7,
        DTMF_SIX = 6,
        DTMF_THREE = 3,
        DTMF_TWO = 2,
        DTMF_ZERO = 0
    }

    /// <summary>
    /// Values are distinct bits with None as zero, so actions combine with |; there is no Flags
    /// attribute, so DVAPA_Hold | DVAPA_Mute, which is 9, prints as "9" from ToString rather than
    /// as names.
    /// </summary>
    public enum DVAllowedParticipantAction
    {
        DVAPA_Hangup = 4,
        DVAPA_Hold = 1,
        DVAPA_Mute = 8,
        DVAPA_None = 0,
        DVAPA_Resume = 2,
        DVAPA_Unmute = 0x10
    }

    /// <summary>
    /// Codes run 0 through 12 without gaps. Names shared with DVCallReasonCode carry other numbers,
    /// e.g. CallToSelfRefused is 6 here and 7 there.
    /// </summary>
    public enum DVCSTAReasonCode
    {
        DVARC_CallToSelfRefused = 6,
        DVARC_DNSLookupFailed = 7,
        DVARC_InviteFailed = 4,
        DVARC_InviteRejected = 2,
        DVARC_InviteTimeout = 3,
        DVARC_NoConnection = 5,
        DVARC_StillActive = 1,
        DVARC_Success = 0,
        DVARC_Unknown = 9,
        DVARC_WrongSessionState = 8,
        DVARC_BadMethod = 10,
        DVARC_ServerUnavailable = 11,
        DVARC_TrunkBusy = 12
    }

    /// <summary>
    /// Missed, Inbound, Outbound and Unsynchronized are separate bits and Any is zero, so
    /// HasFlag(DVCLF_Any) is true for every value and Missed | Inbound is 3.
    /// </summary>
    public enum DVCallLogFilter
    {
        DVCLF_Any = 0,
        DVCLF_Inbound = 2,
        DVCLF_Missed = 1,
        DVCLF_Outbound = 4,
        DVCLF_Unsynchronized = 8
    }

    /// <summary>
    /// Each sort key has its ascending order on an even value and its descending order on the next
    /// odd one: start date is 0 and 1, display name 2 and 3.
    /// </summary>
    public enum DVCallLogSortOrder
    {
        DVCLSO_DisplayNameAscending = 2,
        DVCLSO_DisplayNameDescending = 3,
        DVCLSO_StartDateAscending = 0,
        DVCLSO_StartDateDescending = 1
    }

    /// <summary>
    /// DVCM_INVALID is 0, so default(DVCallMode) is that member; the other modes take 1 to 6.
    /// </summary>
    public enum DVCallMode
    {
        DVCM_ACTIVE = 2,
        DVCM_ACTIVE_NO_MEDIA = 5,
        DVCM_IDLE = 1,
        DVCM_INVALID = 0,
        DVCM_LOCAL_HOLD = 3,
        DVCM_LOOPBACK = 6,
        DVCM_REMOTE_HOLD = 4
    }

    /// <summary>
    /// Codes cover 0 through 25 (0x19) with no gap and DVCRC_Unknown as the highest; hex and
    /// decimal literals are mixed, so 20, DVCRC_SetupFailed, sits between 0x13 and 0x15.
    /// </summary>
    public enum DVCallReasonCode
    {
        DVCRC_AudioDeviceFailed = 0x11,
        DVCRC_BandwidthManagementRestricted = 0x18,
        DVCRC_CallToSelfRefused = 7,
        DVCRC_DNSLookupFailed = 8,
        DVCRC_HardwareEncoderLost = 0x16,
        DVCRC_ICEProbingFailed = 0x17,
        DVCRC_InsufficientBandwidth = 6,
        DVCRC_InvalidTransportType = 0x15,
        DVCRC_InviteFailed = 4,
        DVCRC_InviteRejected = 2,
        DVCRC_InviteTimeout = 3,
        DVCRC_NoConnection = 5,
        DVCRC_NoMediaFlow = 0x10,
        DVCRC_ProxyIsNotSecure = 0x12,
        DVCRC_SecureConnectionDisabled = 0x13,
        DVCRC_SetupFailed = 20,
        DVCRC_StillActive = 1,
        DVCRC_Success = 0,
        DVCRC_TransferBusy = 12,
        DVCRC_TransferHoldFailed = 14,
        DVCRC_TransferNoAnswer = 13,
        DVCRC_TransferReferDeclined = 11,
        DVCRC_TransferReferFailed = 10,
        DVCRC_TransferReferTimeout = 9,
        DVCRC_TransferResumeFailed = 15,
        DVCRC_Unknown = 0x19
    }

    /// <summary>
    /// States 0 through 15 are all assigned; DVCS_NUM_STATES is 16 and DVCS_CANCELING takes 17, so
    /// a check such as state &lt; DVCS_NUM_STATES excludes DVCS_CANCELING.
    /// </summary>
    public enum DVCallState
    {
        DVCS_CALL_INVITING = 3,
        DVCS_CALL_PREPARING = 2,
        DVCS_CALL_RINGING = 4,
        DVCS_ESTABLISHED = 8,
        DVCS_FINISHED = 15,
        DVCS_IDLE = 1,
        DVCS_INVALID = 0,
        DVCS_MODE_OFFERING = 10,
        DVCS_MODE_PREPARING = 9,
        DVCS_MODE_REPLYING = 11,
        DVCS_NUM_STATES = 0x10,
        DVCS_RECV_ACCEPTING = 7,
        DVCS_RECV_PREPARING = 6,
        DVCS_RECV_RINGING = 5,
        DVCS_TRANSFER_ACCEPTED = 14,
        DVCS_TRANSFER_IN_PROGRESS = 12,
        DVCS_TRANSFER_OFFERED = 13,
        DVCS_CANCELING = 17
    }

    /// <summary>
    /// Numbering differs from DVCallLogFilter: DVCT_Missed is 2, which read as a DVCallLogFilter is
    /// DVCLF_Inbound, so map call types to filter bits by name rather than by cast.
    /// </summary>
    public enum DVCallType
    {
        DVCT_Inbound = 0,
        DVCT_Missed = 2,
        DVCT_Outbound = 1
    }

    public enum DVCertificateRetrievalReasonCode
    {
        DVCR_AuthenticationFailed = 2,
        DVCR_NetworkReset = 7,
        DVCR_ServerError = 4,
        DVCR_ServiceUnavailable = 6,
        DVCR_StsURINotDefined = 3,
        DVCR_Success = 0,
        DVCR_Timeout = 1,
        DVCR_UnknownReason = 5,
        DVCR_CertificateRevoked = 8,
        DVCR_StsAuthPolicyNotSupported = 9,
        DVCR_AdalEndUserConsentFailed = 10
    }

    /// <summary>
    /// States ascend Disabled, NotObtained, Obtaining, Obtained from 0 to 3. The DVCR_ prefix is
    /// shared with DVCertificateRetrievalReasonCode, whose codes run 0 to 10 and where 0 is
    /// DVCR_Success.
    /// </summary>
    public enum DVCertificateRetrievalState
    {
        DVCR_Disabled = 0,
        DVCR_Obtained = 3,
        DVCR_Obtaining = 2,
        DVCR_NotObtained = 1
    }

    /// <summary>
    /// Codes fall in contiguous bands: 0 for success, 1 to 21, 200 to 221, 400 to 413 and 500 to
    /// 547. Hex literals hide this, e.g. 0xc9 is 201 and 0x19d is 413, so range tests should use
    /// these decimal bounds.
    /// </summary>
    public enum DVConferenceConnectionReasonCode
    {
        DVCCRC_ActiveMediaDeletionForbidden = 0xdb,
        DVCCRC_AnonymousUsersNotAllowed = 200,
        DVCCRC_ConferenceDoesntExist = 0xd9,
        DVCCRC_ConferenceExistsAlready = 0xc9,
        DVCCRC_EntitySettingsTooLarge = 0xca,
        DVCCRC_Err = 1,
        DVCCRC_Err_AddUserFailed = 3,
        DVCCRC_Err_CallAnswerFailed = 0x12,
        DVCCRC_Err_CallLocalHoldFailedDuringDualTransfer = 6,
        DVCCRC_Err_ConferenceInfoSubscriptionFailed = 4,
        DVCCRC_Err_ConnectingToConferenceFailed = 20,
        DVCCRC_Err_CreatingCSTASessionForCallFailed = 0x11,
        DVCCRC_Err_GetCSTAFeaturesFailed = 13,
        DVCCRC_Err_HWNotInitOrFailedDuringMakingConferenceCall = 9,
        DVCCRC_Err_IncomingInviteAcceptFailed = 2,
        DVCCRC_Err_IncomingInviteCanceled = 11,
        DVCCRC_Err_MakeConnectionFailed = 14,
        DVCCRC_Err_MonitorStartFailed = 15,
        DVCCRC_Err_MonitorStopFailed = 0x10,
        DVCCRC_Err_ObtainingConferenceProvisioningDataFailed = 7,
        DVCCRC_Err_OutgoingCallFailed = 5,
        DVCCRC_Err_ParticipantInvitationFailedDuringDualTransfer = 8,
        DVCCRC_Err_SystemRequestFailed = 12,
        DVCCRC_Err_Unauthorized = 10,
        DVCCRC_Err_UnexpectedResponse = 0x13,
        DVCCRC_FederatedUsersNotAllowed = 0xcb,
        DVCCRC_ForceDisconnect = 0x15,
        DVCCRC_Forbidden = 0xcc,
        DVCCRC_InvalidAdmissionPolicy = 0xcd,
        DVCCRC_InvalidCallId = 0x19b,
        DVCCRC_InvalidCalledDeviceId = 0x19c,
        DVCCRC_InvalidCallingDeviceId = 0x19d,
        DVCCRC_InvalidConferenceId = 0xcf,
        DVCCRC_InvalidDeviceId = 0x197,
        DVCCRC_InvalidDeviceState = 0x198,
        DVCCRC_InvalidEncryptionKeyUsed = 0xce,
        DVCCRC_InvalidExpiryTime = 0xd0,
        DVCCRC_InvalidMonitorCrossRefId = 410,
        DVCCRC_InvalidPasscode = 0xd1,
        DVCCRC_InvalidRole = 210,
        DVCCRC_InvalidUserEntity = 0xd3,
        DVCCRC_InvalidVersion = 0xda,
        DVCCRC_MaxConferencesExceeded = 0xd6,
        DVCCRC_MaxMeetingSizeExceeded = 0xd4,
        DVCCRC_McuTypeNotAvailable = 0xd5,
        DVCCRC_NotificationDataTooLarge = 0xd7,
        DVCCRC_OrganizerRoamingDataTooLarge = 0xd8,
        DVCCRC_OtherFailure = 220,
        DVCCRC_PrivilegeViolationSpecifiedDevice = 0x199,
        DVCCRC_PstnBridgeNotEnabled = 0xdd,
        DVCCRC_ServiceNotSupported = 0x196,
        DVCCRC_Success = 0,
        DVCCRC_SystemStatusIsDisabled = 400,
        DVCCRC_SystemStatusIsInitializing = 0x192,
        DVCCRC_SystemStatusIsMessagesLost = 0x193,
        DVCCRC_SystemStatusIsOverloadImminent = 0x194,
        DVCCRC_SystemStatusIsOverloadReached = 0x195,
        DVCCRC_SystemStatusIsPartiallyDisabled = 0x191,
        DVCCRC_ExistingParticipant = 500,
        DVCCRC_ContentNegotiationFailed = 501,
        DVCCRC_AddressNotFound = 502,
        DVCCRC_AddressIncomplete = 503,
        DVCCRC_Filtered = 504,
        DVCCRC_AddressNotAllowed = 505,
        DVCCRC_Unavailable = 506,
        DVCCRC_Unacceptable = 507,
        DVCCRC_Unresolvable = 508,
        DVCCRC_Timeout = 509,
        DVCCRC_RedirectionFailed = 510,
        DVCCRC_ForwardingFailed = 511,
        DVCCRC_PartialFailure = 512,
        DVCCRC_ConferenceCallCapacityExceeded = 513,
        DVCCRC_ResourcesUnavailable = 514,
        DVCCRC_CallPartyNotFound = 515,
        DVCCRC_CallPartyExists = 516,
        DVCCRC_MissingPrimaryCallLeg = 517,
        DVCCRC_InvalidInput = 518,
        DVCCRC_PeerInterworkingError = 519,
        DVCCRC_NotImplementedYet = 520,
        DVCCRC_WrongState = 521,
        DVCCRC_DestinationNotObtainable = 522,
        DVCCRC_InvalidAddress = 523,
        DVCCRC_IncompatibleAddress = 524,
        DVCCRC_PeerResponseTimeout = 525,
        DVCCRC_PeerResponseTransportFailure = 526,
        DVCCRC_WrongParameter = 527,
        DVCCRC_InvalidCallControlUri = 528,
        DVCCRC_Canceled = 529,
        DVCCRC_AlreadyInvited = 530,
        DVCCRC_UserBlocked = 531,
        DVCCRC_BadUrl = 532,
        DVCCRC_InvitationTimedOut = 533,
        DVCCRC_InconsistentConferenceState = 534,
        DVCCRC_InconsistentParticipantState = 535,
        DVCCRC_FocusIdentityNotKnown = 536,
        DVCCRC_TooBusy = 537,
        DVCCRC_OutOfMemory = 538,
        DVCCRC_InternalMediaInitializationError = 539,
        DVCCRC_UserMediaInitializationError = 540,
        DVCCRC_InternalMediaTerminationError = 541,
        DVCCRC_NotSupportedByFocus = 542,
        DVCCRC_InvalidContentType = 543,
        DVCCRC_RequestHandledByAnotherCallControl = 544,
        DVCCRC_AddressMaxTrunkNumReached = 545,
        DVCCRC_InvalidCallHandlerMode = 546,
        DVCCRC_LocalWirelessLost = 547
    }

    /// <summary>
    /// Values 0 through 7 are states; DVCCS_NumStates is 8, one past DVCCS_Finished.
    /// </summary>
    public enum DVConferenceConnectionState
    {
        DVCCS_AcceptPending = 3,
        DVCCS_Accepting = 4,
        DVCCS_Active = 6,
        DVCCS_Connecting = 5,
        DVCCS_Finished = 7,
        DVCCS_InitializationPending = 1,
        DVCCS_Initializing = 2,
        DVCCS_Invalid = 0,
        DVCCS_NumStates = 8
    }

    public enum DVConferenceServiceType
    {
        DVCST_CSTA = 0,
        DVCST_Lync = 1
    }

    /// <summary>
    /// Values 0 through 6 are contiguous with DVDT_Unknown at 0, so a default-initialised field
    /// reads as Unknown.
    /// </summary>
    public enum DVDeviceType
    {
        DVDT_AudioCapture = 2,
        DVDT_AudioRender = 3,
        DVDT_Composite = 6,
        DVDT_HumanInterface = 5,
        DVDT_RingingDevice = 4,
        DVDT_Unknown = 0,
        DVDT_VideoCapture = 1
    }

    /// <summary>
    /// Each command pair owns a two-bit field: focus bits 0-1 (2, 3), zoom bits 2-3 (8, 12), tilt
    /// bits 4-5 (0x20, 0x30), pan bits 6-7 (0x80, 0xc0). The pairs share no bits; DVFECC_PANLEFT |
    /// DVFECC_TILTUP is 0xb0.
    /// </summary>
    public enum DVFECCCommand
    {
        DVFECC_FOCUSIN = 3,
        DVFECC_FOCUSOUT = 2,
        DVFECC_PANLEFT = 0x80,
        DVFECC_PANRIGHT = 0xc0,
        DVFECC_TILTDOWN = 0x20,
        DVFECC_TILTUP = 0x30,
        DVFECC_ZOOMIN = 12,
        DVFECC_ZOOMOUT = 8
    }

    public enum DVFECCVideoMode
    {
        DVFECC_VIDEOMODE_DRSI = 3,
        DVFECC_VIDEOMODE_MV = 0,
        DVFECC_VIDEOMODE_NRSI = 2
    }

    /// <summary>
    /// Codes 0 through 23 (0x17) are contiguous; DV_NetworkReset at 0x62 (98) and
    /// DV_FirewallDetectionComplete at 0x63 (99) sit apart, so a range check up to 23 leaves them
    /// out.
    /// </summary>
    public enum DVFirewallTraversalReasonCode
    {
        DV_AuthDataMissing = 5,
        DV_AuthReject = 6,
        DV_BadServerAddress = 20,
        DV_ConfigUpdated = 0x11,
        DV_DisabledBySignalingServer = 0x12,
        DV_FirewallDetectionComplete = 0x63,
        DV_HTTPProxyAuthDataMissing = 13,
        DV_HTTPProxyBadRequest = 15,
        DV_HTTPProxyConnectFailed = 12,
        DV_HTTPProxyMethodNotAllowed = 0x10,
        DV_HTTPProxyServiceUnavailable = 14,
        DV_HTTPSFailed = 11,
        DV_KeepAliveMissing = 4,
        DV_MissingFirewallTraversalLibrary = 0x16,
        DV_NetworkDown = 0x15,
        DV_NetworkReset = 0x62,
        DV_NotConnected = 10,
        DV_ProxyAuthRequested = 9,
        DV_SIPPortUnavailable = 0x13,
        DV_STUNFailed = 0x17,
        DV_Success = 0,
        DV_TCPBindFailed = 3,
        DV_TCPConnectFailed = 2,
        DV_TCPConnectionLost = 1,
        DV_UnexpectedAuthResp = 7,
        DV_UnexpectedAuthRespProxy = 8
    }

    /// <summary>
    /// DVFTS_Tunneled is 0, so default(DVFirewallTraversalSignalingMode) is Tunneled, not Auto,
    /// which is 3.
    /// </summary>
    public enum DVFirewallTraversalSignalingMode
    {
        DVFTS_Auto = 3,
        DVFTS_TCP = 2,
        DVFTS_Tunneled = 0,
        DVFTS_UDP = 1
    }

    /// <summary>
    /// States ascend NoFirewall, NotConnected, Connecting, Connected, Disconnecting from 0 to 4.
    /// </summary>
    public enum DVFirewallTraversalState
    {
        DV_ConnectedToFirewallTraversalServer = 3,
        DV_ConnectingToFirewallTraversalServer = 2,
        DV_DisconnectingFromFirewallTraversalServer = 4,
        DV_NoFirewall = 0,
        DV_NotConnectedToFirewallTraversalServer = 1
    }

    /// <summary>
    /// Values 0 through 7 are all used with DV_UDPBlocked at 0, so default(DVFirewallType) is
    /// DV_UDPBlocked and not DV_Unknown, which is 7.
    /// </summary>
    public enum DVFirewallType
    {
        DV_FullConeNat = 3,
        DV_OpenInternet = 1,
        DV_PortRestrictedNat = 6,
        DV_RestrictedNat = 5,
        DV_SymmetricNat = 4,
        DV_SymmetricUdpFirewall = 2,
        DV_Unknown = 7,
        DV_UDPBlocked = 0
    }

    public enum DVHTTPProxyMode
    {
        DV_Address = 2,
        DV_AutoDetect = 1,
        DV_None = 0,
        DV_Script = 3
    }

    /// <summary>
    /// This enum and DVICallLogHRESULT hold the same two values, and -2147220991 also appears in
    /// DVICallHRESULT, DVICallsHRESULT and others under other names, so a raw code means something
    /// only together with the enum it is read through. Compare by casting a member to int, e.g.
    /// against COMException.ErrorCode.
    /// </summary>
    public enum DVIAddressBookHRESULT
    {
        DVIABHR_Deleted = -2147220991,
        DVIABHR_Terminated = -2147155969
    }

    public enum DVICallHRESULT
    {
        DVICHR_ActiveCallExists = -2147220990,
        DVICHR_CallToSelfRefused = -2147220987,
        DVICHR_NetworkingFailed = -2147220989,
        DVICHR_ResourcesError = -2147220988,
        DVICHR_WrongCallState = -2147220991
    }

    public enum DVICallLogHRESULT
    {
        DVICLHR_Deleted = -2147220991,
        DVICLHR_Terminated = -2147155969
    }

    /// <summary>
    /// Each code equals -2147220992 plus the same-named DVNewCallAllowedReasonCode value:
    /// NetworkDown is 1 there and -2147220991 here, SIPRegistration_NotRegistered 3 there and
    /// -2147220989 here.
    /// </summary>
    public enum DVICallsHRESULT
    {
        DVICSHR_FirewallTraversalNotConnected = -2147220990,
        DVICSHR_NetworkDown = -2147220991,
        DVICSHR_SecureConnectionIsNotAllowed = -2147220988,
        DVICSHR_SIPRegistration_NotRegistered = -2147220989
    }

    public enum DVILDAPSettingsHRESULT
    {
        DVILDAPSHR_LDAPDisabled = -2147220991
    }

    public enum DVILicensingHRESULT
    {
        DVILHR_ACTIVATION_FAILURE = -2147220990,
        DVILHR_DEACTIVATION_FAILURE = -2147220987,
        DVILHR_INVALID_STATUS = -2147220986,
        DVILHR_TRANSIENT_ACTIVATION_FAILURE = -2147220991,
        DVILHR_TRANSIENT_TRIAL_START_FAILURE = -2147220989,
        DVILHR_TRIAL_NOT_AVAILABLE = -2147220988
    }

    /// <summary>
    /// Codes step down by one from -2147220991 to -2147220983, then
    /// DVIMEHR_FullLocalModeIsNotAllowed jumps to -2147220976.
    /// </summary>
    public enum DVIMediaEngineHRESULT
    {
        DVIMEHR_AlreadyInitialized = -2147220991,
        DVIMEHR_AnotherProcessIsUsingTheSameProfile = -2147220990,
        DVIMEHR_CannotCreateProfileFolder = -2147220988,
        DVIMEHR_CannotCreateTempFolder = -2147220989,
        DVIMEHR_CannotValidateLicense = -2147220986,
        DVIMEHR_FallbackModeIsNotAllowed = -2147220983,
        DVIMEHR_FullLocalModeIsNotAllowed = -2147220976,
        DVIMEHR_LackOfDiskSpace = -2147220987,
        DVIMEHR_LocalModeIsNotAllowed = -2147220984,
        DVIMEHR_RemoteModeIsNotAllowed = -2147220985
    }

    /// <summary>
    /// Values ascend HighClipping, High, Normal, Low with Idle at 0, so a larger number does not
    /// mean a louder input; state &gt; DVIL_Normal matches only DVIL_Low.
    /// </summary>
    public enum DVInputLoudnessState
    {
        DVIL_High = 2,
        DVIL_HighClipping = 1,
        DVIL_Idle = 0,
        DVIL_Low = 4,
        DVIL_Normal = 3
    }

    public enum DVLdapAuthenticationType
    {
        DVLdap_Auth_Basic = 1,
        DVLdap_Auth_None = 0
    }

    public enum DVLdapDirectoryType
    {
        DVLdap_H350EndpointDirectory = 1,
        DVLdap_H350UserDirectory = 0
    }

    /// <summary>
    /// Disabled 0 and Success 1 come first, InProgress is 2, and 3 to 6 are CannotConnectToServer,
    /// InvalidCredentials, Timeout and UnknownError, so status &gt;= DVLDAP_CannotConnectToServer
    /// covers those four.
    /// </summary>
    public enum DVLdapStatus
    {
        DVLDAP_CannotConnectToServer = 3,
        DVLDAP_Disabled = 0,
        DVLDAP_InProgress = 2,
        DVLDAP_InvalidCredentials = 4,
        DVLDAP_Success = 1,
        DVLDAP_Timeout = 5,
        DVLDAP_UnknownError = 6
    }

    /// <summary>
    /// Values ascend Fatal 0, Critical, Error, Warn, Notice, Info, Debug, Trace 7, so a threshold
    /// test such as level &lt;= DVLL_Warn selects Fatal through Warn; DebugLoggingClass.Log takes
    /// one of these.
    /// </summary>
    public enum DVLogLevel
    {
        DVLL_Critical = 1,
        DVLL_Debug = 6,
        DVLL_Error = 2,
        DVLL_Fatal = 0,
        DVLL_Info = 5,
        DVLL_Notice = 4,
        DVLL_Trace = 7,
        DVLL_Warn = 3
    }

    /// <summary>
    /// Seven separate bits from 1 to 0x40; DVMEP_MAX_VALUE, 0x7f, is their OR and DVMEP_INVALID is
    /// 0, so a policy is a combination such as ENABLE_SRTP_OFFERS | ENABLE_SRTP_ANSWERS, which is
    /// 3.
    /// </summary>
    public enum DVMediaEncryptionPolicy
    {
        DVMEP_ENABLE_SRTP_ANSWERS = 2,
        DVMEP_ENABLE_SRTP_OFFERS = 1,
        DVMEP_ENABLE_SRTP_OFFERS_IN_200_RESPONSES = 0x40,
        DVMEP_INVALID = 0,
        DVMEP_MAX_VALUE = 0x7f,
        DVMEP_REJECT_NON_SRTP_OFFERS = 4,
        DVMEP_RETRY_WITHOUT_SRTP = 8,
        DVMEP_SRTP_WITHOUT_TLS = 0x10,
        DVMEP_USE_MS_BEST_EFFORT_SRTP = 0x20
    }

    /// <summary>
    /// Six mode bits from 1 to 0x20 OR to DVMM_ANYMODE, 0x3f, while DVMM_OFFERTOSEND, 0x40, lies
    /// outside it, so mode &amp; DVMM_ANYMODE drops that bit. DVMM_SENDRECV is its own bit 4, not
    /// RECVONLY | SENDONLY, which is 3 and has no name.
    /// </summary>
    public enum DVMediaMode
    {
        DVMM_ANYMODE = 0x3f,
        DVMM_INACTIVE = 0x20,
        DVMM_INVALID = 0,
        DVMM_LOCALLOOPBACK = 8,
        DVMM_OFFERTOSEND = 0x40,
        DVMM_RECVONLY = 1,
        DVMM_REMOTELOOPBACK = 0x10,
        DVMM_SENDONLY = 2,
        DVMM_SENDRECV = 4
    }

    /// <summary>
    /// Reason codes run 0 through 14 without gaps, with DVN_Success at 0.
    /// </summary>
    public enum DVNetworkingReasonCode
    {
        DVN_InitializationPending = 3,
        DVN_LoadSettingsFailed = 2,
        DVN_MEHostNotFound = 14,
        DVN_NoNetworkConnections = 4,
        DVN_PreferredInterfaceNotAvailable = 5,
        DVN_Reset = 1,
        DVN_RmepDisconnected = 12,
        DVN_RmepMoreThanOneSession = 13,
        DVN_RmepVersionMismatch = 11,
        DVN_RTPInitializeError = 10,
        DVN_RTPPortsNotAvailable = 9,
        DVN_SecureSIPPortNotAvailable = 7,
        DVN_SIPInitializeError = 8,
        DVN_SIPPortNotAvailable = 6,
        DVN_Success = 0
    }

    public enum DVNetworkingState
    {
        NetworkActive = 0,
        NetworkDown = 1
    }

    public enum DVNewCallAllowedReasonCode
    {
        DVNCA_FirewallTraversalNotConnected = 2,
        DVNCA_NetworkDown = 1,
        DVNCA_SecureConnectionIsNotAllowed = 4,
        DVNCA_SIPRegistration_NotRegistered = 3,
        DVNCA_Success = 0
    }

    /// <summary>
    /// Codes 0 through 14 are contiguous; names also found in DVConferenceConnectionReasonCode
    /// carry other numbers there, e.g. SystemStatusIsDisabled is 8 here and 400 there.
    /// </summary>
    public enum DVNewConferenceAllowedReasonCode
    {
        DVNCARC_ConferenceServiceDataPending = 3,
        DVNCARC_CSTASessionDisabled = 6,
        DVNCARC_Err = 7,
        DVNCARC_Err_UnexpectedResponse = 14,
        DVNCARC_FirewallTraversalNotConnected = 2,
        DVNCARC_NetworkDown = 5,
        DVNCARC_ObtainingConferenceProvisioningDataFailed = 4,
        DVNCARC_SIPNotRegistered = 1,
        DVNCARC_Success = 0,
        DVNCARC_SystemStatusIsDisabled = 8,
        DVNCARC_SystemStatusIsInitializing = 10,
        DVNCARC_SystemStatusIsMessagesLost = 11,
        DVNCARC_SystemStatusIsOverloadImminent = 12,
        DVNCARC_SystemStatusIsOverloadReached = 13,
        DVNCARC_SystemStatusIsPartiallyDisabled = 9
    }

    /// <summary>
    /// DVNDPP_LeaveUnassigned is 0 and so the default; PrioritizeLast is 1 and PrioritizeFirst 2.
    /// </summary>
    public enum DVNewDevicePriorityPolicy
    {
        DVNDPP_LeaveUnassigned = 0,
        DVNDPP_PrioritizeFirst = 2,
        DVNDPP_PrioritizeLast = 1
    }

    /// <summary>
    /// AudioOnly 1 and VideoOnly 2 OR to AudioVideo 3, while NonAV takes the separate bit 4 and
    /// Undefined is 0.
    /// </summary>
    public enum DVParticipantMediaMode
    {
        DVPMM_AudioOnly = 1,
        DVPMM_AudioVideo = 3,
        DVPMM_NonAV = 4,
        DVPMM_Undefined = 0,
        DVPMM_VideoOnly = 2
    }

    public enum DVParticipantMediaState
    {
        DVPMS_Active = 1,
        DVPMS_Inactive = 0,
        DVPMS_Muted = 3,
        DVPMS_OnHold = 2,
        DVPMS_RecvOnly = 5,
        DVPMS_SendOnly = 6,
        DVPMS_Undefined = 7,
        DVPMS_VideoPaused = 4
    }

    /// <summary>
    /// Two pairs share a value: DVPRC_Err and DVPRC_Generic are both 1, DVPRC_Err_Declined and
    /// DVPRC_UserDeclined both 12, so each pair compares equal and ToString may return either name.
    /// Bands are 0, 1 to 13, 200 to 213 without 205, and 400 to 407.
    /// </summary>
    public enum DVParticipantReasonCode
    {
        DVPRC_AlreadyGranted = 0xd1,
        DVPRC_ConferenceDoesntExist = 200,
        DVPRC_ConferenceFull = 0xd0,
        DVPRC_EndpointDoesntExist = 0xd3,
        DVPRC_Err = 1,
        DVPRC_Err_CallDualTransferFailed = 11,
        DVPRC_Err_CallLocalHoldFailedDuringTransfer = 4,
        DVPRC_Err_CallTransferFailed = 10,
        DVPRC_Err_Declined = 12,
        DVPRC_Err_ForceDisconnect = 13,
        DVPRC_Err_HangupParticipantFailed = 6,
        DVPRC_Err_HoldParticipantFailed = 7,
        DVPRC_Err_MuteParticipantFailed = 9,
        DVPRC_Err_ParticipantInvitationFailed = 2,
        DVPRC_Err_ResumeParticipantFailed = 8,
        DVPRC_Err_Unauthorized = 5,
        DVPRC_Err_UnexpectedResponse = 3,
        DVPRC_Generic = 1,
        DVPRC_IllegalConferenceState = 210,
        DVPRC_InvalidCalledDeviceId = 0x196,
        DVPRC_InvalidCallId = 0x195,
        DVPRC_InvalidCallingDeviceId = 0x197,
        /// <summary>
        /// The 400 band is numbered differently from DVConferenceConnectionReasonCode:
        /// DVPRC_InvalidDeviceId is 0x191 (401) here, while DVCCRC_InvalidDeviceId is 0x197 (407).
        /// </summary>
        DVPRC_InvalidDeviceId = 0x191,
        DVPRC_InvalidDeviceState = 0x192,
        DVPRC_InvalidMonitorCrossRefId = 0x194,
        DVPRC_MediaExistsAlready = 0xd4,
        DVPRC_OtherFailure = 0xcf,
        DVPRC_Pending = 0xd5,
        DVPRC_PrivilegeViolationSpecifiedDevice = 403,
        DVPRC_ServiceNotSupported = 400,
        DVPRC_Success = 0,
        DVPRC_UserBusy = 0xcb,
        DVPRC_UserDeclined = 12,
        DVPRC_UserDoesntExist = 0xca,
        DVPRC_UserExistsAlready = 0xc9,
        DVPRC_UserNotAnswered = 0xcc,
        DVPRC_UserUnknown = 0xce
    }

    public enum DVParticipantsMediaState
    {
        DVPSMS_Active = 1,
        DVPSMS_AllMuted = 2,
        DVPSMS_AllMutedButSelf = 3,
        DVPSMS_Inactive = 0
    }

    /// <summary>
    /// States ascend Pending, Connecting, Connected, Disconnecting, Disconnected from 0 to 4; the
    /// DVPS_ prefix is shared with DVPresentationState, where DVPS_INACTIVE is also 0.
    /// </summary>
    public enum DVParticipantState
    {
        DVPS_Connected = 2,
        DVPS_Connecting = 1,
        DVPS_Disconnected = 4,
        DVPS_Disconnecting = 3,
        DVPS_Pending = 0
    }

    public enum DVPresentationReasonCode
    {
        DVPR_ActivePresentationExists = 1,
        DVPR_ReinviteFailed = 4,
        DVPR_ReinviteTimedOut = 5,
        DVPR_Success = 0,
        DVPR_Timeout = 6,
        DVPR_TokenRequestFailed = 3,
        DVPR_TokenRequestRejected = 2
    }

    public enum DVPresentationState
    {
        DVPS_ACTIVE = 3,
        DVPS_INACTIVE = 0,
        DVPS_STARTING = 2,
        DVPS_STOPPING = 1
    }

    public enum DVPresentationType
    {
        DVPT_AREA_CAPTURE = 3,
        DVPT_MONITOR_CAPTURE = 1,
        DVPT_UNKNOWN = 0,
        DVPT_WINDOW_CAPTURE = 2
    }

    /// <summary>
    /// DVRM_ is also the prefix of DVVideoRenderingMode and the values overlap, e.g. 1 is
    /// DVRM_PSEUDO_REMOTE here and DVRM_PreferVMR9 there; only the enum type tells them apart.
    /// </summary>
    public enum DVRemoteMode
    {
        DVRM_OBROTRO_XENAPP = 3,
        DVRM_OBROTRO_XENDESKTOP = 2,
        DVRM_HPRGS = 4,
        DVRM_NONE = 0,
        DVRM_PSEUDO_REMOTE = 1
    }

    /// <summary>
    /// Shares the DVCM_ prefix with DVCallMode, whose 0 and 1 are DVCM_INVALID and DVCM_IDLE, so a
    /// DVCM_ name must be read with its enum type.
    /// </summary>
    public enum DVSIPCompatibilityMode
    {
        DVCM_LyncServer = 1,
        DVCM_Standard = 0
    }

    public enum DVSIPProxyMode
    {
        DVSPM_NoProxy = 0,
        DVSPM_UseAutomaticProxy = 2,
        DVSPM_UseConfiguredProxy = 1
    }

    /// <summary>
    /// Reason codes run 0 through 22 (0x16) without gaps, with DVSR_Success at 0.
    /// </summary>
    public enum DVSIPRegistrationReasonCode
    {
        DVSR_AORNotDefined = 10,
        DVSR_Authenticating = 0x16,
        DVSR_AuthenticationFailed = 3,
        DVSR_DnsLookupFailure = 14,
        DVSR_FirewallTraversalDown = 12,
        DVSR_Forbidden = 4,
        DVSR_IntervalBrief = 2,
        DVSR_InvalidAOR = 5,
        DVSR_InvalidRequest = 6,
        DVSR_InvalidServerResponse = 9,
        DVSR_InvalidTransportType = 0x13,
        DVSR_NetworkDown = 11,
        DVSR_NetworkReset = 0x15,
        DVSR_ProxyConnectionIsNotSecure = 0x11,
        DVSR_SecureConnectionDisabled = 0x12,
        DVSR_SecureConnectionIsNotAllowed = 0x10,
        DVSR_ServerError = 7,
        DVSR_ServiceUnavailable = 20,
        DVSR_ShortExpireTimeResponse = 8,
        DVSR_Success = 0,
        DVSR_Timeout = 1,
        DVSR_UnknownReason = 13,
        DVSR_UnsupportedURIScheme = 15
    }

    /// <summary>
    /// States ascend RegistrationDisabled, NotRegistered, Registering, Registered from 0 to 3.
    /// </summary>
    public enum DVSIPRegistrationState
    {
        DV_NotRegistered = 1,
        DV_Registered = 3,
        DV_Registering = 2,
        DV_RegistrationDisabled = 0
    }

    public enum DVSIPSecureTransport
    {
        DVSIPST_Disabled = 0,
        DVSIPST_SSLv23 = 2,
        DVSIPST_TLSv10 = 1
    }

    /// <summary>
    /// DVSIPT_Both is 0 rather than TCP | UDP; that combination is 3, which is DVSIPT_None, so the
    /// members are single choices and must not be ORed.
    /// </summary>
    public enum DVSIPTransport
    {
        DVSIPT_Both = 0,
        DVSIPT_None = 3,
        DVSIPT_TCP = 1,
        DVSIPT_UDP = 2
    }

    /// <summary>
    /// Codes 0 through 12 are contiguous and DVVE_NUM_KNOWN_TYPES is 13, one past DVVE_NullPointer,
    /// so an array of that length has a slot for each code.
    /// </summary>
    public enum DVValidationErrorCode
    {
        DVVE_AlreadyExists = 11,
        DVVE_EmptyString = 0,
        DVVE_EnumerationOutOfRange = 7,
        DVVE_IntegerNegative = 4,
        DVVE_IntegerNonPositive = 5,
        DVVE_IntegerOutOfRange = 6,
        DVVE_InvalidArgumentType = 8,
        DVVE_InvalidCharacter = 3,
        DVVE_InvalidSyntax = 2,
        DVVE_InvalidValue = 9,
        DVVE_MissingArgument = 10,
        DVVE_NullPointer = 12,
        DVVE_NUM_KNOWN_TYPES = 13,
        DVVE_StringTooLong = 1
    }

    /// <summary>
    /// Values run 0 to 2 with DVRM_PreferVMR7 at 0, so default(DVVideoRenderingMode) is that
    /// member.
    /// </summary>
    public enum DVVideoRenderingMode
    {
        DVRM_PreferEVR = 2,
        DVRM_PreferVMR7 = 0,
        DVRM_PreferVMR9 = 1
    }
}
