namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("7645721C-57E1-4314-BFAA-EC40A49D47EA"), ComSourceInterfaces("MediaEngineLib._ILDAPSettingsEvents\x0\0")]
    public class LDAPSettingsClass : ILDAPSettings, LDAPSettings, _ILDAPSettingsEvents_Event, IValidationErrors
    {
        [DispId(14)]
        public virtual extern void SetLDAP([In, Optional, MarshalAs(UnmanagedType.Struct)] object Enabled, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Server, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AuthenticationType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchBase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RefreshPeriod, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DirectoryType);
        [DispId(15)]
        public virtual extern DVLdapStatus CheckCredentials([In, MarshalAs(UnmanagedType.BStr)] string Server, [In, MarshalAs(UnmanagedType.BStr)] string Username, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In] DVLdapAuthenticationType AuthenticationType);
        [DispId(0x10)]
        public virtual extern void Refresh();
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    [ComImport, Guid("061EEB63-D07D-4C55-ACBF-8DF0BF4B4619"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class LicensingClass : ILicensing, Licensing, IValidationErrors
    {
        [DispId(6)]
        public virtual extern void StartTrialPeriod();
        [DispId(7)]
        public virtual extern void ActivateLicense([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(8)]
        public virtual extern void DeactivateLicense([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(9)]
        public virtual extern void UnlockLicense([In, MarshalAs(UnmanagedType.BStr)] string unlockingCode);
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ComputerID();
        [DispId(11)]
        public virtual extern void SetProxy([In, MarshalAs(UnmanagedType.BStr)] string host, [In] int Port);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    public enum MEAudioReceptionStatus
    {
        MEARS_GoodReception,
        MEARS_NoAudioSession,
        MEARS_AudioCodecMismatch,
        MEARS_IncomingPacketsBlocked,
        MEARS_HighPacketLoss,
        MEARS_Interference
    }

    public enum MELicenseReasonCode
    {
        MELR_OK,
        MELR_TrialPeriodExpired,
        MELR_InvalidLicense,
        MELR_InvalidCode,
        MELR_InvalidKey,
        MELR_KeyIsAlreadyUsed,
        MELR_LicenseAlreadyReturned,
        MELR_InternetConnectionProblem,
        MELR_DllError,
        MELR_ServiceError,
        MELR_TrialStartFailure,
        MELR_TrialNotAvailable,
        MELR_DeactivationFailure,
        MELR_RegInfoSendingError,
        MELR_RemoteDekstopModeUnavailable,
        MELR_EnvironmentNotAllowed,
        MELR_Error
    }

    public enum MELicenseStatus
    {
        MEL_VALID_PERMANENT_LICENSE,
        MEL_VALID_TIMED_LICENSE,
        MEL_VALID_TRIAL_PERIOD,
        MEL_EXPIRED_TIMED_LICENSE,
        MEL_EXPIRED_TRIAL_PERIOD,
        MEL_MISSING_OR_INVALID_LICENSE,
        MEL_LICENSING_FAILURE
    }

    public enum MERxResolutionConstraint
    {
        ME_RXRES_None = 0,
        ME_RXRES_Bandwidth = 1,
        ME_RXRES_Codec = 2,
        ME_RXRES_CPUSpeed = 4,
        ME_RXRES_Mask = 7
    }

    public enum METxResolutionConstraint
    {
        ME_TXRES_None = 0,
        ME_TXRES_Camera = 1,
        ME_TXRES_Bandwidth = 2,
        ME_TXRES_Codec = 4,
        ME_TXRES_CPUSpeed = 8,
        ME_TXRES_RemoteCapability = 16,
        ME_TXRES_Mask = 31
    }

    public enum MEVideoReceptionStatus
    {
        MEVRS_GoodReception,
        MEVRS_NoVideoSession,
        MEVRS_VideoCodecMismatch,
        MEVRS_IncomingPacketsBlocked,
        MEVRS_HighPacketLoss,
        MEVRS_IntraFrameMissing,
        MEVRS_Interference
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B9511B5A-3FF1-4731-91DB-604D161A92C3"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MediaControlsClass : IMediaControls, MediaControls
    {
        [DispId(14)]
        public virtual extern void SetPreferredDevice([In] DVDeviceType Type, [In, MarshalAs(UnmanagedType.Interface)] device device);
        [DispId(15)]
        public virtual extern void SimulateDevices([In] int videoInput, [In] int audioInput, [In] int audioOutput);
        [DispId(0x10)]
        public virtual extern void SetVideoSourceFile([In, MarshalAs(UnmanagedType.BStr)] string videoFile);
        [DispId(0x19)]
        public virtual extern void PlaybackTestAudio([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(0x1d)]
        public virtual extern void SetAudioSourceFile([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(30)]
        public virtual extern void SetVideoMonitorCapture([In] int nMonitor);
        [DispId(0x1f)]
        public virtual extern void SetVideoWindowCapture([In] int hWnd);
        [DispId(0x23)]
        public virtual extern void StartRinging();
        [DispId(0x24)]
        public virtual extern void StopRinging();
        [DispId(40)]
        public virtual extern int GetAudioMainOutputVolume();
        [DispId(0x2d)]
        public virtual extern void SetAECDefault([In] bool Enable);
    }

    public enum MediaEngineMode
    {
        ME_AutomaticRemoteMode,
        ME_ConstrainedLocalModeOnly,
        ME_FullLocalModeOnly
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("2CF4C355-C922-41FC-AA71-46FA48EA1D53")]
    public class MediaEngineClass : IMediaEngine, MediaEngine, IValidationErrors
    {
        [DispId(4)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.BStr)] string applicationProfile);
        [DispId(5)]
        public virtual extern void Terminate();
        [DispId(12)]
        public virtual extern bool IsModeAllowed([In] MediaEngineMode Mode);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6610A167-6F7C-4DF4-A231-ECED3FE7B0B4")]
    public class MicrosoftUCExtensionsClass : IMicrosoftUCExtensions, MicrosoftUCExtensions
    {
        [DispId(1)]
        public virtual extern bool TelephonyEnabled();
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string NormalizeDialString([In, MarshalAs(UnmanagedType.BStr)] string dialString);
        [DispId(3)]
        public virtual extern bool IsEmergencyDialString([In, MarshalAs(UnmanagedType.BStr)] string dialString);
        [DispId(4)]
        public virtual extern bool IsAudioVideoEnabled();
    }

    [ComImport, Guid("CFC9D264-126B-4845-8B3A-85F3C00674F4"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class NetworkInterfacesClass : INetworkInterfaces, NetworkInterfaces, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    [ComImport, Guid("B90E18A0-5421-4AEB-9E0E-C159549C9723"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class NetworkingClass : INetworking, Networking, IValidationErrors
    {
        [DispId(100)]
        public virtual extern void SetPreferredInterface([In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredInterface, [In, MarshalAs(UnmanagedType.Struct), Optional] object UseOtherInterfacesIfPreferredNotAvailable);
        [DispId(0x65)]
        public virtual extern void SetSIPSettings([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPDisplayName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredSIPPort, [In, MarshalAs(UnmanagedType.Struct), Optional] object SIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumSIPRequestSizeForUDP);
        [DispId(0x66)]
        public virtual extern void SetSecureSIPSettings([In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredSecureSIPPort, [In, MarshalAs(UnmanagedType.Struct), Optional] object SecureSIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortIncomingTLS, [Optional, In, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortOutgoingTLS);
        [DispId(0x67)]
        public virtual extern void SetSIPProxy([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxyMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxy, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlternativeSIPProxy, [In, MarshalAs(UnmanagedType.Struct), Optional] object SIPProxyUser, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxyPassword, [Optional, In, MarshalAs(UnmanagedType.Struct)] object savePassword);
        [DispId(0x68)]
        public virtual extern void SetRTP([In, Optional, MarshalAs(UnmanagedType.Struct)] object firstRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object lastRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumRTPPacketSize, [In, MarshalAs(UnmanagedType.Struct), Optional] object AudioTOS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VideoTOS, [In, MarshalAs(UnmanagedType.Struct), Optional] object RtcpTOS);
        [DispId(0x69)]
        public virtual extern void SetSIPUserAgent([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPUserAgent);
        [DispId(0xca)]
        public virtual extern void SetSecureSIPDefaults([In, Optional, MarshalAs(UnmanagedType.Struct)] object secureSIPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SecureSIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortIncomingTLS, [In, MarshalAs(UnmanagedType.Struct), Optional] object EnableBestEffortOutgoingTLS);
        [DispId(0xcb)]
        public virtual extern void SetRTPDefaults([In, MarshalAs(UnmanagedType.Struct), Optional] object firstRTPPort, [Optional, In, MarshalAs(UnmanagedType.Struct)] object lastRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumRTPPacketSize, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AudioTOS, [Optional, In, MarshalAs(UnmanagedType.Struct)] object VideoTOS, [In, MarshalAs(UnmanagedType.Struct), Optional] object RtcpTOS);
        [DispId(0xcc)]
        public virtual extern void SetSIPDefaults([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPDisplayName, [In, MarshalAs(UnmanagedType.Struct), Optional] object sipPort, [In, MarshalAs(UnmanagedType.Struct), Optional] object SIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumSIPRequestSizeForUDP);
        [DispId(300)]
        public virtual extern void SetDualVideo([In, Optional, MarshalAs(UnmanagedType.Struct)] object EnablePeltaNoDualVideo, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FavorPrimaryVideo);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
