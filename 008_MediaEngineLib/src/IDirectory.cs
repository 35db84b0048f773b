/*
 * Represents a COM directory node that owns Contacts and Subdirectories, so directories form a
 * tree. A node can be renamed or deleted and looked up by contact ID or URL. Free-text search
 * returns a Contacts set, and GetContacts and GetSubdirectories list contents in order, optionally
 * descending into subdirectories.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("5AD47133-4ABF-47D3-8E38-D741DB2844D1")]
	public interface IDirectory
	{
		[DispId(1)] string Name { [DispId(1)] get; }
		[DispId(2)] Contacts Contacts { [DispId(2)] get; }
		[DispId(3)] Directories Subdirectories { [DispId(3)] get; }
		[DispId(9)]
		void Rename([In][MarshalAs(UnmanagedType.BStr)] string newName);

		[DispId(10)]
		void Delete();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(11)]
		contact FindByID([In][MarshalAs(UnmanagedType.BStr)] string ContactID);

		/// <summary>
		/// The sort column, direction, offset and limit are optional VARIANTs, so a caller can page
		/// results (for example offset 20, limit 10) or pass Type.Missing to omit any of them.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(12)]
		Contacts SimpleSearch([In][MarshalAs(UnmanagedType.BStr)] string searchString, [In][Optional][MarshalAs(UnmanagedType.Struct)] object sortColumn, [In][Optional][MarshalAs(UnmanagedType.Struct)] object orderDescending, [In][Optional][MarshalAs(UnmanagedType.Struct)] object nOffset, [In][Optional][MarshalAs(UnmanagedType.Struct)] object nLimit);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(13)]
		Contacts SearchByURL([In][MarshalAs(UnmanagedType.BStr)] string url);

		/// <summary>
		/// Unlike SimpleSearch, ordering here is a required bool rather than an optional VARIANT,
		/// and recursion is also a required bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(14)]
		Contacts GetContacts([In] bool orderDescending, [In] bool recursively);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(15)]
		Directories GetSubdirectories([In] bool orderDescending, [In] bool recursively);
	}
}
