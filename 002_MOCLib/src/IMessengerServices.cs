/*
 * Wraps a COM collection of services: PrimaryService returns one service directly, while Count,
 * Item and GetEnumerator walk them all. PrimaryService and Item return IDispatch objects.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, TypeLibType(0x1040), Guid("2E50547B-A8AA-4F60-B57E-1F414711007B"), DefaultMember("Item")]
	public interface IMessengerServices : IEnumerable
	{
		[DispId(0x880)]
		object PrimaryService { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x880), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x881)]
		int Count { [DispId(0x881), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Item carries DispId 0 to match DefaultMember, so late-bound callers can index the
		/// collection directly.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Item([In] int Index);

		/// <summary>
		/// The custom marshaler converts the COM enumerator into an IEnumerator so that foreach
		/// works.
		/// </summary>
		[TypeLibFunc(1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();
	}
}
