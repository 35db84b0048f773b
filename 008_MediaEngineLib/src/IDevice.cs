/*
 * Describes one COM device by ID, name, type, availability and priority. SetPriority changes the
 * priority, and EditProperties takes its parent window as an int.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("5B3BD4E8-9DAE-455F-89C9-51CD88833C61")]
	[TypeLibType(4288)]
	public interface IDevice
	{
		[DispId(1)] string UniqueId { [DispId(1)] get; }
		[DispId(2)] string Name { [DispId(2)] get; }
		[DispId(3)] DVDeviceType Type { [DispId(3)] get; }
		[DispId(4)] bool IsAvailable { [DispId(4)] get; }
		[DispId(5)] int Priority { [DispId(5)] get; }
		[DispId(8)]
		void SetPriority([In] int Priority);

		[DispId(9)]
		void EditProperties([In] int parentWindow);
	}
}
