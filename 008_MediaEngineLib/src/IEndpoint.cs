namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("07A6F7E9-3463-4BBC-95D6-15FC09ED45CA")]
	[TypeLibType(4288)]
	public interface IEndpoint
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(13)]
		Settings GetSettings([In][MarshalAs(UnmanagedType.BStr)] string settingsKey);

		[DispId(300)]
		void Test([In][MarshalAs(UnmanagedType.BStr)] string testID, [In][MarshalAs(UnmanagedType.BStr)] string testArgs);
	}
}
