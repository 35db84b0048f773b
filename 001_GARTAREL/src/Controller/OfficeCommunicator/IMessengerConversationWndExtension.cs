/*
 * Exposes a messenger window's native handle as an IntPtr through an extension method, logging
 * failures.
 */
using System;
using Shared.Logger;

namespace GARTAREL.Controller.OfficeCommunicator
{
	public static class IMessengerConversationWndExtension
	{
		private static readonly Logger logger = new Logger(typeof(IMessengerConversationWndExtension));

		public static IntPtr getHwnd(this MOCLib.IMessengerWindow wnd)
		{
			try
			{
				return (IntPtr)wnd.HWND;
			}
			catch (Exception e)
			{
				logger.debug(@"IMessengerConversationWnd.HWND COM error");
				// Callers get IntPtr.Zero instead of an exception, so they must check for it.
				return IntPtr.Zero;
			}
		}
	}
}
