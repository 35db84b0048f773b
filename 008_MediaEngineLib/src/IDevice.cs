namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("5B3BD4E8-9DAE-455F-89C9-51CD88833C61")]
	[TypeLibType(4288)]
	public interface IDevice
	{
		[DispId(8)]
		void SetPriority([In] int Priority);

		[DispId(9)]
		void EditProperties([In] int parentWindow);
	}
}
