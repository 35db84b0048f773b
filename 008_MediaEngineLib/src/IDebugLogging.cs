/*
 * Writes messages at a DVLogLevel under a category, and returns the in-memory log as an untyped
 * VARIANT object.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("13DE6FF5-0005-46C0-8E28-C88C8B12C10C")]
	[TypeLibType(4288)]
	public interface IDebugLogging
	{
		[DispId(1)] object InMemoryLogCompressed { [DispId(1)] get; }
		[DispId(3)]
		void Log([In] DVLogLevel level, [In][MarshalAs(UnmanagedType.BStr)] string category, [In][MarshalAs(UnmanagedType.BStr)] string message);
	}
}
