namespace Shared.Model.Common
{
    /// <summary>
    ///   Sort modes of the address book.
    /// </summary>
    public enum AddressBookSortMode
    {
        /// <summary>
        ///   Sort by SIP address.
        /// </summary>
        Sip,
        /// <summary>
        ///   Sort by name.
        /// </summary>
        Name,
        /// <summary>
        ///   Sort by company.
        /// </summary>
        Company,
        /// <summary>
        ///   Sort by email.
        /// </summary>
        Email,
        /// <summary>
        ///   Sort by phone number.
        /// </summary>
        Phone
    }

    /// <summary>
    ///   Error codes of the conference engine.
    /// </summary>
    public enum ConferenceEngineError
    {
        /// <summary>
        /// All error values are explicit and negative, running contiguously from -100 up to -80,
        /// with CEE_OK at 0. For defined members, a value below zero is an error and zero is
        /// success. default(ConferenceEngineError) is CEE_OK. Casting any other int still succeeds
        /// and yields an unnamed value, so use Enum.IsDefined before trusting a number from
        /// outside.
        /// </summary>
        CEE_WRONG_PARAMETERS = -100,
        CEE_ALERT_TIME_EXPIRED = -99,
        CEE_BLOCKED = -98,
        CEE_BUSY = -97,
        CEE_CALL_CANCELED = -96,
        CEE_CALL_NOT_ANSWERED = -95,
        CEE_DESTINATION_NOT_OBTAINABLE = -94,
        CEE_INCOMPATIBLE_DESTINATION = -93,
        CEE_TIMEOUT = -92,
        CEE_CAPACITY_OVERFLOW = -91,
        CEE_RESOURCES_NOT_AVAILABLE = -90,
        CEE_BAD_URI = -89,
        CEE_CONFERENCE_TERMINATED = -88,
        CEE_UNABLE_TO_CONNECT_TO_CC = -87,
        CEE_SERVICE_NOT_SUPPORTED = -86,
        CEE_UNKNOWN_ERROR = -85,
        CEE_SIP_TRANSPORT_FAILURE = -84,
        CEE_LISTENER_ALREADY_EXISTS = -83,
        CEE_INCONSISTENT_CONFERENCE_STATE = -82,
        CEE_ALREADY_INVITED = -81,
        CEE_CONF_NOT_CREATED = -80,
        /// <summary>
        /// Keep CEE_OK at 0. It is also what an uninitialised field of this type reads as.
        /// </summary>
        CEE_OK = 0
    }

    /// <summary>
    ///   Error codes reported by the controller.
    /// </summary>
    public enum ControllerErrorCode
    {
        /// <summary>
        /// Numbering is implicit from 0. Success is 0 and is the default value, so inserting a
        /// member anywhere shifts every later value.
        /// </summary>
        Success,
        DllIsNotRegistered,
        ApplicationIsAlreadyRunning,
        UnsupportedClientVersion,
        CannotCreateDataFolder,
        LackOfDiskSpace,
        LicensingDeactivationFailed,
        LicensingDllError,
        LicensingError,
        LicensingInternetConnectionProblem,
        LicensingInvalidKey,
        LicensingInvalidUnlockCode,
        LicensingInvalidLicense,
        LicensingKeyIsAlreadyUsed,
        LicensingLicenseAlreadyReturned,
        LicensingServiceError,
        /// <summary>
        /// LicensingOk (16) is a separate member from Success (0). A check for "not Success" treats
        /// LicensingOk as a failure.
        /// </summary>
        LicensingOk,
        LicensingRegInfoSendingError,
        LicensingTrialNotAvailable,
        LicensingTrialPeriodExpired,
        LicensingTrialStartFailure,
        LicensingRemoteDekstopModeUnavailable,
        LicensingEnvironmentNotAllowed,
        LicensingAbsentLicense,
        RemoteRmepNotConnected,
        RemoteRmepDisconnected,
        RemoteRmepVersionMismatch,
        RemoteRmepInitializationPending,
        RemoteRmepMoreThanOneSession,
        InitializationError,
        RemoteModeNotAllowed,
        LocalModeNotAllowed,
        InvalidMediaEngineLicense,
        CallStartError,
        InvalidSIP,
        CallAnswerError,
        CallHoldError,
        CallResumeError,
        DTMFSendError,
        SIPAORInvalidSyntax,
        RegistarURLInvalidSyntax,
        FirewallServerInvalidSyntax,
        TransferError,
        ConferenceCreateFailed,
        AddParticipantFailed,
        HoldParticipantFailed,
        ResumeParticipantFailed,
        ConferenceOwerflow,
        SIPProxyInvalidSyntax,
        ParticipantHoldError,
        ParticipantResumeError,
        ParticipantHangupError,
        ParticipantMuteError,
        ParticipantUnMuteError,
        StartDataSharingFailed,
        StopDataSharingFailed,
        ReciveDataSharingFailed,
        InvalidCertificate,
        InvalidArgument,
        DirectoryNotFound,
        ContactNotFound,
        FileWriteError,
        DeviceNotFound,
        VersionMismatch,
        FirewallConnectFailed,
        AuthorizationFailed,
        AuthorizationTLSFailed,
        ServerTemporarilyUnavailable,
        CallControlServerRequired,
        MEHostNotFound,
        /// <summary>
        /// Unknown is not 0 here. A zero or unset value reads as Success, not Unknown.
        /// </summary>
        Unknown,
        Initializing,
        ServerDead
    }

    /// <summary>
    ///   Types of device items.
    /// </summary>
    public enum DeviceItemType
    {
        /// <summary>
        ///   Audio capture device.
        /// </summary>
        AudioCapture,
        /// <summary>
        ///   Audio render device.
        /// </summary>
        AudioRender,
        /// <summary>
        ///   Video capture device.
        /// </summary>
        VideoCapture,
        /// <summary>
        ///   Unknown device.
        /// </summary>
        Unknown,
        /// <summary>
        ///   Ringing device.
        /// </summary>
        RingingDevice
    }

    /// <summary>
    ///   Resolution constraint types.
    /// </summary>
    public enum ResolutionConstraintType
    {
        /// <summary>
        ///   Enum to reprsent  no resolution constraint.
        /// </summary>
        None,
        /// <summary>
        ///  Enum to represent that the camera is preventing from increasing the resolution.
        /// </summary>
        Camera,
        /// <summary>
        ///   Enum to represent that the bandwidt is preventing from increasing the resolution.
        /// </summary>
        Bandwidth,
        /// <summary>
        ///   Enum to represent that the codec is preventing from increasing the resolution.
        /// </summary>
        Codec,
        /// <summary>
        ///   Enum to represent that the CPU speed is preventing from increasing resolution.
        /// </summary>
        CPUSpeed,
        /// <summary>
        ///   Enum to represent that the remote capability is preventing from increasing the resolution.
        /// </summary>
        RemoteCapability
    }
}
