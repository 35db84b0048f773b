/*
 * Describes a COM contact group: its contact list, a read-write name, its service, and calls to
 * add or remove a contact. Contacts and Service come back as IDispatch objects that the caller
 * casts to the interface it needs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, TypeLibType(0x1040), Guid("E1AF1038-B884-44CB-A535-1C3C11A3D1DB")]
	public interface IMessengerGroup
	{
		[DispId(0x683)]
		object Contacts { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x683)] get; }

		[DispId(0x684)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x684), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x684)] set; }

		/// <summary>
		/// AddContact and RemoveContact both take the contact as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x685)]
		void AddContact([In][MarshalAs(UnmanagedType.Struct)] object vContact);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x686)]
		void RemoveContact([In][MarshalAs(UnmanagedType.Struct)] object vContact);

		[DispId(0x687)]
		object Service { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x687)] get; }
	}
}
