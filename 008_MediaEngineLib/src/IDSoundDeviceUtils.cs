/*
 * Converts between DirectSound device names, GUIDs, wave IDs and interface IDs; bRecord is an int
 * used as a flag.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("6CB227ED-685F-4A08-83C6-B79CE9F576A8")]
	[TypeLibType(4288)]
	public interface IDSoundDeviceUtils
	{
		[DispId(1)]
		void DSoundGetGuidFromName([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int bRecord, out Guid lpGuid);

		/// <summary>
		/// The GUID is passed by reference as input only; both results come back through out
		/// parameters.
		/// </summary>
		[DispId(2)]
		void GetInfoFromDSoundGuid([In] ref Guid guid, [In] int bRecord, out uint pulWaveId, [Out][MarshalAs(UnmanagedType.BStr)] out string pbstrInterfaceId);
	}
}
