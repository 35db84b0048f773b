/*
 * Keeps a COM collection of ConferenceService entries. Add registers a URI with a service type and
 * returns the new entry, and RemoveService drops an entry by the same URI. The default indexer and
 * the enumerator read the collection.
 */
namespace MediaEngineLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("A3440EDA-B098-4166-BF36-516035D2E78D")]
	public interface IConferenceServices : IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The index is passed as a VARIANT to the default member (DispId 0).
		/// </summary>
		[DispId(0)] ConferenceService this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		ConferenceService Add([In][MarshalAs(UnmanagedType.BStr)] string URI, [In] DVConferenceServiceType srvType);

		[DispId(4)]
		void RemoveService([In][MarshalAs(UnmanagedType.BStr)] string URI);
	}
}
