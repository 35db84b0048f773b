/*
 * Declares runtime-callable wrappers for the COM classes of a native media engine, plus the
 * enumerations their members pass across the COM boundary. Each ComImport class carries the class
 * identifier that `new` hands to COM for activation. Its extern members have no managed body: a
 * call is forwarded through one of the listed interfaces to the registered native object, and the
 * DispId values serve late-bound dispatch. LDAPSettingsClass and NetworkingClass expose settings
 * mostly as read-only getters paired with Set methods whose optional VARIANT parameters mirror
 * them. Four classes also implement IValidationErrors explicitly, so the same object can be
 * queried for errors.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names _ILDAPSettingsEvents as the outgoing interface, which lets the CLR
    /// turn adding a handler to OnLDAPRefreshState into a COM connection-point subscription.
    /// ClassInterfaceType.None means no class interface is generated, so each member is reached
    /// through ILDAPSettings, LDAPSettings, the event interface or IValidationErrors.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("7645721C-57E1-4314-BFAA-EC40A49D47EA"), ComSourceInterfaces("MediaEngineLib._ILDAPSettingsEvents\x0\0")]
    public class LDAPSettingsClass : ILDAPSettings, LDAPSettings, _ILDAPSettingsEvents_Event, IValidationErrors
    {
        /// <summary>
        /// DispId values must match the ids in the COM type library, because a late-bound caller
        /// finds Enabled by id 1 and renumbering would send the call to a different member. bool
        /// crosses as VARIANT_BOOL.
        /// </summary>
        [DispId(1)] public virtual extern bool Enabled { [DispId(1)] get; }
        [DispId(2)] public virtual extern string Server { [DispId(2)] get; }
        [DispId(3)] public virtual extern string Username { [DispId(3)] get; }
        [DispId(4)] public virtual extern string Password { [DispId(4)] get; }
        [DispId(5)] public virtual extern DVLdapAuthenticationType AuthenticationType { [DispId(5)] get; }
        [DispId(6)] public virtual extern string SearchBase { [DispId(6)] get; }
        [DispId(7)] public virtual extern string filter { [DispId(7)] get; }
        [DispId(8)] public virtual extern int RefreshPeriod { [DispId(8)] get; }
        [DispId(9)] public virtual extern DVLdapDirectoryType DirectoryType { [DispId(9)] get; }
        [DispId(10)] public virtual extern DVLdapStatus LastRefreshStatus { [DispId(10)] get; }
        /// <summary>
        /// DateTime crosses COM as an OLE Automation DATE value and is converted on each read.
        /// </summary>
        [DispId(11)] public virtual extern System.DateTime LastRefreshTime { [DispId(11)] get; }
        /// <summary>
        /// Each parameter is an object marshalled as a VARIANT and marked Optional, so C# callers
        /// may omit any of them, and an omitted argument is passed as Type.Missing. The parameters
        /// follow the getters Enabled through DirectoryType in order; LastRefreshStatus and
        /// LastRefreshTime have no parameter here.
        /// </summary>
        [DispId(14)]
        public virtual extern void SetLDAP([In, Optional, MarshalAs(UnmanagedType.Struct)] object Enabled, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Server, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AuthenticationType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchBase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RefreshPeriod, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DirectoryType);
        /// <summary>
        /// Unlike SetLDAP, every input is required and strongly typed: three BSTR strings and the
        /// enum, with the outcome returned as a DVLdapStatus value.
        /// </summary>
        [DispId(15)]
        public virtual extern DVLdapStatus CheckCredentials([In, MarshalAs(UnmanagedType.BStr)] string Server, [In, MarshalAs(UnmanagedType.BStr)] string Username, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In] DVLdapAuthenticationType AuthenticationType);
        /// <summary>
        /// 0x10 is DispId 16, the next id after CheckCredentials at 15.
        /// </summary>
        [DispId(0x10)]
        public virtual extern void Refresh();
        /// <summary>
        /// Explicit implementation: the indexer, Count and MethodName are reachable only through an
        /// IValidationErrors reference. DispId 0 is DISPID_VALUE, the default member. Ids 1 and 2
        /// repeat those of Enabled and Server without clashing, because dispatch ids are scoped to
        /// each interface. The index is any VARIANT, passed through unchanged.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [DispId(2)] get; }
        /// <summary>
        /// EnumeratorToEnumVariantMarshaler wraps the IEnumVARIANT returned by the native object in
        /// a .NET IEnumerator, which is what makes foreach over this object work. Its
        /// assembly-qualified name must resolve at run time or marshalling the return value fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Adding or removing a handler goes through the _ILDAPSettingsEvents_Event interface,
        /// which advises or unadvises a sink on the COM object's connection point.
        /// </summary>
        public virtual extern event _ILDAPSettingsEvents_OnLDAPRefreshStateEventHandler OnLDAPRefreshState;
    }

    [ComImport, Guid("061EEB63-D07D-4C55-ACBF-8DF0BF4B4619"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class LicensingClass : ILicensing, Licensing, IValidationErrors
    {
        /// <summary>
        /// Status and reasonCode arrive as integers cast onto the enums. A number outside the
        /// declared members still casts without error and prints as a bare number.
        /// </summary>
        [DispId(1)] public virtual extern MELicenseStatus Status { [DispId(1)] get; }
        [DispId(2)] public virtual extern MELicenseReasonCode reasonCode { [DispId(2)] get; }
        [DispId(3)] public virtual extern int DaysLeft { [DispId(3)] get; }
        [DispId(4)] public virtual extern string LicenseXML { [DispId(4)] get; }
        [DispId(5)] public virtual extern string LicenseActivationDetails { [DispId(5)] get; }
        [DispId(6)]
        public virtual extern void StartTrialPeriod();
        [DispId(7)]
        public virtual extern void ActivateLicense([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(8)]
        public virtual extern void DeactivateLicense([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(9)]
        public virtual extern void UnlockLicense([In, MarshalAs(UnmanagedType.BStr)] string unlockingCode);
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaler, so
        /// callers hold only the managed copy.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ComputerID();
        /// <summary>
        /// Port is a plain 32-bit int, and the wrapper adds no range check before passing it on.
        /// </summary>
        [DispId(11)]
        public virtual extern void SetProxy([In, MarshalAs(UnmanagedType.BStr)] string host, [In] int Port);
        /// <summary>
        /// Same explicit IValidationErrors layout as LDAPSettingsClass: DispId 0 for the default
        /// indexer, 1 for Count, 2 for MethodName.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [DispId(2)] get; }
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Values are implicit and count from 0, so MEARS_GoodReception is 0 and MEARS_Interference is
    /// 5. Inserting or reordering members shifts every later number and breaks agreement with the
    /// COM side.
    /// </summary>
    public enum MEAudioReceptionStatus
    {
        MEARS_GoodReception,
        MEARS_NoAudioSession,
        MEARS_AudioCodecMismatch,
        MEARS_IncomingPacketsBlocked,
        MEARS_HighPacketLoss,
        MEARS_Interference
    }

    /// <summary>
    /// Implicit numbering runs from MELR_OK = 0 to MELR_Error = 16. LicensingClass.reasonCode
    /// returns values of this type.
    /// </summary>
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

    /// <summary>
    /// Implicit numbering from 0 puts the valid states first (0 to 2), then the expired ones (3,
    /// 4), missing or invalid (5) and failure (6). A test such as status &lt;=
    /// MEL_VALID_TRIAL_PERIOD therefore picks out exactly the three valid states, as long as this
    /// order is kept.
    /// </summary>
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

    /// <summary>
    /// Each reason occupies its own bit, so reasons can be combined: Bandwidth | CPUSpeed is 1 | 4
    /// = 5. ME_RXRES_Mask, 7, is the OR of all three bits, so value &amp; ME_RXRES_Mask drops any
    /// bit outside them. Without FlagsAttribute, ToString on 5 returns "5" rather than member
    /// names.
    /// </summary>
    public enum MERxResolutionConstraint
    {
        ME_RXRES_None = 0,
        ME_RXRES_Bandwidth = 1,
        ME_RXRES_Codec = 2,
        ME_RXRES_CPUSpeed = 4,
        ME_RXRES_Mask = 7
    }

    /// <summary>
    /// Five single-bit reasons run from 1 to 16, and ME_TXRES_Mask, 31, is 1+2+4+8+16. For example,
    /// Camera | Codec is 1 | 4 = 5, and (5 &amp; ME_TXRES_Codec) != 0 detects the codec reason.
    /// Codec is 4 here but 2 in the receive enum, so the two must not be cast into each other.
    /// </summary>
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

    /// <summary>
    /// Implicit numbering runs from 0 to 6, in the same order as the audio enum up to
    /// MEVRS_HighPacketLoss at 4.
    /// </summary>
    public enum MEVideoReceptionStatus
    {
        MEVRS_GoodReception,
        MEVRS_NoVideoSession,
        MEVRS_VideoCodecMismatch,
        MEVRS_IncomingPacketsBlocked,
        MEVRS_HighPacketLoss,
        /// <summary>
        /// This member takes 5 and pushes MEVRS_Interference to 6, one above MEARS_Interference, so
        /// audio and video status values are not interchangeable.
        /// </summary>
        MEVRS_IntraFrameMissing,
        MEVRS_Interference
    }

    /// <summary>
    /// Unlike the settings wrappers, this class declares get-and-set properties directly, such as
    /// the volumes and the rendering mode, and it implements no IValidationErrors.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B9511B5A-3FF1-4731-91DB-604D161A92C3"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MediaControlsClass : IMediaControls, MediaControls
    {
        /// <summary>
        /// The Available and Prioritized getters return Devices collection wrappers, and the
        /// Preferred and Active getters return single device wrappers. Each is a COM reference the
        /// runtime holds until the wrapper is collected or released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(1)] public virtual extern Devices AvailableVideoInputDevices { [DispId(1)] get; }
        [DispId(2)] public virtual extern Devices AvailableAudioInputDevices { [DispId(2)] get; }
        [DispId(3)] public virtual extern Devices AvailableAudioOutputDevices { [DispId(3)] get; }
        [DispId(4)] public virtual extern Devices AvailableAudioRingingDevices { [DispId(4)] get; }
        [DispId(5)] public virtual extern Devices PrioritizedVideoInputDevices { [DispId(5)] get; }
        [DispId(6)] public virtual extern Devices PrioritizedAudioInputDevices { [DispId(6)] get; }
        [DispId(7)] public virtual extern Devices PrioritizedAudioOutputDevices { [DispId(7)] get; }
        [DispId(8)] public virtual extern Devices PrioritizedAudioRingingDevices { [DispId(8)] get; }
        [DispId(9)] public virtual extern device PreferredVideoInput { [DispId(9)] get; }
        [DispId(10)] public virtual extern device PreferredAudioInput { [DispId(10)] get; }
        [DispId(11)] public virtual extern device PreferredAudioOutput { [DispId(11)] get; }
        [DispId(12)] public virtual extern device PreferredRingingDevice { [DispId(12)] get; }
        /// <summary>
        /// Getter and setter share DispId 13, as COM property get and put do; late binding tells
        /// them apart by the invoke kind, not by the id.
        /// </summary>
        [DispId(13)] public virtual extern DVNewDevicePriorityPolicy NewDevicePriorityPolicy { [DispId(13)] get; [DispId(13)] set; }
        /// <summary>
        /// The device argument is marshalled as a COM interface pointer, so a wrapper obtained from
        /// the getters above passes its underlying pointer back.
        /// </summary>
        [DispId(14)]
        public virtual extern void SetPreferredDevice([In] DVDeviceType Type, [In, MarshalAs(UnmanagedType.Interface)] device device);
        [DispId(15)]
        public virtual extern void SimulateDevices([In] int videoInput, [In] int audioInput, [In] int audioOutput);
        [DispId(0x10)]
        public virtual extern void SetVideoSourceFile([In, MarshalAs(UnmanagedType.BStr)] string videoFile);
        [DispId(17)] public virtual extern device ActiveVideoInput { [DispId(17)] get; }
        [DispId(18)] public virtual extern device ActiveAudioInput { [DispId(18)] get; }
        [DispId(19)] public virtual extern device ActiveAudioOutput { [DispId(19)] get; }
        [DispId(20)] public virtual extern device ActiveRingingDevice { [DispId(20)] get; }
        [DispId(21)] public virtual extern WindowHandles PreviewWindowHandles { [DispId(21)] get; }
        [DispId(22)] public virtual extern DVVideoRenderingMode VideoRenderingMode { [DispId(22)] get; [DispId(22)] set; }
        [DispId(23)] public virtual extern bool CropVideoTo16X9 { [DispId(23)] get; [DispId(23)] set; }
        [DispId(24)] public virtual extern int CenterRemoteVideo { [DispId(24)] get; [DispId(24)] set; }
        /// <summary>
        /// 0x19 is 25; the other hex ids in this class are 0x1d = 29, 0x1f = 31, 0x23 = 35, 0x24 =
        /// 36 and 0x2d = 45, numbered in the same sequence as the decimal ones.
        /// </summary>
        [DispId(0x19)]
        public virtual extern void PlaybackTestAudio([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(26)] public virtual extern int AudioInputVolume { [DispId(26)] get; [DispId(26)] set; }
        [DispId(27)] public virtual extern int AudioOutputVolume { [DispId(27)] get; [DispId(27)] set; }
        [DispId(28)] public virtual extern int AudioMute { [DispId(28)] get; [DispId(28)] set; }
        [DispId(0x1d)]
        public virtual extern void SetAudioSourceFile([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(30)]
        public virtual extern void SetVideoMonitorCapture([In] int nMonitor);
        [DispId(0x1f)]
        public virtual extern void SetVideoWindowCapture([In] int hWnd);
        [DispId(32)] public virtual extern int RingingVolume { [DispId(32)] get; [DispId(32)] set; }
        [DispId(33)] public virtual extern string RingtoneFile { [DispId(33)] get; [DispId(33)] set; }
        [DispId(34)] public virtual extern int EnableAudioInputLevel { [DispId(34)] get; [DispId(34)] set; }
        [DispId(0x23)]
        public virtual extern void StartRinging();
        [DispId(0x24)]
        public virtual extern void StopRinging();
        [DispId(37)] public virtual extern int AverageSpeechLevel { [DispId(37)] get; }
        [DispId(38)] public virtual extern bool DefaultAcousticEchoCancellation { [DispId(38)] get; [DispId(38)] set; }
        [DispId(39)] public virtual extern bool DefaultMicrophoneGainControl { [DispId(39)] get; [DispId(39)] set; }
        [DispId(40)]
        public virtual extern int GetAudioMainOutputVolume();
        [DispId(41)] public virtual extern int NumberOfMonitors { [DispId(41)] get; }
        [DispId(0x2d)]
        public virtual extern void SetAECDefault([In] bool Enable);
    }

    /// <summary>
    /// Values 0, 1 and 2 follow the declared order. This type is used both for RemoteModeConstraint
    /// and for the argument of IsModeAllowed.
    /// </summary>
    public enum MediaEngineMode
    {
        ME_AutomaticRemoteMode,
        ME_ConstrainedLocalModeOnly,
        ME_FullLocalModeOnly
    }

    /// <summary>
    /// The getters hand out the Endpoint, AddressBook, DebugLogging, HardwareCaps and Licensing
    /// sub-objects as further COM references. The wrapper keeps no managed state between Initialize
    /// and Terminate.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("2CF4C355-C922-41FC-AA71-46FA48EA1D53")]
    public class MediaEngineClass : IMediaEngine, MediaEngine, IValidationErrors
    {
        [DispId(1)] public virtual extern Endpoint Endpoint { [DispId(1)] get; }
        [DispId(2)] public virtual extern AddressBook AddressBook { [DispId(2)] get; }
        [DispId(3)] public virtual extern DebugLogging DebugLogging { [DispId(3)] get; }
        /// <summary>
        /// applicationProfile is passed as a BSTR without managed-side checks. A failing HRESULT
        /// from this or any extern call surfaces as an exception, typically COMException.
        /// </summary>
        [DispId(4)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.BStr)] string applicationProfile);
        [DispId(5)]
        public virtual extern void Terminate();
        [DispId(6)] public virtual extern HardwareCaps HardwareCaps { [DispId(6)] get; }
        [DispId(7)] public virtual extern Licensing Licensing { [DispId(7)] get; }
        [DispId(8)] public virtual extern DVRemoteMode RemoteMode { [DispId(8)] get; }
        /// <summary>
        /// RemoteModeConstraint reads and writes a MediaEngineMode, while RemoteMode reports a
        /// DVRemoteMode, a different enum.
        /// </summary>
        [DispId(9)] public virtual extern MediaEngineMode RemoteModeConstraint { [DispId(9)] get; [DispId(9)] set; }
        [DispId(12)]
        public virtual extern bool IsModeAllowed([In] MediaEngineMode Mode);
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [DispId(2)] get; }
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// All four methods are stateless calls on the wrapper. Dial strings cross as BSTRs, and the
    /// string returned by NormalizeDialString is copied into a managed string and then freed by the
    /// marshaler.
    /// </summary>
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

    /// <summary>
    /// This collection wrapper offers only enumeration. DispId -4 is DISPID_NEWENUM, the standard
    /// id for _NewEnum, and the custom marshaler turns the returned IEnumVARIANT into an
    /// IEnumerator so foreach works on the value of NetworkingClass.NetworkInterfaces.
    /// </summary>
    [ComImport, Guid("CFC9D264-126B-4845-8B3A-85F3C00674F4"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class NetworkInterfacesClass : INetworkInterfaces, NetworkInterfaces, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Most values are read-only getters, with Set methods from DispId 100 onward whose parameters
    /// pair with groups of them. SIPCompatibilityMode and MediaEncryptionPolicy are the only
    /// properties with setters.
    /// </summary>
    [ComImport, Guid("B90E18A0-5421-4AEB-9E0E-C159549C9723"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class NetworkingClass : INetworking, Networking, IValidationErrors
    {
        [DispId(1)] public virtual extern DVNetworkingState State { [DispId(1)] get; }
        [DispId(2)] public virtual extern DVNetworkingReasonCode reasonCode { [DispId(2)] get; }
        [DispId(3)] public virtual extern string contactUrl { [DispId(3)] get; }
        [DispId(4)] public virtual extern string secureContactUrl { [DispId(4)] get; }
        [DispId(5)] public virtual extern string currentSipProxy { [DispId(5)] get; }
        [DispId(6)] public virtual extern NetworkInterfaces NetworkInterfaces { [DispId(6)] get; }
        [DispId(7)] public virtual extern string PreferredInterface { [DispId(7)] get; }
        [DispId(8)] public virtual extern string ActiveInterface { [DispId(8)] get; }
        [DispId(9)] public virtual extern int UseOtherInterfacesIfPreferredNotAvailable { [DispId(9)] get; }
        [DispId(10)] public virtual extern string SIPDisplayName { [DispId(10)] get; }
        [DispId(11)] public virtual extern int PreferredSIPPort { [DispId(11)] get; }
        [DispId(12)] public virtual extern DVSIPTransport SIPTransport { [DispId(12)] get; }
        [DispId(13)] public virtual extern int MaximumSIPRequestSizeForUDP { [DispId(13)] get; }
        [DispId(14)] public virtual extern int PreferredSecureSIPPort { [DispId(14)] get; }
        [DispId(15)] public virtual extern DVSIPSecureTransport SecureSIPTransport { [DispId(15)] get; }
        [DispId(16)] public virtual extern DVSIPProxyMode SIPProxyMode { [DispId(16)] get; }
        [DispId(17)] public virtual extern string SIPProxy { [DispId(17)] get; }
        [DispId(18)] public virtual extern string AlternativeSIPProxy { [DispId(18)] get; }
        [DispId(19)] public virtual extern string SIPProxyUser { [DispId(19)] get; }
        [DispId(20)] public virtual extern string SIPProxyPassword { [DispId(20)] get; }
        /// <summary>
        /// RTPFirstPort and RTPLastPort are read as two separate ints, and the wrapper does not
        /// relate them to each other.
        /// </summary>
        [DispId(21)] public virtual extern int RTPFirstPort { [DispId(21)] get; }
        [DispId(22)] public virtual extern int RTPLastPort { [DispId(22)] get; }
        [DispId(23)] public virtual extern int MaximumRTPPacketSize { [DispId(23)] get; }
        [DispId(24)] public virtual extern int AudioTOS { [DispId(24)] get; }
        [DispId(25)] public virtual extern int VideoTOS { [DispId(25)] get; }
        [DispId(26)] public virtual extern int RtcpTOS { [DispId(26)] get; }
        [DispId(27)] public virtual extern string SIPUserAgent { [DispId(27)] get; }
        [DispId(28)] public virtual extern DVSIPCompatibilityMode SIPCompatibilityMode { [DispId(28)] get; [DispId(28)] set; }
        [DispId(29)] public virtual extern DVMediaEncryptionPolicy MediaEncryptionPolicy { [DispId(29)] get; [DispId(29)] set; }
        [DispId(30)] public virtual extern int EnableLifeSizeDualVideo { [DispId(30)] get; }
        [DispId(31)] public virtual extern int FavorPrimaryVideo { [DispId(31)] get; }
        /// <summary>
        /// The arguments pair with the PreferredInterface and
        /// UseOtherInterfacesIfPreferredNotAvailable getters. Being VARIANTs, they accept any
        /// value, so a wrong type reaches the COM object unchanged.
        /// </summary>
        [DispId(100)]
        public virtual extern void SetPreferredInterface([In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredInterface, [In, MarshalAs(UnmanagedType.Struct), Optional] object UseOtherInterfacesIfPreferredNotAvailable);
        /// <summary>
        /// The parameters mirror SIPDisplayName, PreferredSIPPort, SIPTransport and
        /// MaximumSIPRequestSizeForUDP in that order. Omitting one passes Type.Missing in its
        /// place.
        /// </summary>
        [DispId(0x65)]
        public virtual extern void SetSIPSettings([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPDisplayName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredSIPPort, [In, MarshalAs(UnmanagedType.Struct), Optional] object SIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumSIPRequestSizeForUDP);
        [DispId(0x66)]
        public virtual extern void SetSecureSIPSettings([In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredSecureSIPPort, [In, MarshalAs(UnmanagedType.Struct), Optional] object SecureSIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortIncomingTLS, [Optional, In, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortOutgoingTLS);
        /// <summary>
        /// The first five parameters mirror the getters SIPProxyMode through SIPProxyPassword, and
        /// savePassword is a sixth VARIANT with no getter counterpart.
        /// </summary>
        [DispId(0x67)]
        public virtual extern void SetSIPProxy([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxyMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxy, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlternativeSIPProxy, [In, MarshalAs(UnmanagedType.Struct), Optional] object SIPProxyUser, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxyPassword, [Optional, In, MarshalAs(UnmanagedType.Struct)] object savePassword);
        /// <summary>
        /// The order matches RTPFirstPort, RTPLastPort, MaximumRTPPacketSize, AudioTOS, VideoTOS
        /// and RtcpTOS, but the first two are named firstRTPPort and lastRTPPort. Positional calls
        /// must keep this order, and named arguments must use these parameter names.
        /// </summary>
        [DispId(0x68)]
        public virtual extern void SetRTP([In, Optional, MarshalAs(UnmanagedType.Struct)] object firstRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object lastRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumRTPPacketSize, [In, MarshalAs(UnmanagedType.Struct), Optional] object AudioTOS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VideoTOS, [In, MarshalAs(UnmanagedType.Struct), Optional] object RtcpTOS);
        [DispId(0x69)]
        public virtual extern void SetSIPUserAgent([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPUserAgent);
        /// <summary>
        /// 0xca, 0xcb and 0xcc are 202, 203 and 204. These Defaults methods have the same shapes as
        /// SetSecureSIPSettings, SetRTP and SetSIPSettings but are separate dispatch members, and
        /// some parameter names differ, such as secureSIPPort and sipPort.
        /// </summary>
        [DispId(0xca)]
        public virtual extern void SetSecureSIPDefaults([In, Optional, MarshalAs(UnmanagedType.Struct)] object secureSIPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SecureSIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortIncomingTLS, [In, MarshalAs(UnmanagedType.Struct), Optional] object EnableBestEffortOutgoingTLS);
        [DispId(0xcb)]
        public virtual extern void SetRTPDefaults([In, MarshalAs(UnmanagedType.Struct), Optional] object firstRTPPort, [Optional, In, MarshalAs(UnmanagedType.Struct)] object lastRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumRTPPacketSize, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AudioTOS, [Optional, In, MarshalAs(UnmanagedType.Struct)] object VideoTOS, [In, MarshalAs(UnmanagedType.Struct), Optional] object RtcpTOS);
        [DispId(0xcc)]
        public virtual extern void SetSIPDefaults([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPDisplayName, [In, MarshalAs(UnmanagedType.Struct), Optional] object sipPort, [In, MarshalAs(UnmanagedType.Struct), Optional] object SIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumSIPRequestSizeForUDP);
        /// <summary>
        /// DispId 300. The second argument pairs with the FavorPrimaryVideo getter, and
        /// named-argument callers must spell both parameter names exactly as declared.
        /// </summary>
        [DispId(300)]
        public virtual extern void SetDualVideo([In, Optional, MarshalAs(UnmanagedType.Struct)] object EnablePeltaNoDualVideo, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FavorPrimaryVideo);
        /// <summary>
        /// These are the same explicit IValidationErrors members as in the other three wrappers
        /// that implement the interface, again with DispId 0 as the default indexer.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [DispId(2)] get; }
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
