/*
 * Wraps a COM collection of groups with a count, indexed access through Item, removal of a group
 * and enumeration for foreach.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, TypeLibType(0x1040), DefaultMember("Item"), Guid("E1AF1028-B884-44CB-A535-1C3C11A3D1DB")]
	public interface IMessengerGroups : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x681)]
		void Remove([In][MarshalAs(UnmanagedType.IDispatch)] object pGroup);

		[DispId(0x682)]
		int Count { [DispId(0x682), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// DispId 0 together with DefaultMember makes Item the default member for late-bound
		/// indexing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Item([In] int Index);

		/// <summary>
		/// DispId -4 marks the enumerator, and the marshaler adapts IEnumVARIANT to IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
