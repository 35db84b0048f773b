using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Shared.Utils
{
    /// <summary>
    /// Low-level keyboard hook: raises KeyDown (with the modifier keys held) for the keys pressed in any application.
    /// </summary>
    public class KeyboardHook
    {
        #region Fields

        private readonly WinAPI.HookProc HookCallbackProcedure;
        private IntPtr hookId = IntPtr.Zero;

        public event KeyEventHandler KeyDown;

        #endregion Fields

        #region Constructor

        public KeyboardHook()
        {
            HookCallbackProcedure = new WinAPI.HookProc(HookCallback);
        }

        ~KeyboardHook()
        {
            if (IsActive)
            {
                WinAPI.UnhookWindowsHookEx(hookId);
            }
        }

        #endregion Constructor

        #region Interface

        public bool IsActive
        {
            get { return hookId != IntPtr.Zero; }
        }

        public void Start()
        {
            if (!IsActive)
            {
                ProcessModule curModule = Process.GetCurrentProcess().MainModule;
                hookId = WinAPI.SetWindowsHookEx((int)WinAPI.HookType.WH_KEYBOARD_LL, HookCallbackProcedure,
                                                 WinAPI.GetModuleHandle(curModule.ModuleName), 0);
            }
        }

        public void Stop()
        {
            if (IsActive)
            {
                WinAPI.UnhookWindowsHookEx(hookId);
                hookId = IntPtr.Zero;
            }
        }

        #endregion Interface

        private int HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && KeyDown != null &&
                (wParam == (IntPtr)WinAPI.WM_KEYDOWN || wParam == (IntPtr)WinAPI.WM_SYSKEYDOWN))
            {
                Keys keyCode = (Keys)Marshal.ReadInt32(lParam);
                KeyDown(this, new KeyEventArgs(keyCode | Control.ModifierKeys));
            }
            return (int)WinAPI.CallNextHookEx(hookId, nCode, wParam, lParam);
        }
    }
}
