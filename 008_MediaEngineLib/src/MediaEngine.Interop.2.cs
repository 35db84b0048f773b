/*
 * Declares the managed view of a COM media engine's networking, outgoing presentation,
 * participant, SIP registration, settings, validation-error and window-handle objects, plus one
 * creatable class for incoming presentations. Every type is marked ComImport, so the runtime
 * supplies each member body. Early-bound calls go through the interface vtable, and late-bound
 * callers go through IDispatch using the DispId values. Most state is exposed as read-only
 * properties, while much of the configuration is written through Set methods that take optional
 * VARIANT arguments. The collection interfaces expose the COM enumerator at DispId -4, so C# code
 * can walk them with foreach.
 */
namespace MediaEngineLib
{
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid must equal the native interface ID. Because the interface is dual, early-bound
    /// calls use vtable slots in declaration order, so inserting, removing or reordering any member
    /// or accessor shifts every later slot. FNonExtensible tells dispatch callers that only the
    /// listed members exist.
    /// </summary>
    [ComImport, Guid("2FD69D94-CA3C-4181-9B1F-4AE48B0EB191"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface INetworking
    {
        /// <summary>
        /// State and reasonCode have no setters here, so callers can only read what the engine
        /// reports.
        /// </summary>
        [DispId(1)] DVNetworkingState State { [DispId(1)] get; }
        [DispId(2)] DVNetworkingReasonCode reasonCode { [DispId(2)] get; }
        [DispId(3)] string contactUrl { [DispId(3)] get; }
        [DispId(4)] string secureContactUrl { [DispId(4)] get; }
        [DispId(5)] string currentSipProxy { [DispId(5)] get; }
        [DispId(6)] NetworkInterfaces NetworkInterfaces { [DispId(6)] get; }
        /// <summary>
        /// PreferredInterface and UseOtherInterfacesIfPreferredNotAvailable are read-only here;
        /// SetPreferredInterface (DispId 100) takes parameters with the same names. The fallback
        /// value is typed int, not bool.
        /// </summary>
        [DispId(7)] string PreferredInterface { [DispId(7)] get; }
        [DispId(8)] string ActiveInterface { [DispId(8)] get; }
        [DispId(9)] int UseOtherInterfacesIfPreferredNotAvailable { [DispId(9)] get; }
        /// <summary>
        /// These four getters share their names with the parameters of SetSIPSettings.
        /// </summary>
        [DispId(10)] string SIPDisplayName { [DispId(10)] get; }
        [DispId(11)] int PreferredSIPPort { [DispId(11)] get; }
        [DispId(12)] DVSIPTransport SIPTransport { [DispId(12)] get; }
        [DispId(13)] int MaximumSIPRequestSizeForUDP { [DispId(13)] get; }
        [DispId(14)] int PreferredSecureSIPPort { [DispId(14)] get; }
        [DispId(15)] DVSIPSecureTransport SecureSIPTransport { [DispId(15)] get; }
        [DispId(16)] DVSIPProxyMode SIPProxyMode { [DispId(16)] get; }
        [DispId(17)] string SIPProxy { [DispId(17)] get; }
        [DispId(18)] string AlternativeSIPProxy { [DispId(18)] get; }
        [DispId(19)] string SIPProxyUser { [DispId(19)] get; }
        [DispId(20)] string SIPProxyPassword { [DispId(20)] get; }
        /// <summary>
        /// RTPFirstPort through RtcpTOS appear in the same order as the six parameters of SetRTP
        /// and SetRTPDefaults, with firstRTPPort and lastRTPPort first.
        /// </summary>
        [DispId(21)] int RTPFirstPort { [DispId(21)] get; }
        [DispId(22)] int RTPLastPort { [DispId(22)] get; }
        [DispId(23)] int MaximumRTPPacketSize { [DispId(23)] get; }
        [DispId(24)] int AudioTOS { [DispId(24)] get; }
        [DispId(25)] int VideoTOS { [DispId(25)] get; }
        [DispId(26)] int RtcpTOS { [DispId(26)] get; }
        [DispId(27)] string SIPUserAgent { [DispId(27)] get; }
        /// <summary>
        /// SIPCompatibilityMode and MediaEncryptionPolicy are the only properties in this interface
        /// with a setter. Each setter occupies its own vtable slot right after its getter, so
        /// adding or dropping an accessor moves every member below it.
        /// </summary>
        [DispId(28)] DVSIPCompatibilityMode SIPCompatibilityMode { [DispId(28)] get; [DispId(28)] set; }
        [DispId(29)] DVMediaEncryptionPolicy MediaEncryptionPolicy { [DispId(29)] get; [DispId(29)] set; }
        [DispId(30)] int EnableLifeSizeDualVideo { [DispId(30)] get; }
        [DispId(31)] int FavorPrimaryVideo { [DispId(31)] get; }
        /// <summary>
        /// Every argument is typed object and marshaled as a VARIANT (UnmanagedType.Struct). With
        /// Optional, a C# caller may leave any of them out, and the runtime then sends a
        /// missing-parameter VARIANT. What the engine does with an omitted value is decided on the
        /// native side.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPreferredInterface([In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredInterface, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseOtherInterfacesIfPreferredNotAvailable);
        /// <summary>
        /// Takes the four values whose getters sit at DispIds 10 through 13. A C# caller can use
        /// named arguments, for example SetSIPSettings(PreferredSIPPort: 5060), to pass one value
        /// and omit the rest.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSIPSettings([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPDisplayName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredSIPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumSIPRequestSizeForUDP);
        /// <summary>
        /// EnableBestEffortIncomingTLS and EnableBestEffortOutgoingTLS have no matching getter in
        /// this interface, so a value passed here cannot be read back through INetworking.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSecureSIPSettings([In, Optional, MarshalAs(UnmanagedType.Struct)] object PreferredSecureSIPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SecureSIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortIncomingTLS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortOutgoingTLS);
        /// <summary>
        /// savePassword has no getter. SIPProxyPassword can be read back through the property at
        /// DispId 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(103)]
        void SetSIPProxy([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxyMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxy, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlternativeSIPProxy, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxyUser, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPProxyPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object savePassword);
        /// <summary>
        /// Six optional VARIANTs in the same order as the getters at DispIds 21 through 26.
        /// Positional calls therefore pass first port, last port, packet size, then the audio,
        /// video and RTCP TOS values.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetRTP([In, Optional, MarshalAs(UnmanagedType.Struct)] object firstRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object lastRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumRTPPacketSize, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AudioTOS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VideoTOS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RtcpTOS);
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSIPUserAgent([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPUserAgent);
        /// <summary>
        /// The Defaults methods at DispIds 202 through 204 have the same argument counts as the
        /// settings methods at 102, 104 and 101. Some parameter names differ, though: secureSIPPort
        /// and sipPort replace PreferredSecureSIPPort and PreferredSIPPort. Named C# arguments must
        /// use the names exactly as declared on each method.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSecureSIPDefaults([In, Optional, MarshalAs(UnmanagedType.Struct)] object secureSIPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SecureSIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortIncomingTLS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableBestEffortOutgoingTLS);
        /// <summary>
        /// Same six parameters and names as SetRTP, at a different DispId.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetRTPDefaults([In, Optional, MarshalAs(UnmanagedType.Struct)] object firstRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object lastRTPPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumRTPPacketSize, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AudioTOS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VideoTOS, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RtcpTOS);
        /// <summary>
        /// The second parameter is named sipPort here, not PreferredSIPPort as in SetSIPSettings.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSIPDefaults([In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPDisplayName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object sipPort, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPTransport, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaximumSIPRequestSizeForUDP);
        /// <summary>
        /// Named C# arguments must spell the first parameter as EnablePeltaNoDualVideo, exactly as
        /// declared.
        /// </summary>
        [DispId(300)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDualVideo([In, Optional, MarshalAs(UnmanagedType.Struct)] object EnablePeltaNoDualVideo, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FavorPrimaryVideo);
    }

    /// <summary>
    /// DispIds run 1 to 8 and then 10 to 14. Dispatch callers bind by these numbers, so the gap
    /// must stay. Window handles here are passed and returned as 32-bit int.
    /// </summary>
    [ComImport, Guid("BD95921B-6A1C-4CDC-9550-3CE6617B6886"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IOutgoingPresentation
    {
        [DispId(1)] DVPresentationState PresentationState { [DispId(1)] get; }
        /// <summary>
        /// Takes a monitor number as an int. MonitorNumber reports it back, and PresentationType
        /// and PresentationState give the current presentation's kind and status.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartMonitorPresentation([In] int nMonitor);
        /// <summary>
        /// Takes a window handle as an int. WindowHandle reports it back.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartWindowPresentation([In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void StopPresentation();
        [DispId(5)] DVPresentationType PresentationType { [DispId(5)] get; }
        [DispId(6)] DVPresentationReasonCode reasonCode { [DispId(6)] get; }
        [DispId(7)] int MonitorNumber { [DispId(7)] get; }
        [DispId(8)] int WindowHandle { [DispId(8)] get; }
        /// <summary>
        /// The two Continue methods take the same arguments as their Start counterparts, and so
        /// does ContinueAreaPresentation.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ContinueMonitorPresentation([In] int nMonitor);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ContinueWindowPresentation([In] int hWnd);
        /// <summary>
        /// Returns a bool for one window handle, given in the same int form that the window and
        /// area methods accept.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanBeShared([In] int hWnd);
        /// <summary>
        /// Going by the parameter names, the area is a top-left corner plus a size. For example,
        /// (hWnd, 100, 50, 640, 480) would name a 640 by 480 region whose corner lies at 100, 50.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartAreaPresentation([In] int hWnd, [In] int nLeftTopX, [In] int nLeftTopY, [In] int nAreaWidth, [In] int nAreaHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        void ContinueAreaPresentation([In] int hWnd, [In] int nLeftTopX, [In] int nLeftTopY, [In] int nAreaWidth, [In] int nAreaHeight);
    }

    /// <summary>
    /// Wraps one participant. The read-only properties at DispIds 1 to 7 describe it, and the
    /// argument-free methods at DispIds 10 to 15 act on this same object.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("80F0A90B-4A57-4CA1-9F5F-3688FF8CBFCF")]
    public interface IParticipant
    {
        [DispId(1)] string URI { [DispId(1)] get; }
        [DispId(2)] string DisplayName { [DispId(2)] get; }
        [DispId(3)] bool IsSelf { [DispId(3)] get; }
        [DispId(4)] DVParticipantState State { [DispId(4)] get; }
        [DispId(5)] DVParticipantMediaState MediaState { [DispId(5)] get; }
        [DispId(6)] DVParticipantMediaMode MediaMode { [DispId(6)] get; }
        /// <summary>
        /// AllowedActions comes back as a plain int, while IsActionAllowed tests a single
        /// DVAllowedParticipantAction value and returns a bool.
        /// </summary>
        [DispId(7)] int AllowedActions { [DispId(7)] get; }
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Hold();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        void Resume();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Hangup();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        void Mute();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        void Unmute();
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove();
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsActionAllowed([In] DVAllowedParticipantAction ac);
    }

    /// <summary>
    /// Inherits IEnumerable, so a foreach over it runs through the COM enumerator declared below.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("AD0FE6FF-5629-4751-82EE-6C48D125CF74"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IParticipants : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, and new hides the inherited method so that this marshaled
        /// version is called. Elements arrive typed as object and must be cast.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// AddSelf and AddSelfDialOut take no arguments and return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void AddSelf();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void AddSelfDialOut();
        /// <summary>
        /// The Call argument crosses as a COM interface pointer (UnmanagedType.Interface), not as a
        /// VARIANT. AddByDualTransfer takes it the same way.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddByTransfer([MarshalAs(UnmanagedType.Interface), In] Call Call);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void AddByDualTransfer([In, MarshalAs(UnmanagedType.Interface)] Call Call);
        /// <summary>
        /// The three URI-based add methods each send one BSTR and return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void AddParticipant([In, MarshalAs(UnmanagedType.BStr)] string URI);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddNonAVParticipant([MarshalAs(UnmanagedType.BStr), In] string URI);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void AddDialInParticipant([MarshalAs(UnmanagedType.BStr), In] string URI);
    }

    /// <summary>
    /// Unlike the other interfaces in this namespace, the type library flags here omit
    /// FNonExtensible.
    /// </summary>
    [ComImport, Guid("007EF2F7-0D1C-4AB6-BBC9-D436A09D7F2F"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISIPRegistration
    {
        [DispId(1)] DVSIPRegistrationState State { [DispId(1)] get; }
        [DispId(2)] DVSIPRegistrationReasonCode reasonCode { [DispId(2)] get; }
        /// <summary>
        /// SIPResponseCode is read-only next to State and reasonCode; it is a plain int.
        /// </summary>
        [DispId(3)] int SIPResponseCode { [DispId(3)] get; }
        /// <summary>
        /// Enable, Disable and RegisterNow take no arguments and return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void Enable();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disable();
        [DispId(6)] string SIPAddressOfRecord { [DispId(6)] get; }
        [DispId(7)] string SIPRegistrarURL { [DispId(7)] get; }
        [DispId(8)] string SIPRegistrarUser { [DispId(8)] get; }
        [DispId(9)] string SIPRegistrarPassword { [DispId(9)] get; }
        /// <summary>
        /// These three timing values are plain ints. Their units are not stated in this interface.
        /// </summary>
        [DispId(10)] int RegistrationTimeout { [DispId(10)] get; }
        [DispId(11)] int FailedRegistrationRetryTimeout { [DispId(11)] get; }
        [DispId(12)] int RefreshPeriod { [DispId(12)] get; }
        /// <summary>
        /// Eleven optional VARIANTs. The first is named sipAOR, while its read-back property is
        /// SIPAddressOfRecord. savePassword, privateKey and clientCertificate have no getters here.
        /// Named arguments let a caller skip the long positional list.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSIPRegistration([In, Optional, MarshalAs(UnmanagedType.Struct)] object sipAOR, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SIPRegistrarURL, [In, Optional, MarshalAs(UnmanagedType.Struct)] object User, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RegistrationTimeout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FailedRegistrationRetryTimeout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RefreshPeriod, [In, Optional, MarshalAs(UnmanagedType.Struct)] object bypassProxyForRegistration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object savePassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object privateKey, [In, Optional, MarshalAs(UnmanagedType.Struct)] object clientCertificate);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RegisterNow();
        [DispId(15)] int bypassProxyForRegistration { [DispId(15)] get; }
        /// <summary>
        /// Returns the type named certificate as declared.
        /// </summary>
        [DispId(16)] certificate ServerCertificate { [DispId(16)] get; }
        [DispId(17)] string MSSecurityTokenServiceURI { [DispId(17)] get; }
    }

    /// <summary>
    /// A collection of Setting items with name-based helpers. Enumeration uses DispId -4, like the
    /// other collections in this namespace.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9E37FF16-C4CD-4869-BFA3-2D883633899A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISettings : IEnumerable
    {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer the default member for dispatch callers. The index is sent as
        /// a VARIANT, so any value the native side accepts can be passed.
        /// </summary>
        [DispId(0)] Setting this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
        [DispId(1)] int Count { [DispId(1)] get; }
        /// <summary>
        /// SetProperty and GetProperty pass names and values as BSTRs, and GetProperty returns a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void SetProperty([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.BStr), In] string Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetProperty([MarshalAs(UnmanagedType.BStr), In] string Name);
        /// <summary>
        /// The key is a VARIANT whose parameter is named NameOrIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void RemoveProperty([In, MarshalAs(UnmanagedType.Struct)] object NameOrIndex);
        /// <summary>
        /// Takes two BSTRs, a name and a sipAddress.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSipAddress([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr), In] string sipAddress);
    }

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime applies its default, which treats the
    /// interface as dual.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("1A52C5DA-DE86-4BEE-B513-A5315CAEFB8C")]
    public interface IValidationErrors : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0)] IValidationError this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
        [DispId(1)] int Count { [DispId(1)] get; }
        /// <summary>
        /// MethodName is a read-only string alongside Count and the indexer.
        /// </summary>
        [DispId(2)] string MethodName { [DispId(2)] get; }
    }

    /// <summary>
    /// Holds window handles as 32-bit ints. The list is changed only through Add, Remove and
    /// RemoveAll.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("693AAFD1-B4CC-41F2-9E13-3EC3633F9FE7")]
    public interface IWindowHandles : IEnumerable
    {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Add and Remove each take one handle, and RemoveAll takes none.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In] int WindowHandle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void Remove([In] int WindowHandle);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
    }

    /// <summary>
    /// Because this is a ComImport class with a Guid and FCanCreate, new
    /// IncomingPresentationClass() asks COM to create the object by that class ID. With
    /// ClassInterfaceType.None, no class interface is generated, so callers work through the listed
    /// interfaces.
    /// </summary>
    [ComImport, Guid("5B9F7E66-69BA-4541-8EB0-35428F9592C9"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IncomingPresentationClass : IIncomingPresentation, MediaEngineLib.IncomingPresentation, MediaEngineLib.IValidationErrors
    {
        [DispId(1)] public virtual extern DVPresentationState PresentationState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] public virtual extern DVPresentationReasonCode reasonCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        /// <summary>
        /// VideoWindowHandle is the only member of this class with a setter; it takes the handle as
        /// an int.
        /// </summary>
        [DispId(3)] public virtual extern int VideoWindowHandle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] set; }
        /// <summary>
        /// DispId 4 is skipped, and StopPresentation sits at DispId 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void StopPresentation();
        /// <summary>
        /// These IValidationErrors members are implemented explicitly, so they can be reached only
        /// through an IValidationErrors reference, such as a cast of this object.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        /// <summary>
        /// This single public GetEnumerator, which uses the same enumerator marshaler, serves
        /// foreach over this object and the GetEnumerator of the enumerable interfaces it
        /// implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
