/*
 * Manages a COM set of contact objects. Add and Clone each return a contact, Link returns a
 * contact for the one passed in, and Unlink and UnlinkRecursive take an existing contact.
 */
namespace MediaEngineLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	[ComImport]
	[Guid("78458168-3219-493E-81C2-B64EF0B31B7F")]
	[TypeLibType(4288)]
	public interface IContacts : IEnumerable
	{
		/// <summary>
		/// No indexer or Count is declared, so foreach over this enumerator is the only read path.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4)]
		new IEnumerator GetEnumerator();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		contact Add();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		contact Clone([In][MarshalAs(UnmanagedType.Interface)] contact contact);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		contact Link([In][MarshalAs(UnmanagedType.Interface)] contact contact);

		[DispId(6)]
		void Unlink([In][MarshalAs(UnmanagedType.Interface)] contact contact);

		[DispId(7)]
		void UnlinkRecursive([In][MarshalAs(UnmanagedType.Interface)] contact contact);
	}
}
