/*
 * Wraps a COM contact collection: Count and Item give indexed access, Remove takes a contact out,
 * and GetEnumerator lets foreach walk the same items.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, DefaultMember("Item"), TypeLibType(0x1040), Guid("E7479A0D-BB19-44A5-968F-6F41D93EE0BC")]
	public interface IMessengerContacts : IEnumerable
	{
		[DispId(0x700)]
		int Count { [DispId(0x700), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// DispId 0 matches DefaultMember, so late-bound callers can index the collection directly;
		/// the caller casts the returned IDispatch object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Item([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x701)]
		void Remove([In][MarshalAs(UnmanagedType.IDispatch)] object pMContact);

		/// <summary>
		/// DispId -4 is the COM enumerator slot, and the custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator.
		/// </summary>
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
	}
}
