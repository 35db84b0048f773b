using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MediaEngineLib
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("597817D0-6BEE-4D8F-B49D-DB40A5DBE715"), ComSourceInterfaces("MediaEngineLib._ICallEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CallClass
		: ICall, Call, _ICallEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void Invite();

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

		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void SendDTMFTone([In] DTMFDigit digit);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern void Remove();

		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Transfer([In][MarshalAs(UnmanagedType.BStr)]String targetURL, [MarshalAs(UnmanagedType.BStr), In]String targetDisplayName);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern Call DualTransfer([MarshalAs(UnmanagedType.BStr), In]String myTargetURL, [In][MarshalAs(UnmanagedType.BStr)]String myTargetDisplayName, [MarshalAs(UnmanagedType.BStr), In]String theirTargetURL, [In][MarshalAs(UnmanagedType.BStr)]String theirTargetDisplayName);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Call AcceptTransfer();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern void RejectTransfer();

		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SendVRCPMessage([In][MarshalAs(UnmanagedType.BStr)]String message);
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("CE611358-D176-477F-802D-27D8C45A5D99")]
public class CallInfoClass : 
    ICallInfo, CallInfo
    {
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		public virtual extern void DeleteFromCallLog();
	}

	[ComImport, Guid("B0BF6692-2A9C-481B-9266-7A87F1F0DE40"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class CallInfosClass : 
    ICallInfos, CallInfos, System.Collections.IEnumerable
    {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("518ADF39-02F2-411E-9B7A-71E0C9C0DE7C"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CallLogClass : 
    ICallLog, CallLog, IValidationErrors
    {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void Set([In][Optional][MarshalAs(UnmanagedType.Struct)]Object MaxEntries, [MarshalAs(UnmanagedType.Struct), Optional, In]Object MaxAge);

		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Purge();

		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CallInfos Query([In]DVCallLogFilter filter, [In]DVCallLogSortOrder sortOrder);

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("90038B52-D50F-41CF-A284-7BFBA0F671E9")]
public class CallRTPInfoClass
		: ICallRTPInfo, CallRTPInfo, System.Collections.IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("F51F6411-F4C2-4124-83B4-BCC0116BBBF8"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("MediaEngineLib._ICallsEvents\0\0")]
public class CallsClass : ICalls, Calls, _ICallsEvents_Event, IValidationErrors, System.Collections.IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Call CreateNewCall([In][MarshalAs(UnmanagedType.BStr)]String RemoteURL, [In][MarshalAs(UnmanagedType.Struct), Optional]Object RemoteDisplayName);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Call CreateNewCallEx([In][MarshalAs(UnmanagedType.BStr)]String CallID, [In][MarshalAs(UnmanagedType.BStr)]String RemoteURL, [In][MarshalAs(UnmanagedType.Struct), Optional]Object RemoteDisplayName, [In][MarshalAs(UnmanagedType.Struct), Optional]Object RemoteContact);

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveTerminatedCalls();

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
        extern IEnumerator IValidationErrors.GetEnumerator();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("F063C114-ED4C-4699-AA08-FA03610D7238")]
public class CertificateProviderClass : ICertificateProvider, CertificateProvider
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void ObtainCertificate([In][MarshalAs(UnmanagedType.BStr)]String stsURI, [MarshalAs(UnmanagedType.BStr), In]String host, [In][MarshalAs(UnmanagedType.BStr)]String epid, [Optional, MarshalAs(UnmanagedType.Struct), In]Object sipAOR, [In][MarshalAs(UnmanagedType.Struct), Optional]Object User, [Optional, MarshalAs(UnmanagedType.Struct), In]Object Password);
	}

	[ComImport, Guid("DF178D57-2F1C-4EFE-9CFF-5B97155D131E"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class CodecSettingsClass : 
    ICodecSettings, CodecSettings, IValidationErrors
    {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void SetOfferedCodecs([In][Optional][MarshalAs(UnmanagedType.Struct)]Object audioCodecs, [MarshalAs(UnmanagedType.Struct), In, Optional]Object videoCodecs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("MediaEngineLib._IConferenceEvents\0\0"), Guid("8B87E156-1104-493C-B59F-D30B5C6BEB6D")]
public class ConferenceClass : IConference, Conference, _IConferenceEvents_Event
	{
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

		[DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MuteAll([In]bool bIncludingSelf);

		[DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnmuteAll();

		[DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove();
	}

	[ComImport, Guid("2D8736C5-C217-4D06-9783-7DDCE6C74E1F"), ComSourceInterfaces("MediaEngineLib._IConferenceServicesEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class ConferenceServicesClass : IConferenceServices, ConferenceServices, _IConferenceServicesEvents_Event, IValidationErrors, System.Collections.IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ConferenceService Add([In][MarshalAs(UnmanagedType.BStr)]String URI, [In]DVConferenceServiceType srvType);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void RemoveService([MarshalAs(UnmanagedType.BStr), In]String URI);

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
	}

	[ComImport, Guid("2B61775A-5F2E-4451-9837-1B062DA3A4F3"), ComSourceInterfaces("MediaEngineLib._IConferencesEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
public class ConferencesClass : IConferences, Conferences, _IConferencesEvents_Event, IValidationErrors, System.Collections.IEnumerable
    {
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Conference GetConferenceByURI([MarshalAs(UnmanagedType.BStr), In]String URI);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Conference CreateNewConference([In][MarshalAs(UnmanagedType.Interface)]ConferenceService confSvc);

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Conference Join([MarshalAs(UnmanagedType.BStr), In]String confUri, [In][MarshalAs(UnmanagedType.BStr)]String ConversationID);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void RemoveFinishedConferences();

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("5DDA25F0-1467-4937-A071-AA6F5E5257BD"), ClassInterface(ClassInterfaceType.None)]
public class ContactsClass : IContacts, Contacts, IValidationErrors, System.Collections.IEnumerable
    {
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern contact Add();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern contact Clone([MarshalAs(UnmanagedType.Interface), In]contact contact);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern contact Link([In][MarshalAs(UnmanagedType.Interface)]contact contact);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void Unlink([MarshalAs(UnmanagedType.Interface), In]contact contact);

		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnlinkRecursive([In][MarshalAs(UnmanagedType.Interface)]contact contact);
        
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern System.Collections.IEnumerator IValidationErrors.GetEnumerator();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("95863783-F0D8-4FDA-97F4-401305CFA5C1")]
public class DSoundDeviceUtilsClass : 
    IDSoundDeviceUtils, DSoundDeviceUtils
    {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void DSoundGetGuidFromName([In][MarshalAs(UnmanagedType.BStr)]String bstrName, [In]int bRecord, out Guid lpGuid);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetInfoFromDSoundGuid([In]ref Guid guid, [In]int bRecord, out uint pulWaveId, [MarshalAs(UnmanagedType.BStr)]out String pbstrInterfaceId);
	}
}
