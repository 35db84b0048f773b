/*
 * Declares .NET views of a COM media engine's callbacks and objects, so managed code can handle
 * its events and create its contact and device objects. The dispatch-only event interfaces list
 * callbacks by DispId, for LDAP refresh, participants, settings and window handles. The delegate
 * types repeat callback parameter lists for handlers written in .NET. The two creatable class
 * wrappers, contactClass and deviceClass, hold no managed state: every member is an extern the
 * runtime forwards to the COM object, and each also exposes an IValidationErrors collection
 * through explicit implementation.
 */
namespace MediaEngineLib
{
    /// <summary>
    /// ComVisible(false) keeps this delegate out of what COM sees, so it exists only for .NET
    /// subscribers. MarshalAs(Interface) delivers the ConferenceService argument as a COM interface
    /// pointer wrapped in a runtime callable wrapper.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnConferenceServiceProvisionedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ConferenceService pConfSvc);

    /// <summary>
    /// Takes no arguments, so a handler learns only that availability changed; any detail has to be
    /// read from the device objects afterwards.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnDeviceAvailabilityChangedEventHandler();

    /// <summary>
    /// Like the availability handler, this carries no data about which device was selected.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnDeviceSelectionChangedEventHandler();

    /// <summary>
    /// All three arguments are enum values passed by value: the new traversal state, the reason
    /// code for it and the firewall type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnFirewallTraversalStateEventHandler([System.Runtime.InteropServices.In] DVFirewallTraversalState newState, [System.Runtime.InteropServices.In] DVFirewallTraversalReasonCode reasonCode, [System.Runtime.InteropServices.In] DVFirewallType firewallType);

    /// <summary>
    /// The CSTASession argument arrives as an interface pointer, like the other object-carrying
    /// handlers here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnIncomingCSTASessionEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession);

    /// <summary>
    /// pConference is Optional and marshalled as Struct, which for an object parameter means a COM
    /// VARIANT. Its contents are untyped, so a handler has to check what it holds before casting it
    /// to a conference type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnIncomingCallEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pConference);

    /// <summary>
    /// newState arrives as a bool, paired with a reason code enum.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnNewCallAllowedStateEventHandler([System.Runtime.InteropServices.In] bool newState, [System.Runtime.InteropServices.In] DVNewCallAllowedReasonCode reasonCode);

    /// <summary>
    /// Same shape as the new-call handler, but with its own reason code enum.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnNewConferenceAllowedStateEventHandler([System.Runtime.InteropServices.In] bool newState, [System.Runtime.InteropServices.In] DVNewConferenceAllowedReasonCode reasonCode);

    /// <summary>
    /// Unlike the incoming-call handler, this one passes only the Call pointer, with no conference
    /// argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnOutgoingCallEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);

    /// <summary>
    /// The new volume arrives as a plain 32-bit int; nothing in this declaration limits its range.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IEndpointEvents_OnRingingVolumeChangedEventHandler([System.Runtime.InteropServices.In] int newVal);

    /// <summary>
    /// InterfaceIsIDispatch means the COM source calls this interface through IDispatch::Invoke by
    /// DispId. The DispId values must therefore stay matched to the COM type library, while method
    /// order in this declaration does not matter. The Guid identifies the interface when a sink is
    /// connected.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("D03864B7-EDD7-4FB8-B9BE-E1A2BF698D67")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ILDAPSettingsEvents
    {
        /// <summary>
        /// This is the only callback here that carries PreserveSig, so its managed signature is
        /// taken as the native one rather than being built around a hidden HRESULT return.
        /// RefreshTime crosses COM as an OLE Automation DATE, which holds less precision than
        /// DateTime ticks.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLDAPRefreshState([System.Runtime.InteropServices.In] DVLdapStatus RefreshStatus, [System.Runtime.InteropServices.In] System.DateTime RefreshTime);
    }

    /// <summary>
    /// Repeats the parameter list of OnLDAPRefreshState, so a .NET handler receives the same status
    /// and time values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILDAPSettingsEvents_OnLDAPRefreshStateEventHandler([System.Runtime.InteropServices.In] DVLdapStatus RefreshStatus, [System.Runtime.InteropServices.In] System.DateTime RefreshTime);

    /// <summary>
    /// Dispatch-only callback interface for participant changes; its two callbacks use DispIds 1
    /// and 2.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("38454D88-A476-4A73-A5E2-29484400DB23")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IParticipantsEvents
    {
        /// <summary>
        /// Passes the owning Conference and the Participant as interface pointers, plus a state
        /// value and a reason code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnParticipantCreated([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant, [System.Runtime.InteropServices.In] DVParticipantState State, [System.Runtime.InteropServices.In] DVParticipantReasonCode reasonCode);

        /// <summary>
        /// Removal carries only the conference and the participant, with no state or reason code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnParticipantRemoved([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant);
    }

    /// <summary>
    /// Matches OnParticipantCreated exactly, including both enum arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IParticipantsEvents_OnParticipantCreatedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant, [System.Runtime.InteropServices.In] DVParticipantState State, [System.Runtime.InteropServices.In] DVParticipantReasonCode reasonCode);

    /// <summary>
    /// Dispatch-only callback interface for settings being added or removed, following the same
    /// DispId matching rule.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("9BAB8D8B-7039-4698-B311-648F54DFB312")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ISettingsEvents
    {
        /// <summary>
        /// The created Setting arrives as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSettingCreated([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Setting pSetting);

        /// <summary>
        /// The same argument shape as OnSettingCreated, distinguished only by DispId 2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSettingRemoved([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Setting pSetting);
    }

    /// <summary>
    /// Delegate form of OnSettingCreated.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISettingsEvents_OnSettingCreatedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Setting pSetting);

    /// <summary>
    /// Delegate form of OnSettingRemoved.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISettingsEvents_OnSettingRemovedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Setting pSetting);


    /// <summary>
    /// Dispatch-only callback interface that reports window handles by value.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("988237DC-F1E3-4265-BBFA-10C94FA3DFEA")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWindowHandlesEvents
    {
        /// <summary>
        /// WindowHandle is passed as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnWindowHandleAdded([System.Runtime.InteropServices.In] int WindowHandle);

        /// <summary>
        /// Same argument as OnWindowHandleAdded, distinguished by DispId 2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnWindowHandleRemoved([System.Runtime.InteropServices.In] int WindowHandle);
    }

    /// <summary>
    /// Delegate form of OnWindowHandleAdded with the same int argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IWindowHandlesEvents_OnWindowHandleAddedEventHandler([System.Runtime.InteropServices.In] int WindowHandle);

    /// <summary>
    /// Delegate form of OnWindowHandleRemoved.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IWindowHandlesEvents_OnWindowHandleRemovedEventHandler([System.Runtime.InteropServices.In] int WindowHandle);

    /// <summary>
    /// The Guid is the CLSID, so new contactClass() makes the runtime create the COM object for
    /// that CLSID, and creation throws a COMException when the class is not registered.
    /// ClassInterfaceType.None generates no class interface, so callers use the members declared
    /// here or cast to IContact, contact or IValidationErrors.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5BF62CDD-ADC0-41B1-AEE8-7B82DA4C06D5")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class contactClass : IContact, contact, IValidationErrors
    {
        /// <summary>
        /// extern with InternalCall and MethodCodeType.Runtime means the runtime supplies the body
        /// and forwards the call to the COM object. Only getters are declared, so ContactID is
        /// read-only from .NET.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] public virtual extern string ContactID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        [System.Runtime.InteropServices.DispId(2)] public virtual extern string DisplayName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        [System.Runtime.InteropServices.DispId(3)] public virtual extern string PrimaryURL { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(3)] get; }
        /// <summary>
        /// Editable is read from the COM object; Set and Delete below do not consult it on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)] public virtual extern bool Editable { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(4)] get; }
        /// <summary>
        /// Returns the COM-side Attributes object through its interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)] public virtual extern Attributes Attributes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(5)] get; }
        /// <summary>
        /// Both arguments are optional VARIANTs, so a caller may omit either one, naming the other
        /// if the first is skipped. How an omitted value is treated is decided by the COM
        /// implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Set([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object DisplayName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PrimaryURL);
        
        /// <summary>
        /// Forwards to DispId 7 on the COM object; nothing on the managed side changes after the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// This is an explicit implementation, so the indexer, Count and MethodName can be reached
        /// only through an IValidationErrors reference. DispId 0 makes the indexer the default
        /// member of that dispatch interface. index is sent as a VARIANT, so the COM object decides
        /// which index types it accepts. Reusing DispIds 0–2 alongside the contact members is
        /// allowed because each interface dispatches separately.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] extern IValidationError IValidationErrors.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        [System.Runtime.InteropServices.DispId(1)] extern int IValidationErrors.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// MethodName has only a getter, like the other validation members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] extern string IValidationErrors.MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// The custom marshaler turns the COM enumerator (IEnumVARIANT) into a
        /// System.Collections.IEnumerator. Because this method is public, foreach works directly on
        /// a contactClass instance and yields untyped objects.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Creatable COM class for a device, built like contactClass: the Guid is the CLSID, no class
    /// interface is generated, and all members forward to the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("D9D660F3-03F3-4934-AB6B-905A8342F96C")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class deviceClass : IDevice, device, IValidationErrors
    {
        /// <summary>
        /// UniqueId, Name, Type and IsAvailable are getter-only, so their values can change only on
        /// the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] public virtual extern string UniqueId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        [System.Runtime.InteropServices.DispId(2)] public virtual extern string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        [System.Runtime.InteropServices.DispId(3)] public virtual extern DVDeviceType Type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(3)] get; }
        [System.Runtime.InteropServices.DispId(4)] public virtual extern bool IsAvailable { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(4)] get; }
        /// <summary>
        /// Priority has no setter; writes go through SetPriority at DispId 8, so reading and
        /// writing use separate dispatch members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)] public virtual extern int Priority { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(5)] get; }
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPriority([System.Runtime.InteropServices.In] int Priority);
        
        /// <summary>
        /// parentWindow takes a window handle as a 32-bit int, the same handle width used by the
        /// window-handle events.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EditProperties([System.Runtime.InteropServices.In] int parentWindow);
        
        /// <summary>
        /// These are the same explicit IValidationErrors members as on contactClass, with the same
        /// DispIds, reachable only by casting to that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] extern IValidationError IValidationErrors.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        [System.Runtime.InteropServices.DispId(1)] extern int IValidationErrors.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        [System.Runtime.InteropServices.DispId(2)] extern string IValidationErrors.MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// As on contactClass, this marshaler makes the device object usable in foreach over
        /// untyped items.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
