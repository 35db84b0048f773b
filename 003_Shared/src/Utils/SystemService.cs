using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Shared.Utils
{
    /// <summary>
    /// Process-wide services of the application.
    /// </summary>
    public static class SystemService
    {
        private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger("Shared.Utils.SystemService");

        /// <summary>
        /// Name of the event that processes waiting for this application to release the media engine open.
        /// </summary>
        public static string ApplicationEventName
        {
            get { return Process.GetCurrentProcess().ProcessName + "_ApplicationEvent"; }
        }

        /// <summary>
        /// Signals the application event (the application has shut its services down); nothing when nobody waits on it.
        /// </summary>
        public static void SignalApplicationEvent()
        {
            EventWaitHandle applicationEvent;
            if (EventWaitHandle.TryOpenExisting(ApplicationEventName, out applicationEvent))
            {
                using (applicationEvent)
                {
                    applicationEvent.Set();
                }
                logger.debug("Application event signalled");
            }
        }

        /// <summary>
        /// The top-level windows the user can share: visible, titled, unowned, not tool windows, and not titled as one
        /// of the excluded titles; each with its icon.
        /// </summary>
        public static WindowInfo[] GetSharingWindowList(List<string> exclude)
        {
            List<WindowInfo> windows = new List<WindowInfo>();
            WinAPI.EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
            {
                if (!WinAPI.IsWindowVisible(hWnd) || WinAPI.GetWindow(hWnd, WinAPI.GW_OWNER) != IntPtr.Zero ||
                    (WinAPI.GetWindowLong(hWnd, WinAPI.GWL_EXSTYLE) & WinAPI.WS_EX_TOOLWINDOW) != 0)
                {
                    return true;
                }
                int length = WinAPI.GetWindowTextLength(hWnd);
                if (length == 0)
                {
                    return true;
                }
                StringBuilder title = new StringBuilder(length + 1);
                WinAPI.GetWindowText(hWnd, title, title.Capacity);
                if (exclude != null && exclude.Contains(title.ToString()))
                {
                    return true;
                }
                windows.Add(new WindowInfo { Handle = hWnd, Title = title.ToString(), Icon = GetWindowIcon(hWnd) });
                return true;
            }, IntPtr.Zero);
            return windows.ToArray();
        }

        private static ImageSource GetWindowIcon(IntPtr hWnd)
        {
            IntPtr icon = WinAPI.SendMessage(hWnd, (int)WinAPI.WM.GETICON, WinAPI.ICON_SMALL2, IntPtr.Zero);
            if (icon == IntPtr.Zero)
            {
                icon = WinAPI.SendMessage(hWnd, (int)WinAPI.WM.GETICON, WinAPI.ICON_BIG, IntPtr.Zero);
            }
            if (icon == IntPtr.Zero)
            {
                return null;
            }
            try
            {
                return Imaging.CreateBitmapSourceFromHIcon(icon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            catch (Exception ex)
            {
                logger.debug("No icon for the window: " + ex.Message);
                return null;
            }
        }
    }
}
