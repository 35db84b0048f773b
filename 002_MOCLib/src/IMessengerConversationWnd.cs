/*
 * Exposes a COM conversation window: its handle, position and size, open or closed state, keyed
 * window properties, participating contacts and history text, plus calls to show it, close it and
 * add a contact. Left, Top, Width and Height are read-write, so a caller moves or resizes the
 * window by setting them. The runtime dispatches every member to the COM object in declaration
 * order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, TypeLibType(0x1040), Guid("D6B0E4C9-FAD6-4885-B271-0DC5A584ADF8")]
	public interface IMessengerConversationWnd : IMessengerWindow
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x805)]
		void Close();

		/// <summary>
		/// The handle is returned as a plain int.
		/// </summary>
		[DispId(0x800)]
		int HWND { [DispId(0x800), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x801)]
		int Left { [DispId(0x801), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x801)] set; }

		[DispId(0x802)]
		int Top { [DispId(0x802), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x802)] set; }

		[DispId(0x803)]
		int Width { [DispId(0x803), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x803)] set; }

		[DispId(0x804)]
		int Height { [DispId(0x804), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x804)] set; }

		[DispId(0x807)]
		bool IsClosed { [DispId(0x807), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x806)]
		void Show();

		/// <summary>
		/// This is the only indexer, named Property; keys are MWINDOWPROPERTY values, and values
		/// cross as VARIANTs in both directions.
		/// </summary>
		[DispId(0x808), IndexerName("Property")]
		object this[[In][ComAliasName("MOCLib.MWINDOWPROPERTY")] MWINDOWPROPERTY ePropType] { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x808), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x808)] set; }

		/// <summary>
		/// Returned as a bare IDispatch object that the caller must cast to the interface it needs.
		/// </summary>
		[DispId(0x809)]
		object Contacts { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x809)] get; }

		[DispId(0x80A)]
		string History { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x80A), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// The contact is marshaled as a VARIANT rather than as a typed interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x80B)]
		void AddContact([In][MarshalAs(UnmanagedType.Struct)] object vContact);
	}
}
