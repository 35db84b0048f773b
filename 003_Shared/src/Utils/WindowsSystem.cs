/*
 * Static helpers over Win32 calls wrapped by WinAPI and over WPF for window handles, screen saver
 * and power state, desktop lock detection, elevation, DPI scaling and cursor position.
 * ScreenSaverManager serializes the enabling and disabling of the screen saver through one lock.
 * InterprocessMutex owns at most one named system mutex per instance. It can also tell whether any
 * process currently holds a mutex of that name.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Media;
using System.Security.Principal;

namespace Shared.Utils
{
    public static class WindowsSystem
    {
        #region private fields
        private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger("Shared.Utils.WindowsSystem");
        #endregion

        #region utils methods
        public static IntPtr CreateWindow(IntPtr hwndParent, Size size)
        {
            // Creates a visible child of the "static" system class, with a fixed child id of 2,
            // sized to the given WPF size.
            return CreateWindow(hwndParent, (IntPtr)2, "static", WinAPI.WS_CHILD | WinAPI.WS_VISIBLE, size);
        }

        public static IntPtr CreateWindow(IntPtr hwndParent, IntPtr hostID, string className, uint type, Size size)
        {
            // The host id goes in the hMenu slot, which for a child window is its id. The window
            // sits at 0,0 with no title, and the double size is truncated to int, so 100.7 becomes
            // 100.
            return WinAPI.CreateWindowEx(
                0,
                className,
                "",
                type,
                0,
                0,
                (int)size.Width,
                (int)size.Height,
                hwndParent,
                hostID,
                IntPtr.Zero,
                0);
        }

        public static void SetWindowSize(IntPtr hwnd, Size size)
        {
            // SWP_NOMOVE makes the zero position ignored and SWP_NOZORDER the null insert-after
            // handle. Only the size changes, and SWP_FRAMECHANGED makes the frame be recalculated.
            const uint uFlags = WinAPI.SWP_NOMOVE | WinAPI.SWP_NOZORDER | WinAPI.SWP_NOACTIVATE | WinAPI.SWP_FRAMECHANGED;
            WinAPI.SetWindowPos(hwnd,
                IntPtr.Zero,
                0,
                0,
                (int)size.Width,
                (int)size.Height,
                uFlags);
        }
        
        public static void DestroyWindow(IntPtr hwnd)
        {
            WinAPI.DestroyWindow(hwnd);
        }

        public static void MoveToTop(IntPtr hwnd)
        {
            uint uFlags = WinAPI.SWP_NOMOVE | WinAPI.SWP_NOSIZE | WinAPI.SWP_NOACTIVATE | WinAPI.SWP_SHOWWINDOW;
            // SWP_NOMOVE and SWP_NOSIZE make the zero coordinates ignored. The window is only
            // raised and shown, without taking activation.
            WinAPI.SetWindowPos(hwnd, WinAPI.HWND_TOP, 0, 0, 0, 0, uFlags);
        }

        public static void AssureForegroudPopup(Visual visual)
        {
            // Only works for visuals hosted in an HwndSource; for others the call does nothing.
            HwndSource hwndSource = PresentationSource.FromVisual(visual) as HwndSource;
            if (hwndSource != null)
            {
                WinAPI.SetForegroundWindow(hwndSource.Handle);
            }
        }
        
        /// <summary>
        /// Returns true when no screen saver is running, or after trying to close an unsecured one.
        /// Returns false when a secured screen saver is running, which is left alone. The true
        /// result does not confirm that the screen saver actually closed.
        /// </summary>
        public static bool WakeUpFromScreenSaver()
        {
            if (WindowsSystem.IsScreenSaverRunning())
            {
                if (WindowsSystem.IsScreenSaverSecure() == false)
                {
                    IntPtr scrsaver = WinAPI.OpenDesktop("Screen-saver", 0, false, (uint)WinAPI.DesktopAccessRights.DESKTOP_READOBJECTS | (uint)WinAPI.DesktopAccessRights.DESKTOP_WRITEOBJECTS);

                    // send kill message to screen saver window
                    if (scrsaver != IntPtr.Zero)
                    {
                        // Each top-level window on the screen saver desktop is handed to
                        // KillScreenSaverFunc; the desktop handle is closed afterwards.
                        WinAPI.EnumDesktopWindows(scrsaver, new WinAPI.EnumDesktopWindowsProc(KillScreenSaverFunc), IntPtr.Zero);
                        WinAPI.CloseDesktop(scrsaver);
                    }
                    else
                    {
                        // screensave is active and awake functinally failed.
                        // probably we have running screensaver that is 3rd party
                        // and OpenDesktop doesn't see it. let try to send message directly to the window.
                        IntPtr foreWnd = WinAPI.GetForegroundWindow();
                        // Fallback when the screen saver desktop can't be opened: close whatever
                        // window is in the foreground.
                        WinAPI.PostMessage(foreWnd, WinAPI.WM_CLOSE, 0, 0);
                    }
                    return true;
                }
                return false;
            }
            return true;
        }

        public static void WakeUpFromSleep()
        {
            // Sends one synthetic keyboard event with fixed key and flag values through
            // keybd_event.
            WinAPI.keybd_event(0xFC, 0, 0x0004, 0);
        }

        public static void SetPowerManagmentActive(bool active)
        {
            if (active)
            {
                // ES_CONTINUOUS alone clears any earlier continuous display or system requirement
                // set by this thread.
                WinAPI.SetThreadExecutionState(WinAPI.EXECUTION_STATE.ES_CONTINUOUS);
            }
            else
            {
                // The first call holds the display on until the next ES_CONTINUOUS call. The
                // second, without ES_CONTINUOUS, resets the system idle timer once.
                WinAPI.SetThreadExecutionState(WinAPI.EXECUTION_STATE.ES_CONTINUOUS | WinAPI.EXECUTION_STATE.ES_DISPLAY_REQUIRED);
                WinAPI.SetThreadExecutionState(WinAPI.EXECUTION_STATE.ES_SYSTEM_REQUIRED);
            }
        }

        private static bool KillScreenSaverFunc(IntPtr hWnd, IntPtr lParam)
        {
            // close all windows on "Screen-saver" desktop.
            if (WinAPI.IsWindowVisible(hWnd))
            {
                // Posting WM_CLOSE doesn't wait; returning true keeps the enumeration going over
                // every window.
                WinAPI.PostMessage(hWnd, WinAPI.WM_CLOSE, 0, 0);
            }
            return true;
        }

        private static bool IsScreenSaverRunning()
        {
            bool result = false;
            WinAPI.SystemParametersInfo(WinAPI.SPI_GETSCREENSAVERRUNNING, 0, ref result, 0);
            return result;
        }

        public static bool IsScreenSaverActive()
        {
            bool IsActive = false;
            // Reports whether the screen saver is enabled in settings, not whether it is showing
            // now (see IsScreenSaverRunning).
            WinAPI.SystemParametersInfo(WinAPI.SPI_GETSCREENSAVEACTIVE, 0, ref IsActive, 0);
            return IsActive;
        }

        public static void SetScreenSaverActive(bool Active)
        {
            int nInput = 0;
            int nEnable = Convert.ToInt32(Active);
            // The last argument, 0, means the change is neither written to the user profile nor
            // broadcast. The result is only logged; callers are not told about a failure.
            bool result = WinAPI.SystemParametersInfo(WinAPI.SPI_SETSCREENSAVEACTIVE, nEnable, ref nInput, 0);
            if (result)
            {
                logger.debug("SetScreenSaverActive=" + Active.ToString());
            }
            else
            {
                logger.debug("Failed to set SetScreenSaverActive=" + Active.ToString());
            }
        }

        private static bool IsScreenSaverSecure()
        {
            bool result = false;
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop");
                if (key != null)
                {
                    object val = key.GetValue("ScreenSaverIsSecure");
                    // Secure only when the registry value reads exactly "1". A missing key, a
                    // missing value or any exception counts as not secure.
                    result = val != null && val.ToString() == "1";
                }
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }

        public static bool IsWorkstationLocked()
        {
            IntPtr currentdesk = WinAPI.OpenInputDesktop(0, false, (uint)(WinAPI.DesktopAccessRights.DESKTOP_READOBJECTS | WinAPI.DesktopAccessRights.DESKTOP_WRITEOBJECTS));
            if (currentdesk != IntPtr.Zero)
            {
                uint retbytes = 0;
                // The first call, with no buffer, only fetches the size of the desktop name in
                // retbytes. A size of zero is taken to mean no access, so the station is treated
                // as locked.
                WinAPI.GetUserObjectInformation(currentdesk, WinAPI.UOI_NAME, IntPtr.Zero, 0, out retbytes);
                if (retbytes == 0)
                {
                    return true; // we have no access to the desktop
                }
                try
                {
                    IntPtr data = Marshal.AllocHGlobal((int)retbytes);
                    WinAPI.GetUserObjectInformation(currentdesk, WinAPI.UOI_NAME, data, retbytes, out retbytes);
                    WinAPI.CloseDesktop(currentdesk);
                    String deskname = Marshal.PtrToStringAnsi(data);
                    // Only an input desktop named exactly "Default" means unlocked. Any other
                    // name, such as the desktop the secure logon screen uses, falls through to
                    // true.
                    if (deskname != null && ("Default").CompareTo(deskname) == 0)
                    {
                        return false;  // the input desktop is default -> workstation is unlocked
                    }
                }
                catch (Exception e)
                {
                    logger.debug(e.ToString());
                    return true;
                }
            }
            return true;    // error -> we assume the station is locked
        }

        public static void SetHigherPriority()
        {
            logger.debug("Try to set process priority class above normal");

            try
            {
                int logTimer = 40;
                // Pre-decrementing from 40 allows at most 39 attempts. Each failed attempt sleeps
                // 2 seconds, so the calling thread can block for about 78 seconds.
                while (--logTimer > 0)
                {
                    Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.AboveNormal;
                    if (Process.GetCurrentProcess().PriorityClass != ProcessPriorityClass.AboveNormal)
                    {
                        logger.debug("Wait and try again to set process priority class above normal");
                        System.Threading.Thread.Sleep(2000);
                    }
                    else
                    {
                        logger.debug("Set process priority completed.");
                        break;
                    }
                }
            }
            catch (Win32Exception e)
            {
                logger.debug("Win32 exeption while changing process priority: {0}", e.Message);
            }
            catch (Exception e)
            {
                logger.debug("Exeption while changing process priority: {0}", e.Message);
            }
        }

        public static IntPtr GetTopLevelWindowFromPoint(System.Drawing.Point point)
        {            
            var pt = new WinAPI.POINT(point.X, point.Y);

            IntPtr windowHandle = WinAPI.WindowFromPoint(pt);
            IntPtr topWindow = windowHandle; // In case there's e.g. no parent window.
            // Walks GetParent up until it returns zero, keeping the last non-zero handle. If no
            // window is under the point, zero is returned.
            for (;windowHandle != IntPtr.Zero; windowHandle = WinAPI.GetParent(windowHandle))
            {
                topWindow = windowHandle;
            }

            return topWindow;
        }

		public static IntPtr GetTopLevelWindowFromHanle(IntPtr handle)
		{
		    IntPtr topWindow = handle; // In case there's e.g. no parent window.
		    // Same walk as GetTopLevelWindowFromPoint, starting from the given handle; a zero
		    // handle comes back unchanged.
		    for (; handle != IntPtr.Zero; handle = WinAPI.GetParent(handle))
		    {
				topWindow = handle;
		    }

			return topWindow;
		}
		
        public static void ShowWindow(IntPtr hwnd, bool show)
        {
            WinAPI.ShowWindow(hwnd, show ? WinAPI.SW_SHOW : WinAPI.SW_HIDE);
        }

		public static void DragMove(this Window win, System.Windows.Input.MouseButtonEventArgs arg)
        {
            // Window.DragMove throws if the left button isn't pressed, so other buttons are
            // ignored here.
            if (arg.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                win.DragMove();
            }
        }

        public static bool IsRunAsAdministrator()
        {
            var _windowsIdentity = WindowsIdentity.GetCurrent();
            var _windowsPrincipal = new WindowsPrincipal(_windowsIdentity);
            // With UAC on, a non-elevated process of an administrator account gets false here.
            return _windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static void RestartAsAdministrator()
        {
            var processInfo = new ProcessStartInfo();
            processInfo.UseShellExecute = true;
            processInfo.WorkingDirectory = Environment.CurrentDirectory;
            processInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
            processInfo.Arguments = getCommandLineArgs();
            // With UseShellExecute, the "runas" verb asks for elevation. A refused prompt or any
            // other start failure is swallowed. This process keeps running either way.
            processInfo.Verb = "runas";

            try
            {
                Process.Start(processInfo);
            }
            catch
            {
            }
        }

        private static string getCommandLineArgs()
        {
            string[] args = Environment.GetCommandLineArgs();

            string commandLine = "";

            // The first element is the process path so we ignore it.
            for (int i = 1; i < args.Length; i++)
            {
                // Each argument is wrapped in double quotes and followed by a space. For example,
                // arguments "a b" and "c" become "\"a b\" \"c\" ".
                commandLine = commandLine + "\"" + args[i] + "\" ";
            }

            return commandLine;
        }

        public static Matrix getDPIMatrix()
        {
            // tranformToDevice gives the scale factors needed to convert from device-independant units to device units. 
            // En element has the width factor, M22 element has the height factor.
            // Possible resolution problem on secondary monitors due to per window rather than per application handling of resolution.

            foreach (PresentationSource se in PresentationSource.CurrentSources) 
            {
                // Any non-null source passes this check, so the first current source's transform
                // is used.
                if (se is PresentationSource) 
                {
                    return (se as PresentationSource).CompositionTarget.TransformToDevice;
                }
            }

            // With no WPF source yet, a temporary HwndSource supplies the transform and is
            // disposed right after.
            using (HwndSource source = new HwndSource(new HwndSourceParameters("")))
            {
                return source.CompositionTarget.TransformToDevice;
            }
        }

        public static double TransformWidthToPhisical(double width)
        {
            // M11 is the horizontal scale: at 150% scaling, M11 is 1.5, so 200 becomes 300.
            return width * getDPIMatrix().M11;
        }

        public static double TransformHeightToPhisical(double height)
        {
            return height * getDPIMatrix().M22;
        }
 
        public static Point TransformToPhisical(Point point)
        {
            return getDPIMatrix().Transform(point);
        }
        
        public static Point GetCursorPos() 
        {
            WinAPI.POINT point;
            try
            {
                // GetPhysicalCursorPos is missing from older user32 versions; the missing entry
                // point makes the code fall back to GetCursorPos.
                WinAPI.GetPhysicalCursorPos(out point);
            }
            catch (EntryPointNotFoundException)
            {
                WinAPI.GetCursorPos(out point);
            }

            return new Point(point.Left, point.Top);
        }
        #endregion

   }
    
    /// <summary>
    /// Try/Release Disable or Enable screen saver 
    /// </summary>
    public static class ScreenSaverManager
    {        
        /// <summary>
        /// One shared lock, so disabling and restoring from different threads don't interleave.
        /// </summary>
        public static readonly object _lock = new object();

        public static void TryDisableSS()
        {
            lock (_lock)
            {
                WindowsSystem.SetScreenSaverActive(false);
            }
        }

        public static void RestoreSS()
        {
            lock (_lock)
            {
                // Always turns the screen saver on; it does not restore any earlier setting or
                // count nested disable calls.
                WindowsSystem.SetScreenSaverActive(true);
            }
        }
    }


    /// <summary>
    /// Wraps a named system mutex that can be seen across processes. Enable creates and releases
    /// this instance's own mutex, while IsEnabled checks whether any mutex of that name exists.
    /// </summary>
    public class InterprocessMutex
    {
        private string name;
        private System.Threading.Mutex mutex;
        private bool owned;

        public InterprocessMutex(string name)
        {
            this.name = name;
        }

        public bool Enable
        {
            get
            {
                return mutex != null;
            }

            set
            {
                lock (typeof(InterprocessMutex))
                {
                    if (mutex == null && value)
                    {
                        // Asks for initial ownership; owned is true only if this call created the
                        // mutex, so a second process gets it unowned.
                        mutex = new System.Threading.Mutex(true, name, out owned);
                    }
                    else if (mutex != null && value == false)
                    {
                        // ReleaseMutex is called only when this instance owns the mutex, since
                        // releasing an unowned one throws.
                        if (owned)
                        {
                            mutex.ReleaseMutex();
                        }
                        mutex.Close();
                        mutex = null;
                    }
                }
            }
        }

        public bool IsEnabled
        {
            get
            {
                try
                {
                    lock (typeof(InterprocessMutex))
                    {
                        // OpenExisting throws when no mutex of that name exists; the catch turns
                        // that into false. This instance's own mutex also counts.
                        System.Threading.Mutex _mutex = System.Threading.Mutex.OpenExisting(name);
                        if (_mutex != null)
                        {
                            _mutex.Close();
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    // If not find return false
                }
                return false;
            }
        }
    }
}
