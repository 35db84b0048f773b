/*
 * Installs a Windows WH_MOUSE hook on the calling thread and raises MouseEvent with the cursor
 * point for left-button down, left-button up and move messages. A single instance is reachable
 * through Instance. InstallHook and UninstallHook switch the hook on and off, and the finalizer
 * removes it if it is still installed. Every callback passes the message on to the next hook,
 * whether or not it was handled.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shared.Utils
{
    public class MouseHook
    {
        #region MouseEvents

        /// <summary>
        /// The Windows mouse message codes delivered in wParam, e.g. 0x0201 for WM_LBUTTONDOWN.
        /// </summary>
        public enum MouseEvents
        {
            LeftButtonDown = 0x0201,
            LeftButtonUp = 0x0202,
            Move = 0x0200,
            MouseWheel = 0x020A,
            RightButtonDown = 0x0204,
            RightButtonUp = 0x0205
        }

        #endregion MouseEvents


        #region Singleton

        private static MouseHook instance = new MouseHook();

        public static MouseHook Instance
        {
            get { return MouseHook.instance; }
        }

        #endregion Singleton



        #region Fields

        /// <summary>
        /// Held in a field so the delegate given to native code is not garbage-collected while the
        /// hook is installed.
        /// </summary>
        private static WinAPI.HookProc HookCallbackProcedure;
        private bool isHooked;
        private IntPtr hookId;



        public delegate void MouseEventHandler(MouseEvents mEvent, Point point);
        private MouseEventHandler fh;
        public event MouseEventHandler MouseEvent
        {
            // Synchronized locks on the instance, so handlers can be added and removed from
            // several threads.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fh += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fh -= value; }
        }

        #endregion Fields




        #region Constructor

        private MouseHook()
        {
            HookCallbackProcedure = new WinAPI.HookProc(HookCallback);
        }

        ~MouseHook()
        {
            if (isHooked)
            {
                UninstallHook();
            }
        }

        #endregion Constructor




        #region Interface

        public void InstallHook()
        {
            if (!isHooked)
            {
                Process curProcess = Process.GetCurrentProcess();
                ProcessModule curModule = curProcess.MainModule;
                WinAPI.GetModuleHandle(curModule.ModuleName);

                // A thread id with IntPtr.Zero as the module makes a hook local to the current
                // thread, so only that thread's mouse messages arrive.
                hookId = WinAPI.SetWindowsHookEx((int)WinAPI.HookType.WH_MOUSE, HookCallbackProcedure, IntPtr.Zero, (uint)AppDomain.GetCurrentThreadId());

                isHooked = true;
            }
        }

        public void UninstallHook()
        {
            if (isHooked)
            {
                // Cleared first, so a repeated call does nothing.
                isHooked = false;
                WinAPI.UnhookWindowsHookEx(hookId);
            }
        }

        #endregion Interface

        private int HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // A negative nCode means the message must be passed on without processing.
            if (nCode >= 0)
            {
                // Wheel and right-button codes are defined in MouseEvents but are not forwarded.
                if (wParam == (IntPtr)(int)MouseEvents.LeftButtonDown ||
                    wParam == (IntPtr)(int)MouseEvents.LeftButtonUp ||
                    wParam == (IntPtr)(int)MouseEvents.Move)
                {
                    int x = 0, y = 0;

                    MouseEvents e = (MouseEvents)(int)wParam;
                    WinAPI.MouseHookStruct MyMouseHookStruct = (WinAPI.MouseHookStruct)Marshal.PtrToStructure(lParam, typeof(WinAPI.MouseHookStruct));

                    // The point is read through the Left and Top fields of the marshalled pt.
                    x = (int)MyMouseHookStruct.pt.Left;
                    y = (int)MyMouseHookStruct.pt.Top;


                    if (fh != null)
                        fh(e, new System.Drawing.Point(x, y));
                }
            }
            // Called on every path, so other hooks in the chain still receive the message.
            return (int)WinAPI.CallNextHookEx(hookId, nCode, wParam, lParam);
        }
    }
}
