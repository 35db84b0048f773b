/*
 * Extends the conversation window interface with SendText, which passes a message to the COM
 * window as a BSTR. COM interop builds a ComImport interface's vtable only from the members it
 * declares itself, so every base member is declared again with new, in the base's order, ahead of
 * the new call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, TypeLibType(0x1040), Guid("7C613A61-0633-4C69-AFF0-5BA9F1D28887")]
	public interface IMessengerConversationWndAdvanced : IMessengerConversationWnd
	{
		/// <summary>
		/// Slot order here mirrors IMessengerConversationWnd exactly, and removing or reordering
		/// any redeclaration shifts SendText and every later slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x805)]
		new void Close();

		[DispId(0x800)]
		new int HWND { [DispId(0x800), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x801)]
		new int Left { [DispId(0x801), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x801)] set; }

		[DispId(0x802)]
		new int Top { [DispId(0x802), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x802)] set; }

		[DispId(0x803)]
		new int Width { [DispId(0x803), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x803)] set; }

		[DispId(0x804)]
		new int Height { [DispId(0x804), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x804)] set; }

		[DispId(0x807)]
		new bool IsClosed { [DispId(0x807), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x806)]
		new void Show();

		/// <summary>
		/// Redeclared with the same IndexerName, Property, as the base indexer, so both expose the
		/// same name.
		/// </summary>
		[DispId(0x808), IndexerName("Property")]
		new object this[[In][ComAliasName("MOCLib.MWINDOWPROPERTY")] MWINDOWPROPERTY ePropType] { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x808), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x808)] set; }

		[DispId(0x809)]
		new object Contacts { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x809)] get; }

		[DispId(0x80A)]
		new string History { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x80A), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x80B)]
		new void AddContact([In][MarshalAs(UnmanagedType.Struct)] object vContact);

		/// <summary>
		/// SendText is the only member added here, and it must stay last so the inherited slots
		/// above keep their positions.
		/// </summary>
		[DispId(0x60040000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendText([In][MarshalAs(UnmanagedType.BStr)] string bstrTextMessage);
	}
}
