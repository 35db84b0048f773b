/*
 * Wraps a COM collection of device items that can be counted, read by a VARIANT index through the
 * default member, and enumerated.
 */
namespace MediaEngineLib
{
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	[ComImport]
	[Guid("8A47E5DC-B155-48F1-AE34-048FD4E6A669")]
	[TypeLibType(4288)]
	public interface IDevices : System.Collections.IEnumerable
	{
		/// <summary>
		/// The custom marshaler converts the COM new-enum result (DispId -4) into an IEnumerator
		/// for foreach.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
		[DispId(0)] device this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
		[DispId(1)] int Count { [DispId(1)] get; }
	}
}
