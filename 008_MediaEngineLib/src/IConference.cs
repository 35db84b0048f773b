namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("6A5EA39E-991A-43C0-9549-4D775B4AD81E")]
	public interface IConference
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(12)]
		Call CreateCall();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(13)]
		Call Initialize();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(14)]
		Call Accept();

		[DispId(15)]
		void Reject();

		[DispId(16)]
		void Leave();

		[DispId(17)]
		void MuteAll([In] bool bIncludingSelf);

		[DispId(18)]
		void UnmuteAll();

		[DispId(19)]
		void Remove();
	}
}
