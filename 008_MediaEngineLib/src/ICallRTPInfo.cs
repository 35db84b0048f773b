/*
 * Wraps a COM collection of CallRTPStreamInfo items that can be counted, read through the default
 * indexer, and enumerated with foreach.
 */
namespace MediaEngineLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	[ComImport]
	[Guid("2AC14009-823B-4D40-9359-5C99DED4001F")]
	[TypeLibType(4288)]
	public interface ICallRTPInfo : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enum member; the custom marshaler turns its
		/// IEnumVARIANT into a .NET IEnumerator so foreach works.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
		[DispId(0)] CallRTPStreamInfo this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
		[DispId(1)] int Count { [DispId(1)] get; }
	}
}
