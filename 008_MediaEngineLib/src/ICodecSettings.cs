/*
 * Sets the audio and video codecs offered; each list is an optional VARIANT and can be omitted
 * with Type.Missing.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("FAE6E2F0-C164-4DB7-9E86-CF2098F4F957")]
	public interface ICodecSettings
	{
		[DispId(6)]
		void SetOfferedCodecs([In][Optional][MarshalAs(UnmanagedType.Struct)] object audioCodecs, [In][Optional][MarshalAs(UnmanagedType.Struct)] object videoCodecs);
	}
}
