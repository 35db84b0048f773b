/*
 * Describes one COM contact by ID, display name, primary URL, an Editable flag and Attributes; Set
 * changes name or URL, and Delete removes it.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("0EA7287C-C117-40DC-9C10-7AD2CE80EC12")]
	[TypeLibType(4288)]
	public interface IContact
	{
		[DispId(1)] string ContactID { [DispId(1)] get; }
		[DispId(2)] string DisplayName { [DispId(2)] get; }
		[DispId(3)] string PrimaryURL { [DispId(3)] get; }
		[DispId(4)] bool Editable { [DispId(4)] get; }
		[DispId(5)] Attributes Attributes { [DispId(5)] get; }
		/// <summary>
		/// Each argument is an optional VARIANT and can be omitted with Type.Missing.
		/// </summary>
		[DispId(6)]
		void Set([In][Optional][MarshalAs(UnmanagedType.Struct)] object DisplayName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PrimaryURL);

		[DispId(7)]
		void Delete();
	}
}
