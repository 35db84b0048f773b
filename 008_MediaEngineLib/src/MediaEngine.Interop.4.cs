/*
 * Declares managed wrapper classes for COM objects of a media engine: outgoing presentations,
 * participants and their list, a restricted engine, SIP registration, a SOCKS proxy,
 * validation-error lists and window-handle lists. It also declares dispatch event interfaces and
 * matching delegate types. Every class member is extern with InternalCall, so the runtime supplies
 * each body and forwards the call to the COM object; no managed logic runs here. Several classes
 * also implement IValidationErrors, offering an indexer, Count, MethodName and an enumerator next
 * to their main members. Classes marked with ComSourceInterfaces expose .NET events that the
 * runtime connects to the COM object's event source.
 */
namespace MediaEngineLib {
    /// <summary>CoClass OutgoingPresentationClass wraps interface OutgoingPresentation</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("D212583E-7698-43EA-99A7-F06A61FC3D3A")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class OutgoingPresentationClass : IOutgoingPresentation, OutgoingPresentation, IValidationErrors {
        
        /// <summary>
        /// Read-only; each get is a call into the COM object, not a cached managed field. The
        /// getter has no PreserveSig, so a failed HRESULT from the object reaches the caller as an
        /// exception rather than a status value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] public virtual extern DVPresentationState PresentationState { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// The monitor number goes to COM unchanged as a 32-bit int, and this wrapper enforces no
        /// range, so any rejection comes back from the COM object as an exception. MonitorNumber,
        /// below, is the matching read-only value on the same interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void StartMonitorPresentation([System.Runtime.InteropServices.In()] int nMonitor);
        
        /// <summary>
        /// The window handle goes across as a plain 32-bit int. A caller holding an IntPtr must
        /// narrow it first, for example with ToInt32, which throws OverflowException in a 64-bit
        /// process if the value does not fit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void StartWindowPresentation([System.Runtime.InteropServices.In()] int hWnd);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Like every method without PreserveSig, it
        /// signals a failure only by throwing when the COM object returns a failed HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void StopPresentation();
        
        /// <summary>
        /// Read-only enum value of type DVPresentationType. The COM object supplies it on each
        /// read, so two reads may differ if the object has changed in between.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)] public virtual extern DVPresentationType PresentationType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(5)] get; }
        /// <summary>
        /// Keeps its lowercase name because the managed name must stay as declared. It is read
        /// through DispId 6 and returns a DVPresentationReasonCode.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)] public virtual extern DVPresentationReasonCode reasonCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(6)] get; }
        /// <summary>
        /// Plain int counterpart of the nMonitor argument taken by StartMonitorPresentation and
        /// ContinueMonitorPresentation. No conversion or validation happens on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)] public virtual extern int MonitorNumber { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(7)] get; }
        /// <summary>
        /// Returned as a 32-bit int, just as the hWnd arguments are passed. A caller that needs an
        /// IntPtr can wrap it with new IntPtr(value).
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)] public virtual extern int WindowHandle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(8)] get; }
        /// <summary>
        /// Same argument shape as StartMonitorPresentation but bound to its own DispId, 10, so the
        /// two are distinct calls on the COM object. Any DispId here must match the COM type
        /// library, or late-bound calls reach the wrong member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void ContinueMonitorPresentation([System.Runtime.InteropServices.In()] int nMonitor);
        
        /// <summary>
        /// Window-based twin of ContinueMonitorPresentation. The handle crosses as an int, with the
        /// same 64-bit narrowing rule as StartWindowPresentation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void ContinueWindowPresentation([System.Runtime.InteropServices.In()] int hWnd);
        
        /// <summary>
        /// Returns a managed bool. With no MarshalAs, COM interop uses its default boolean form,
        /// VARIANT_BOOL, for this return value, and the runtime converts it to true or false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern bool CanBeShared([System.Runtime.InteropServices.In()] int hWnd);
        
        /// <summary>
        /// The area is given as a top-left corner plus a size, not as two corners. For example, a
        /// region from (100,50) to (740,530) inside the window is passed as nLeftTopX 100,
        /// nLeftTopY 50, nAreaWidth 640 and nAreaHeight 480.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void StartAreaPresentation([System.Runtime.InteropServices.In()] int hWnd, [System.Runtime.InteropServices.In()] int nLeftTopX, [System.Runtime.InteropServices.In()] int nLeftTopY, [System.Runtime.InteropServices.In()] int nAreaWidth, [System.Runtime.InteropServices.In()] int nAreaHeight);
        
        /// <summary>
        /// Takes the same five values in the same order as StartAreaPresentation: the handle, then
        /// the corner, then the width and height. Swapping the size and corner pairs still
        /// compiles, because all five are ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void ContinueAreaPresentation([System.Runtime.InteropServices.In()] int hWnd, [System.Runtime.InteropServices.In()] int nLeftTopX, [System.Runtime.InteropServices.In()] int nLeftTopY, [System.Runtime.InteropServices.In()] int nAreaWidth, [System.Runtime.InteropServices.In()] int nAreaHeight);
        
        /// <summary>
        /// Explicit interface member, so it is reachable only through an IValidationErrors
        /// reference, never directly on OutgoingPresentationClass. The index is an object marshaled
        /// as a VARIANT, so a boxed int or a string both compile; which kinds the COM object
        /// accepts is up to it. DispId 0 makes this the default member for late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] extern IValidationError IValidationErrors.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        /// <summary>
        /// DispIds are scoped per interface, so DispId 1 here does not clash with
        /// PresentationState's DispId 1 on the presentation interface. Each interface resolves its
        /// own numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] extern int IValidationErrors.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Explicit implementation, so the value is read after a cast to IValidationErrors. It
        /// returns a string read from the COM object on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] extern string IValidationErrors.MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Public rather than explicit, so it is callable on the class and also implicitly
        /// satisfies IValidationErrors.GetEnumerator. The custom marshaler turns the COM enumerator
        /// into a System.Collections.IEnumerator. Because the method is public, C# foreach works
        /// directly on this class by pattern, even though the class does not list IEnumerable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>CoClass ParticipantClass wraps interface Participant</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("FEF851D1-4056-4415-A424-151C89EC151E")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ParticipantClass : IParticipant, Participant {
        
        /// <summary>
        /// Read-only string on the participant interface. A null returned by COM reaches the caller
        /// as null, so callers should not assume a non-empty value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] public virtual extern string URI { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// A second, separate read-only string, fetched through DispId 2. It is not derived from
        /// URI on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] public virtual extern string DisplayName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Boolean flag read from the COM object, using the default COM boolean marshaling for its
        /// getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)] public virtual extern bool IsSelf { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(3)] get; }
        /// <summary>
        /// Typed as DVParticipantState. It is separate from MediaState and MediaMode, which are
        /// read through their own DispIds and enum types.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)] public virtual extern DVParticipantState State { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(4)] get; }
        /// <summary>
        /// Enum value of type DVParticipantMediaState, read on each access. It is independent of
        /// State above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)] public virtual extern DVParticipantMediaState MediaState { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(5)] get; }
        /// <summary>
        /// Enum value of type DVParticipantMediaMode, read-only here with no setter on this
        /// wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)] public virtual extern DVParticipantMediaMode MediaMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(6)] get; }
        /// <summary>
        /// Exposed as a raw int rather than an enum. To ask about one action in typed form, use
        /// IsActionAllowed with a DVAllowedParticipantAction value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)] public virtual extern int AllowedActions { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(7)] get; }
        /// <summary>
        /// Takes no arguments. A call the COM object refuses surfaces as an exception, and
        /// AllowedActions and IsActionAllowed let callers check before calling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void Hold();
        
        /// <summary>
        /// Parameterless counterpart to Hold, at DispId 11. The two are independent calls with no
        /// managed state between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void Resume();
        
        /// <summary>
        /// Parameterless, at DispId 12. It is a separate member from Remove, which has its own
        /// DispId, 15.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void Hangup();
        
        /// <summary>
        /// Parameterless; a rejected call is reported by an exception from the COM object, not by a
        /// return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void Mute();
        
        /// <summary>
        /// Counterpart to Mute at the next DispId. Neither method returns a status, so callers read
        /// the state properties to see the effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void Unmute();
        
        /// <summary>
        /// Shares its name with WindowHandlesClass.Remove, but that one takes a handle. This one
        /// takes no arguments and acts on this participant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern void Remove();
        
        /// <summary>
        /// The enum argument is passed by value to COM, and a bool comes back under default COM
        /// boolean marshaling. It is the typed alternative to reading AllowedActions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern bool IsActionAllowed([System.Runtime.InteropServices.In()] DVAllowedParticipantAction ac);
    }
    
    /// <summary>CoClass ParticipantsClass wraps interface Participants</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("MediaEngineLib._IParticipantsEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("29CD37D3-6A5F-4587-A8FE-306FDE62A521")]
    public class ParticipantsClass : IParticipants, Participants, _IParticipantsEvents_Event, IValidationErrors, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM id for a new enumerator, and the class lists IEnumerable,
        /// so foreach over a ParticipantsClass uses this method. It is distinct from the explicit
        /// IValidationErrors.GetEnumerator further down, which a cast to IValidationErrors selects
        /// instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Parameterless. Participants added this way, or by the other Add methods, are announced
        /// through the OnParticipantCreated event declared at the end of this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void AddSelf();
        
        /// <summary>
        /// Parameterless and distinct from AddSelf, with its own DispId, 4. Neither method returns
        /// the new participant; the event or enumeration is how a caller gets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void AddSelfDialOut();
        
        /// <summary>
        /// The parameter has the same name as its type, Call, and is passed as a COM interface
        /// pointer. A managed object that does not wrap a COM Call interface cannot be marshaled
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void AddByTransfer([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call Call);
        
        /// <summary>
        /// Same signature and marshaling as AddByTransfer but bound to DispId 6, so the COM object
        /// treats the two as separate operations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void AddByDualTransfer([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call Call);
        
        /// <summary>
        /// The URI is marshaled as a BSTR; a null string crosses as a null BSTR. Any format checks
        /// happen on the COM side and surface as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern void AddParticipant([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URI);
        
        /// <summary>
        /// Same BSTR argument as AddParticipant but a different DispId, 8. The name is kept exactly
        /// as declared because late binding and source callers both rely on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void AddNonAVParticipant([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URI);
        
        /// <summary>
        /// Third of the URI-taking add methods, at DispId 9. All three pass only the string, so any
        /// distinction between them lives in the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern void AddDialInParticipant([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URI);
        
        /// <summary>
        /// Reachable only through an IValidationErrors reference. Its DispId 0 belongs to that
        /// interface's dispatch space, not to the participants interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] extern IValidationError IValidationErrors.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        /// <summary>
        /// Explicit Count from IValidationErrors. Being explicit, it does not appear on the class
        /// itself, so there is no plain Count member to confuse with the number of participants.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] extern int IValidationErrors.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Explicit string property, read through IValidationErrors with DispId 2 in that
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] extern string IValidationErrors.MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Explicit and separate from the public GetEnumerator above. Casting the object to
        /// IValidationErrors and enumerating calls this method, while foreach on the class calls
        /// the DispId -4 one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
        /// <summary>
        /// Declared through ComSourceInterfaces with the _IParticipantsEvents source, so adding a
        /// handler goes through the runtime's COM event provider. That provider connects a sink to
        /// the object's event source instead of storing the delegate in a field.
        /// </summary>
        public virtual extern event _IParticipantsEvents_OnParticipantCreatedEventHandler OnParticipantCreated;
        /// <summary>
        /// Companion event from the same source interface. Detaching a handler with -= goes back
        /// through the same event provider that attached it.
        /// </summary>
        public virtual extern event _IParticipantsEvents_OnParticipantRemovedEventHandler OnParticipantRemoved;
    }
    
    /// <summary>CoClass RestrictedMediaEngineClass wraps interface RestrictedMediaEngine</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("58771314-77A3-4D28-B1BB-1E0A26E9DDC7")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RestrictedMediaEngineClass : IMediaEngine, RestrictedMediaEngine {
        
        /// <summary>
        /// Returns an object typed as the Endpoint interface, wrapped by the runtime for the COM
        /// pointer the object hands back. It is read-only, with no setter here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] public virtual extern Endpoint Endpoint { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Read-only accessor for an AddressBook object. The _IAddressBookEvents interface and its
        /// delegate near the end of this namespace describe an event that carries a Directory.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] public virtual extern AddressBook AddressBook { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Read-only accessor returning a DebugLogging interface object. Nothing is created on the
        /// managed side; each get asks the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)] public virtual extern DebugLogging DebugLogging { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(3)] get; }
        /// <summary>
        /// The profile string is marshaled as a BSTR. Any failure during initialization reaches the
        /// caller as an exception, because the method returns void without PreserveSig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Initialize([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string applicationProfile);
        
        /// <summary>
        /// Parameterless and void. Which calls remain valid afterwards is decided by the COM
        /// object, since this wrapper keeps no state to guard them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void Terminate();
        
        /// <summary>
        /// Read-only accessor for a HardwareCaps interface object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)] public virtual extern HardwareCaps HardwareCaps { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(6)] get; }
        /// <summary>
        /// Read-only accessor for a Licensing interface object, fetched through DispId 7.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)] public virtual extern Licensing Licensing { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(7)] get; }
        /// <summary>
        /// Read-only DVRemoteMode value. It has a different type from RemoteModeConstraint below,
        /// which is a MediaEngineMode.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)] public virtual extern DVRemoteMode RemoteMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(8)] get; }
        /// <summary>
        /// The only property in this class with both a getter and a setter; assigning it calls the
        /// COM setter at DispId 9. Its type, MediaEngineMode, is also what IsModeAllowed takes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)] public virtual extern MediaEngineMode RemoteModeConstraint { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(9)] set; }
        /// <summary>
        /// The DispId jumps from 9 to 12 here, and it must stay as the type library defines it. The
        /// method returns a bool under default COM boolean marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern bool IsModeAllowed([System.Runtime.InteropServices.In()] MediaEngineMode Mode);
    }
    
    /// <summary>CoClass SIPRegistrationClass wraps interface SIPRegistration</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("25E1FDEA-1B17-4570-BD4E-F1DAC6EB63C5")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SIPRegistrationClass : ISIPRegistration, SIPRegistration, IValidationErrors {
        
        /// <summary>
        /// Read-only DVSIPRegistrationState, paired with reasonCode and SIPResponseCode for
        /// describing the registration outcome.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] public virtual extern DVSIPRegistrationState State { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Lowercase name kept as declared; it returns a DVSIPRegistrationReasonCode through DispId
        /// 2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] public virtual extern DVSIPRegistrationReasonCode reasonCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Returned as a raw int with no enum mapping on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)] public virtual extern int SIPResponseCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(3)] get; }
        /// <summary>
        /// Parameterless and void. State, reasonCode and SIPResponseCode are where the outcome can
        /// be read afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Enable();
        
        /// <summary>
        /// Parameterless counterpart of Enable, at DispId 5. It returns no result of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void Disable();
        
        /// <summary>
        /// Read-only here. The value is supplied through SetSIPRegistration, since this class
        /// declares no setter for it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)] public virtual extern string SIPAddressOfRecord { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(6)] get; }
        /// <summary>
        /// Shares its name with a SetSIPRegistration parameter. It is read-only on this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)] public virtual extern string SIPRegistrarURL { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(7)] get; }
        /// <summary>
        /// Read-only string on the registration interface, fetched through DispId 8.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)] public virtual extern string SIPRegistrarUser { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(8)] get; }
        /// <summary>
        /// Exposed as a readable string through DispId 9. Any value read here comes back through
        /// COM marshaling as a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)] public virtual extern string SIPRegistrarPassword { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(9)] get; }
        /// <summary>
        /// Plain int with no unit stated in the code. It carries the same name as a
        /// SetSIPRegistration parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)] public virtual extern int RegistrationTimeout { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(10)] get; }
        /// <summary>
        /// Int value, read-only, named like the matching SetSIPRegistration parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)] public virtual extern int FailedRegistrationRetryTimeout { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(11)] get; }
        /// <summary>
        /// Int value, read-only, and also settable only by way of SetSIPRegistration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)] public virtual extern int RefreshPeriod { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(12)] get; }
        /// <summary>
        /// All eleven arguments are optional objects marshaled as VARIANTs, so a caller can supply
        /// any subset and C# lets trailing ones be omitted. Several parameter names match the
        /// read-only properties above, and because those properties have no setters, this single
        /// call is how new values are handed to the COM object. Since the arguments are untyped
        /// objects, a value of the wrong type compiles and only fails at the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void SetSIPRegistration([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object sipAOR, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SIPRegistrarURL, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object User, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RegistrationTimeout, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FailedRegistrationRetryTimeout, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RefreshPeriod, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bypassProxyForRegistration, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object savePassword, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object privateKey, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object clientCertificate);

        /// <summary>
        /// Parameterless and void, separate from Enable and SetSIPRegistration. Any failure arrives
        /// as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void RegisterNow();

        /// <summary>
        /// Typed as int even though SetSIPRegistration takes the matching value as an untyped
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)] public virtual extern int bypassProxyForRegistration { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(15)] get; }
        /// <summary>
        /// Returns the interface type named certificate exactly as declared, wrapped for the COM
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)] public virtual extern certificate ServerCertificate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(16)] get; }
        /// <summary>
        /// Read-only string, kept under its declared name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)] public virtual extern string MSSecurityTokenServiceURI { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(17)] get; }
        /// <summary>
        /// Explicit IValidationErrors indexer with a VARIANT index. It is used only after a cast,
        /// so it does not appear among the registration members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] extern IValidationError IValidationErrors.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        /// <summary>
        /// Explicit Count. Its DispId 1 sits in the IValidationErrors space and does not collide
        /// with the State property's DispId 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] extern int IValidationErrors.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Explicit string property, reached only through an IValidationErrors reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] extern string IValidationErrors.MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Public, so it implements IValidationErrors.GetEnumerator implicitly and also lets C#
        /// foreach work on the class by pattern. The custom marshaler adapts the COM enumerator for
        /// managed iteration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>CoClass SOCKSProxyClass wraps interface SOCKSProxy</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("FDAD570E-6D0B-495F-8279-5882EB5298FC")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SOCKSProxyClass : ISOCKSProxy, SOCKSProxy, IValidationErrors {
        
        /// <summary>
        /// This class declares only IValidationErrors members. This explicit indexer is therefore
        /// reached through a cast, with its object index passed as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] extern IValidationError IValidationErrors.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        /// <summary>
        /// Explicit Count, reached through an IValidationErrors reference. It is read from COM on
        /// each access.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] extern int IValidationErrors.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Explicit string property, read through DispId 2 of IValidationErrors.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] extern string IValidationErrors.MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// The only public member of this class, so foreach on a SOCKSProxyClass reference uses it
        /// by pattern. It also serves as the IValidationErrors enumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>CoClass ValidationErrorsClass wraps interface ValidationErrors</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("04CC3110-D9B2-4FCF-9FEA-088C08E8B091")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ValidationErrorsClass : IValidationErrors, ValidationErrors, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 marks the standard COM enumerator, and the class lists IEnumerable, so foreach
        /// uses it. Each item comes from the COM enumerator through the custom marshaler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Unlike in the other classes, the indexer here is public, so it can be used directly on
        /// the class. The index is an object marshaled as a VARIANT, and DispId 0 makes it the
        /// default member for late binding.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] public virtual extern IValidationError this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        /// <summary>
        /// Public Count, read from COM on each access. Iterating with foreach and indexing both go
        /// to the same COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] public virtual extern int Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Public string property at DispId 2. The other classes expose the same member only
        /// explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] public virtual extern string MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
    }
    
    /// <summary>CoClass WindowHandlesClass wraps interface WindowHandles</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("MediaEngineLib._IWindowHandlesEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("6180CDFC-0911-48E7-9C73-0E8355C47CF3")]
    public class WindowHandlesClass : IWindowHandles, WindowHandles, _IWindowHandlesEvents_Event, IValidationErrors, System.Collections.IEnumerable {
        
        /// <summary>
        /// Public enumerator at DispId -4, used by foreach because the class lists IEnumerable. It
        /// is distinct from the explicit IValidationErrors.GetEnumerator below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The handle goes as a 32-bit int, so an IntPtr must be narrowed first. Additions are
        /// announced by the OnWindowHandleAdded event at the end of this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void Add([System.Runtime.InteropServices.In()] int WindowHandle);
        
        /// <summary>
        /// Takes the same int handle that Add received. Unlike RemoveAll, it targets one entry, and
        /// it is reported through OnWindowHandleRemoved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Remove([System.Runtime.InteropServices.In()] int WindowHandle);
        
        /// <summary>
        /// Parameterless. It is kept separate from Remove with its own DispId, 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// Explicit IValidationErrors indexer, so it is not confused with the handle list when
        /// working through the class reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)] extern IValidationError IValidationErrors.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(0)] get; }
        /// <summary>
        /// Explicit Count. Being explicit, it does not count window handles; it belongs only to the
        /// IValidationErrors view of this object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)] extern int IValidationErrors.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// Explicit string property, reached after a cast to IValidationErrors.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)] extern string IValidationErrors.MethodName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Explicit enumerator. A cast to IValidationErrors selects it, while foreach on the class
        /// selects the public DispId -4 enumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
        /// <summary>
        /// Backed by the _IWindowHandlesEvents source named in ComSourceInterfaces. Attaching a
        /// handler makes the runtime's event provider connect a sink to the COM object.
        /// </summary>
        public virtual extern event _IWindowHandlesEvents_OnWindowHandleAddedEventHandler OnWindowHandleAdded;
        /// <summary>
        /// Companion event from the same source. Handlers attached and detached with += and -= go
        /// through the same runtime provider as OnWindowHandleAdded.
        /// </summary>
        public virtual extern event _IWindowHandlesEvents_OnWindowHandleRemovedEventHandler OnWindowHandleRemoved;
    }
    
    #pragma warning disable 1591
    
    #region _IAddressBookEvents
    /// <summary>RCW for event interface _IAddressBookEvents</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E9F83A08-117C-4DC9-82CE-372CD9A59514")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IAddressBookEvents {
        
        /// <summary>Dispatch method OnDirectoryUpdated</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void OnDirectoryUpdated([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Directory pDirectory);
    }
    #endregion
    
    /// <summary>Handler for _IAddressBookEvents.OnDirectoryUpdated</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IAddressBookEvents_OnDirectoryUpdatedEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Directory pDirectory);
    
    #region _ICSTASessionEvents
    /// <summary>RCW for event interface _ICSTASessionEvents</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("A0E31909-FCFD-4AE4-B137-3C9E9858866E")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ICSTASessionEvents {
        
        /// <summary>Dispatch method OnCSTASessionState</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void OnCSTASessionState([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] CSTASessionState newState, [System.Runtime.InteropServices.In()] DVCSTAReasonCode reasonCode);
        
        /// <summary>Dispatch method OnIncomingRequest</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void OnIncomingRequest([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] int requestID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string request);
        
        /// <summary>Dispatch method OnIncomingRequestTimeout</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void OnIncomingRequestTimeout([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] int requestID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string request);
        
        /// <summary>Dispatch method OnIncomingResponse</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void OnIncomingResponse([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] int responseID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string request, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string response);
        
        /// <summary>Dispatch method OnIncomingResponseFailure</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void OnIncomingResponseFailure([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] int requestID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string request, [System.Runtime.InteropServices.In()] int SIPResultCode);
    }
    #endregion
    
    /// <summary>Handler for _ICSTASessionEvents.OnCSTASessionState</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ICSTASessionEvents_OnCSTASessionStateEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] CSTASessionState newState, [System.Runtime.InteropServices.In()] DVCSTAReasonCode reasonCode);
    
    /// <summary>Handler for _ICSTASessionEvents.OnIncomingRequest</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ICSTASessionEvents_OnIncomingRequestEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] int requestID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string request);
    
    /// <summary>Handler for _ICSTASessionEvents.OnIncomingRequestTimeout</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ICSTASessionEvents_OnIncomingRequestTimeoutEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] int requestID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string request);
    
    /// <summary>Handler for _ICSTASessionEvents.OnIncomingResponseFailure</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ICSTASessionEvents_OnIncomingResponseFailureEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession, [System.Runtime.InteropServices.In()] int requestID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string request, [System.Runtime.InteropServices.In()] int SIPResultCode);
    #pragma warning restore 1591
}
