/*
 * Exposes a COM call log: Set adjusts its entry-count and age limits, Purge clears entries, and
 * Query returns a CallInfos collection filtered and sorted by the given enums.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("621F63EA-3CC7-4229-9E71-B5E4015587BA")]
	public interface ICallLog
	{
		[DispId(1)] int MaxEntries { [DispId(1)] get; }
		/// <summary>
		/// Both arguments are optional VARIANTs, so either can be left out by passing Type.Missing.
		/// </summary>
		[DispId(10)]
		void Set([In][Optional][MarshalAs(UnmanagedType.Struct)] object MaxEntries, [In][Optional][MarshalAs(UnmanagedType.Struct)] object MaxAge);

		[DispId(11)]
		void Purge();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(12)]
		CallInfos Query([In] DVCallLogFilter filter, [In] DVCallLogSortOrder sortOrder);
	}
}
