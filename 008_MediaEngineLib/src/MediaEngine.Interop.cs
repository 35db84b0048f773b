/*
 * Declares runtime-callable wrappers for the creatable COM classes of a media engine type library:
 * calls and their info, the call log, RTP statistics, the call collection, certificate retrieval,
 * codec settings, conferences, conference services, contacts and DirectSound device lookup. No
 * member has a body. Each is extern with InternalCall, so the runtime forwards it through the
 * wrapper to the COM object, matched by the listed interfaces and dispatch IDs, and a failing
 * HRESULT surfaces as an exception. Objects pass between these classes as interface references:
 * collections hand out Call, Conference or ConferenceService objects, and a call's CallInfo leads
 * on to signaling, RTP and media info. Classes that name a source interface raise COM callbacks as
 * extern .NET events.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MediaEngineLib
{
	/// <summary>
	/// ComImport with this Guid means `new CallClass()` asks COM to create the object with that
	/// class ID, and FCanCreate marks it creatable. ClassInterfaceType.None generates no class
	/// interface, so the COM members are reached through ICall, Call and the event interface.
	/// ComSourceInterfaces takes a null-separated list of outgoing interfaces ended by a double
	/// null, hence the trailing \0 characters. _ICallEvents is the one that feeds the events at the
	/// end of this class.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("597817D0-6BEE-4D8F-B49D-DB40A5DBE715"), ComSourceInterfaces("MediaEngineLib._ICallEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CallClass
		: ICall, Call, _ICallEvents_Event
	{
		/// <summary>
		/// Methods here use dispatch IDs 1 to 14 and properties 15 to 34; these must match the type
		/// library. Renumbering or reusing one would send late-bound calls to a different member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void Invite();

		/// <summary>
		/// Takes no arguments and returns nothing; an error from the engine reaches the caller only
		/// as an exception from this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Answer();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Refuse();

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Hangup();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void Hold();

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Resume();

		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reinvite();

		/// <summary>
		/// The enum goes across by value as its integer; [In] marks it input-only, so nothing is
		/// copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void SendDTMFTone([In] DTMFDigit digit);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern void Remove();

		/// <summary>
		/// Both strings are marshaled as BSTRs allocated for the call and freed afterwards. A null
		/// C# string becomes a null BSTR, not an empty one.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Transfer([In][MarshalAs(UnmanagedType.BStr)]String targetURL, [MarshalAs(UnmanagedType.BStr), In]String targetDisplayName);

		/// <summary>
		/// Takes two target pairs, one for each side of the transfer. The returned interface
		/// pointer is wrapped as a Call because of the return MarshalAs attribute, so the caller
		/// gets a wrapper it can use like any other Call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern Call DualTransfer([MarshalAs(UnmanagedType.BStr), In]String myTargetURL, [In][MarshalAs(UnmanagedType.BStr)]String myTargetDisplayName, [MarshalAs(UnmanagedType.BStr), In]String theirTargetURL, [In][MarshalAs(UnmanagedType.BStr)]String theirTargetDisplayName);

		/// <summary>
		/// Returns a Call wrapper, like DualTransfer. RejectTransfer below takes no arguments and
		/// returns nothing.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Call AcceptTransfer();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern void RejectTransfer();

		/// <summary>
		/// The message is sent as a single BSTR; this wrapper applies no length or format rule.
		/// </summary>
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SendVRCPMessage([In][MarshalAs(UnmanagedType.BStr)]String message);
		/// <summary>
		/// Each property repeats its DispId on the property and on every accessor, and the
		/// accessors use InternalCall with MethodCodeType.Runtime so the runtime supplies their
		/// bodies. Properties with only a getter, like State, cannot be assigned from C#.
		/// </summary>
		[DispId(15)] public virtual extern DVCallState State { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(15)] get; }
		[DispId(16)] public virtual extern DVCallMode Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(16)] get; }
		[DispId(17)] public virtual extern string CallID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(17)] get; }
		[DispId(18)] public virtual extern CallInfo CallInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(18)] get; }
		/// <summary>
		/// AllowAudio and AllowVideo are typed int, not bool. Whatever values the COM object
		/// accepts pass through unchecked.
		/// </summary>
		[DispId(19)] public virtual extern int AllowAudio { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(19)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(19)] set; }
		[DispId(20)] public virtual extern int AllowVideo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(20)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(20)] set; }
		/// <summary>
		/// AllowedVideoMode can be set, but VideoMode next to it is read-only; both use the
		/// DVMediaMode enum.
		/// </summary>
		[DispId(21)] public virtual extern DVMediaMode AllowedVideoMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(21)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(21)] set; }
		[DispId(22)] public virtual extern DVMediaMode VideoMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(22)] get; }
		[DispId(23)] public virtual extern int HasVideo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(23)] get; }
		[DispId(24)] public virtual extern int VideoWindowHandle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(24)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(24)] set; }
		/// <summary>
		/// The Maximum bitrate pair can be read and written, while the Negotiated pair at DispIds
		/// 27 and 28 is read-only.
		/// </summary>
		[DispId(25)] public virtual extern int MaximumReceiveBitrate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(25)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(25)] set; }
		[DispId(26)] public virtual extern int MaximumTransmitBitrate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(26)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(26)] set; }
		[DispId(27)] public virtual extern int NegotiatedReceiveBitrate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(27)] get; }
		[DispId(28)] public virtual extern int NegotiatedTransmitBitrate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(28)] get; }
		/// <summary>
		/// Each of these getters returns another COM object wrapped in its own interface. A
		/// property may share its name with its type, as FECCManager does, because C# resolves the
		/// two by context.
		/// </summary>
		[DispId(29)] public virtual extern FECCManager FECCManager { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(29)] get; }
		[DispId(30)] public virtual extern IncomingPresentation IncomingPresentation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(30)] get; }
		[DispId(31)] public virtual extern OutgoingPresentation OutgoingPresentation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(31)] get; }
		[DispId(32)] public virtual extern certificate RemoteCertificate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(32)] get; }
		/// <summary>
		/// UseRemoteOffer is another int-typed setting. AllowedAudioMode pairs with
		/// AllowedVideoMode above, using the same enum.
		/// </summary>
		[DispId(33)] public virtual extern int UseRemoteOffer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(33)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(33)] set; }
		[DispId(34)] public virtual extern DVMediaMode AllowedAudioMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(34)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(34)] set; }
		/// <summary>
		/// Adding a handler goes through _ICallEvents_Event. The interop layer implements it by
		/// connecting to the COM object's connection point for _ICallEvents and invoking the
		/// handler when the object raises the callback. Removing a handler goes through the same
		/// interface.
		/// </summary>
		public virtual extern event _ICallEvents_OnCallStateEventHandler OnCallState;
		public virtual extern event _ICallEvents_OnUpdatedInfoEventHandler OnUpdatedInfo;
		public virtual extern event _ICallEvents_OnTransferOfferedEventHandler OnTransferOffered;
		public virtual extern event _ICallEvents_OnIncomingPresentationStateEventHandler OnIncomingPresentationState;
		public virtual extern event _ICallEvents_OnOutgoingPresentationStateEventHandler OnOutgoingPresentationState;
		public virtual extern event _ICallEvents_OnUpdatedFECCStateEventHandler OnUpdatedFECCState;
		public virtual extern event _ICallEvents_OnIncomingVRCPMessageEventHandler OnIncomingVRCPMessage;
	}

	/// <summary>
	/// Holds the details of one call, as reached from Call.CallInfo. Its dispatch IDs restart at 1
	/// because they belong to ICallInfo, which is numbered separately from ICall. It names no
	/// source interface, so it raises no events.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("CE611358-D176-477F-802D-27D8C45A5D99")]
public class CallInfoClass : 
    ICallInfo, CallInfo
    {
		/// <summary>
		/// Most members here are read-only; MetaData and SynchronizationPending further down are
		/// the only ones with setters.
		/// </summary>
		[DispId(1)] public virtual extern string CallID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] public virtual extern DVCallType Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		[DispId(3)] public virtual extern string RemoteDisplayName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
		[DispId(4)] public virtual extern string RemoteURL { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
		[DispId(5)] public virtual extern string RemoteContact { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] get; }
		[DispId(6)] public virtual extern string LocalDisplayName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] get; }
		[DispId(7)] public virtual extern string LocalURL { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] get; }
		/// <summary>
		/// The three timestamps are non-nullable DateTime values, so there is no null to mark a
		/// call that was never accepted or has not ended. The value is whatever the COM object
		/// returns.
		/// </summary>
		[DispId(8)] public virtual extern System.DateTime StartTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] get; }
		[DispId(9)] public virtual extern System.DateTime AcceptTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] get; }
		[DispId(10)] public virtual extern System.DateTime EndTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] get; }
		[DispId(11)] public virtual extern DVCallReasonCode EndReasonCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] get; }
		/// <summary>
		/// RTPInfo's type, CallRTPInfo, is the interface that CallRTPInfoClass further down
		/// implements, so its result can be indexed, counted and enumerated.
		/// </summary>
		[DispId(12)] public virtual extern CallSignalingInfo SignalingInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] get; }
		[DispId(13)] public virtual extern CallRTPInfo RTPInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(13)] get; }
		[DispId(14)] public virtual extern CallMediaInfo MediaInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(14)] get; }
		/// <summary>
		/// The only method in this class, placed among the properties at DispId 15. It takes no
		/// arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		public virtual extern void DeleteFromCallLog();
		[DispId(16)] public virtual extern string PreviousCallID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(16)] get; }
		/// <summary>
		/// MetaData is a read/write string sent and received as a BSTR.
		/// </summary>
		[DispId(17)] public virtual extern string MetaData { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(17)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(17)] set; }
		[DispId(18)] public virtual extern bool RemoteSupportsTransfer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(18)] get; }
		/// <summary>
		/// Secured and the other flags near it are typed bool here, unlike the int flags on
		/// CallClass.
		/// </summary>
		[DispId(19)] public virtual extern bool Secured { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(19)] get; }
		[DispId(20)] public virtual extern bool SynchronizationPending { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(20)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(20)] set; }
	}

	/// <summary>
	/// Exposes only an enumerator. DispId -4 is DISPID_NEWENUM, the standard ID through which COM
	/// hands out an IEnumVARIANT. CallLog.Query returns this interface type.
	/// </summary>
	[ComImport, Guid("B0BF6692-2A9C-481B-9266-7A87F1F0DE40"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class CallInfosClass : 
    ICallInfos, CallInfos, System.Collections.IEnumerable
    {
		/// <summary>
		/// EnumeratorToEnumVariantMarshaler adapts the returned IEnumVARIANT into an IEnumerator,
		/// so foreach works on the collection. The marshaler is named by an assembly-qualified
		/// string, and the runtime loads it by that exact name, so the string must stay intact.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Combines log settings, purging and querying with the IValidationErrors members.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("518ADF39-02F2-411E-9B7A-71E0C9C0DE7C"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CallLogClass : 
    ICallLog, CallLog, IValidationErrors
    {
		/// <summary>
		/// MaxEntries is read-only here; the class declares Set as its only member that takes a
		/// MaxEntries value.
		/// </summary>
		[DispId(1)] public virtual extern int MaxEntries { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		/// <summary>
		/// Both parameters are optional VARIANTs. C# supplies no default for them, so a caller who
		/// wants to leave one out passes Type.Missing, which COM sees as an omitted parameter.
		/// Passing null instead sends an empty VARIANT, which the COM object can treat differently
		/// from omission.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void Set([In][Optional][MarshalAs(UnmanagedType.Struct)]Object MaxEntries, [MarshalAs(UnmanagedType.Struct), Optional, In]Object MaxAge);

		/// <summary>
		/// Takes no arguments; the class declares no way to undo it.
		/// </summary>
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Purge();

		/// <summary>
		/// Filter and sort order cross as enum integers. The result is a CallInfos collection,
		/// enumerated through the DISPID_NEWENUM enumerator shown in CallInfosClass.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CallInfos Query([In]DVCallLogFilter filter, [In]DVCallLogSortOrder sortOrder);

		/// <summary>
		/// These IValidationErrors members are explicit implementations, so C# reaches them only
		/// through an IValidationErrors reference. This keeps Count at DispId 1 apart from
		/// MaxEntries, which also uses DispId 1 on the other interface. DispId 0 is DISPID_VALUE,
		/// the default member, and the index travels as a VARIANT, so any boxed value can be passed
		/// and the COM object decides what it accepts.
		/// </summary>
		[DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		[DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		/// <summary>
		/// The class lists no IEnumerable, so this public method is the implicit implementation of
		/// IValidationErrors.GetEnumerator. Because it is public, C#'s pattern-based foreach also
		/// finds it directly on a CallLogClass reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Read-only collection of CallRTPStreamInfo entries, offering an enumerator, an indexer and a
	/// count.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("90038B52-D50F-41CF-A284-7BFBA0F671E9")]
public class CallRTPInfoClass
		: ICallRTPInfo, CallRTPInfo, System.Collections.IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 makes this the default member; the index is passed as a VARIANT. Each entry
		/// comes back wrapped as CallRTPStreamInfo.
		/// </summary>
		[DispId(0)] public virtual extern CallRTPStreamInfo this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		/// <summary>
		/// Count is a separate call into the COM object on every read. A loop that both indexes and
		/// counts makes two cross-boundary calls per step.
		/// </summary>
		[DispId(1)] public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
	}

	/// <summary>
	/// Collection and factory for calls. It also carries validation errors, and it raises
	/// OnCallCreated and OnCallRemoved from the _ICallsEvents source interface.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("F51F6411-F4C2-4124-83B4-BCC0116BBBF8"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("MediaEngineLib._ICallsEvents\0\0")]
public class CallsClass : ICalls, Calls, _ICallsEvents_Event, IValidationErrors, System.Collections.IEnumerable
	{
		/// <summary>
		/// This public enumerator is the IEnumerable one at DISPID_NEWENUM. The IValidationErrors
		/// enumerator is implemented explicitly below, so the two GetEnumerator methods do not
		/// collide.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Returns the call at the given index, wrapped as the Call interface. The index is a
		/// VARIANT.
		/// </summary>
		[DispId(0)] public virtual extern Call this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		/// <summary>
		/// RemoteURL is required as a BSTR, and RemoteDisplayName is an optional VARIANT that is
		/// omitted by passing Type.Missing. The new call comes back as a Call wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Call CreateNewCall([In][MarshalAs(UnmanagedType.BStr)]String RemoteURL, [In][MarshalAs(UnmanagedType.Struct), Optional]Object RemoteDisplayName);

		/// <summary>
		/// Like CreateNewCall, but the caller also supplies the CallID string and may add an
		/// optional RemoteContact. Both optional arguments are VARIANTs.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Call CreateNewCallEx([In][MarshalAs(UnmanagedType.BStr)]String CallID, [In][MarshalAs(UnmanagedType.BStr)]String RemoteURL, [In][MarshalAs(UnmanagedType.Struct), Optional]Object RemoteDisplayName, [In][MarshalAs(UnmanagedType.Struct), Optional]Object RemoteContact);

		/// <summary>
		/// Takes no arguments; how the COM object decides that a call is terminated is not
		/// expressed here.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveTerminatedCalls();

		/// <summary>
		/// Both values are read-only, and each read is a separate call into the COM object. The
		/// lower-case reasonCode name is part of the interface and must stay as written.
		/// </summary>
		[DispId(4)] public virtual extern bool IsNewCallAllowed { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
		[DispId(5)] public virtual extern DVNewCallAllowedReasonCode reasonCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] get; }
		[DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		[DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		/// <summary>
		/// The explicit enumerator carries no DispId attribute, unlike the public one above. Code
		/// must cast to IValidationErrors to reach it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
        extern IEnumerator IValidationErrors.GetEnumerator();
		/// <summary>
		/// These two events are fed from _ICallsEvents through the interop connection-point
		/// plumbing, as on CallClass.
		/// </summary>
		public virtual extern event _ICallsEvents_OnCallCreatedEventHandler OnCallCreated;
		public virtual extern event _ICallsEvents_OnCallRemovedEventHandler OnCallRemoved;
	}

	/// <summary>
	/// Names no source interface and so declares no events. The outcome of ObtainCertificate is
	/// read back from the four read-only properties.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("F063C114-ED4C-4699-AA08-FA03610D7238")]
public class CertificateProviderClass : ICertificateProvider, CertificateProvider
	{
		[DispId(1)] public virtual extern DVCertificateRetrievalState State { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] public virtual extern DVCertificateRetrievalReasonCode reasonCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		/// <summary>
		/// This property is a string, even though CallClass.RemoteCertificate uses a type with the
		/// same name.
		/// </summary>
		[DispId(3)] public virtual extern string certificate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
		[DispId(4)] public virtual extern string privateKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
		/// <summary>
		/// The first three arguments are required BSTRs. sipAOR, User and Password are optional
		/// VARIANTs, so a caller leaves any of them out by passing Type.Missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void ObtainCertificate([In][MarshalAs(UnmanagedType.BStr)]String stsURI, [MarshalAs(UnmanagedType.BStr), In]String host, [In][MarshalAs(UnmanagedType.BStr)]String epid, [Optional, MarshalAs(UnmanagedType.Struct), In]Object sipAOR, [In][MarshalAs(UnmanagedType.Struct), Optional]Object User, [Optional, MarshalAs(UnmanagedType.Struct), In]Object Password);
	}

	/// <summary>
	/// SetOfferedCodecs is this class's only own method. The other members are the
	/// IValidationErrors set, with the three properties implemented explicitly.
	/// </summary>
	[ComImport, Guid("DF178D57-2F1C-4EFE-9CFF-5B97155D131E"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class CodecSettingsClass : 
    ICodecSettings, CodecSettings, IValidationErrors
    {
		/// <summary>
		/// Both arguments are optional VARIANTs, so either can be omitted with Type.Missing. The
		/// shape each VARIANT must hold is set by the COM object, not checked here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void SetOfferedCodecs([In][Optional][MarshalAs(UnmanagedType.Struct)]Object audioCodecs, [MarshalAs(UnmanagedType.Struct), In, Optional]Object videoCodecs);

		/// <summary>
		/// These properties are reachable only through an IValidationErrors cast. The GetEnumerator
		/// below is public and serves that interface implicitly.
		/// </summary>
		[DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		[DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Represents one conference. It exposes read-only state, actions that return or end a Call,
	/// and four events from _IConferenceEvents.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("MediaEngineLib._IConferenceEvents\0\0"), Guid("8B87E156-1104-493C-B59F-D30B5C6BEB6D")]
public class ConferenceClass : IConference, Conference, _IConferenceEvents_Event
	{
		/// <summary>
		/// All nine properties are read-only; Call at DispId 9 returns the conference's call
		/// wrapped as the Call interface.
		/// </summary>
		[DispId(1)] public virtual extern string ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] public virtual extern string URI { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		[DispId(3)] public virtual extern DVConferenceConnectionState ConnectionState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
		[DispId(4)] public virtual extern DVConferenceConnectionReasonCode ConnectionReasonCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
		[DispId(5)] public virtual extern string InvitationFromURI { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] get; }
		[DispId(6)] public virtual extern string InvitationFromDisplayName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] get; }
		[DispId(7)] public virtual extern Participants Participants { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] get; }
		[DispId(8)] public virtual extern DVParticipantsMediaState ParticipantsMediaState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] get; }
		[DispId(9)] public virtual extern Call Call { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] get; }
		/// <summary>
		/// CreateCall, Initialize and Accept each return a Call wrapper, while Reject, Leave and
		/// Remove return nothing.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		public virtual extern Call CreateCall();

		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Call Initialize();

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		public virtual extern Call Accept();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		public virtual extern void Reject();

		[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Leave();

		/// <summary>
		/// The single flag chooses whether the local participant is included; UnmuteAll below takes
		/// no such flag.
		/// </summary>
		[DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MuteAll([In]bool bIncludingSelf);

		[DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnmuteAll();

		[DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove();
		/// <summary>
		/// Four events come from _IConferenceEvents; subscribing connects to that source interface
		/// as on CallClass.
		/// </summary>
		public virtual extern event _IConferenceEvents_OnNewConferenceConnectionStateEventHandler OnNewConferenceConnectionState;
		public virtual extern event _IConferenceEvents_OnParticipantStateChangedEventHandler OnParticipantStateChanged;
		public virtual extern event _IConferenceEvents_OnParticipantLeaveConferenceEventHandler OnParticipantLeaveConference;
		public virtual extern event _IConferenceEvents_OnParticipantMediaStateChangedEventHandler OnParticipantMediaStateChanged;
	}

	/// <summary>
	/// Collection of conference services, keyed through the VARIANT indexer. Services are added and
	/// removed by URI, with creation and removal events from _IConferenceServicesEvents.
	/// </summary>
	[ComImport, Guid("2D8736C5-C217-4D06-9783-7DDCE6C74E1F"), ComSourceInterfaces("MediaEngineLib._IConferenceServicesEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class ConferenceServicesClass : IConferenceServices, ConferenceServices, _IConferenceServicesEvents_Event, IValidationErrors, System.Collections.IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[DispId(0)] public virtual extern ConferenceService this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		/// <summary>
		/// Creates a service from a URI and a service type, returning it as a ConferenceService,
		/// which is the type ConferencesClass.CreateNewConference takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ConferenceService Add([In][MarshalAs(UnmanagedType.BStr)]String URI, [In]DVConferenceServiceType srvType);

		/// <summary>
		/// Removal is keyed by the URI string rather than by the service object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void RemoveService([MarshalAs(UnmanagedType.BStr), In]String URI);

		[DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		[DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
		public virtual extern event _IConferenceServicesEvents_OnConferenceServiceCreatedEventHandler OnConferenceServiceCreated;
		public virtual extern event _IConferenceServicesEvents_OnConferenceServiceRemovedEventHandler OnConferenceServiceRemoved;
	}

	/// <summary>
	/// Collection of conferences that can be looked up by URI, created from a service or joined by
	/// URI. It raises creation and removal events from _IConferencesEvents.
	/// </summary>
	[ComImport, Guid("2B61775A-5F2E-4451-9837-1B062DA3A4F3"), ComSourceInterfaces("MediaEngineLib._IConferencesEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class ConferencesClass : IConferences, Conferences, _IConferencesEvents_Event, IValidationErrors, System.Collections.IEnumerable
    {
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The URI is sent as a BSTR and the match is made by the COM object. The result is a
		/// Conference wrapper.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Conference GetConferenceByURI([MarshalAs(UnmanagedType.BStr), In]String URI);

		/// <summary>
		/// Takes a ConferenceService wrapper, such as one from ConferenceServicesClass.Add, and
		/// passes it across as an interface pointer.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Conference CreateNewConference([In][MarshalAs(UnmanagedType.Interface)]ConferenceService confSvc);

		/// <summary>
		/// Joining needs both the conference URI and a conversation ID, each sent as a BSTR.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Conference Join([MarshalAs(UnmanagedType.BStr), In]String confUri, [In][MarshalAs(UnmanagedType.BStr)]String ConversationID);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void RemoveFinishedConferences();

		[DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		[DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
		public virtual extern event _IConferencesEvents_OnConferenceCreatedEventHandler OnConferenceCreated;
		public virtual extern event _IConferencesEvents_OnConferenceRemovedEventHandler OnConferenceRemoved;
	}

	/// <summary>
	/// Collection of contact objects with add, clone, link and unlink operations, plus the
	/// IValidationErrors members.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("5DDA25F0-1467-4937-A071-AA6F5E5257BD"), ClassInterface(ClassInterfaceType.None)]
public class ContactsClass : IContacts, Contacts, IValidationErrors, System.Collections.IEnumerable
    {
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Takes no arguments and returns the new entry wrapped as the contact interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern contact Add();

		/// <summary>
		/// The parameter shares its name with its type, which C# allows. The contact goes across as
		/// an interface pointer, and the clone comes back as a separate wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern contact Clone([MarshalAs(UnmanagedType.Interface), In]contact contact);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern contact Link([In][MarshalAs(UnmanagedType.Interface)]contact contact);

		/// <summary>
		/// Unlink and UnlinkRecursive return nothing and take the same contact argument. The names
		/// differ by the recursive step, whose scope is decided by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void Unlink([MarshalAs(UnmanagedType.Interface), In]contact contact);

		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnlinkRecursive([In][MarshalAs(UnmanagedType.Interface)]contact contact);
        
		[DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
		[DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
		[DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
	}

	/// <summary>
	/// Converts between DirectSound device names, GUIDs and wave IDs through two methods. It has no
	/// properties or events.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("95863783-F0D8-4FDA-97F4-401305CFA5C1")]
public class DSoundDeviceUtilsClass : 
    IDSoundDeviceUtils, DSoundDeviceUtils
    {
		/// <summary>
		/// The device GUID comes back through the out parameter, so the caller need not set it
		/// first. bRecord is an int passed by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void DSoundGetGuidFromName([In][MarshalAs(UnmanagedType.BStr)]String bstrName, [In]int bRecord, out Guid lpGuid);

		/// <summary>
		/// The GUID is passed by reference but marked [In], so it is sent as a pointer and not
		/// copied back. The out uint and out string are written by the COM object, and the BSTR is
		/// converted to a .NET string and freed by the marshaler.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetInfoFromDSoundGuid([In]ref Guid guid, [In]int bRecord, out uint pulWaveId, [MarshalAs(UnmanagedType.BStr)]out String pbstrInterfaceId);
	}
}
