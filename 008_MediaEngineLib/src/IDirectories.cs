/*
 * Holds COM Directory objects that can be indexed, enumerated, and added by name. HasKey reports
 * whether a name is already present.
 */
namespace MediaEngineLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("E6E1F193-1844-4BE2-983C-9E45C95FC611")]
	public interface IDirectories : IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The index is a VARIANT passed to the default member, DispId 0.
		/// </summary>
		[DispId(0)] Directory this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		Directory Add([In][MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(4)]
		bool HasKey([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
