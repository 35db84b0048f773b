/*
 * Singleton that turns Windows session-switch, session-ending and power-mode events, plus a
 * Ctrl+Alt+Del key press, into two events. Initialize creates the keyboard hook and subscribes to
 * power-mode changes once. Start and Stop turn the hook on and off together with the session
 * subscriptions, keyed on the hook's IsActive. Shutdown stops and detaches everything and allows a
 * later Initialize. Start and Stop do nothing before Initialize, and power-mode changes are
 * forwarded whether or not Start has been called.
 */
using Shared.Events;
using Shared.Logger;
using Shared.Utils;
using Microsoft.Win32;
using System.Windows.Forms;

namespace GARTAREL.Controller
{
    /// <summary>
    /// This class informs about windows session switch: lock / remote desktop / etc and power mode change: hibernate / resume
    /// </summary>
    public class WindowsSessionInformer
    {
        /// <summary>
        /// Created on the first read of Instance.
        /// </summary>
        private static WindowsSessionInformer _instance;

        /// <summary>
        /// Returns singleton instance of class WindowsSessionInformer
        /// </summary>
        public static WindowsSessionInformer Instance
        {
            get
            {
                return _instance ?? (_instance = new WindowsSessionInformer());
            }
        }

        /// <summary>
        /// Fired for lock-like session switches, for session ending and for Ctrl+Alt+Del.
        /// </summary>
        public CustomEvent<WindowsSessionInformer> SessionLocked = new CustomEvent<WindowsSessionInformer>();
        public CustomEvent<WindowsSessionInformer, PowerModeChangedEventArgs> PowerModeChanged = new CustomEvent<WindowsSessionInformer, PowerModeChangedEventArgs>();

        /// <summary>
        /// Null until Initialize and again after Shutdown.
        /// </summary>
        private KeyboardHook KeyboardHook;
        private bool IsInitialized;

        public void Initialize()
        {
            // This guard stops repeated calls from creating a second hook or subscribing twice.
            if (IsInitialized) return;
            KeyboardHook = new KeyboardHook();
            KeyboardHook.KeyDown += OnKeyboardHookKeyDown;
            SystemEvents.PowerModeChanged += OnPowerModeChanged;
            IsInitialized = true;
        }

        public void Start()
        {
            if (!IsInitialized)   return;
            
            // Gating on IsActive means a repeated Start does not add the session handlers twice.
            if (!KeyboardHook.IsActive)
            {
                KeyboardHook.Start();
                SystemEvents.SessionEnding += OnSessionEnding;
                SystemEvents.SessionSwitch += OnSessionSwitch;
            }
        }



        public void Stop()
        {
            if (!IsInitialized) return;

            // Session handlers are removed only while the hook is active, which mirrors Start,
            // where they are added only then.
            if (KeyboardHook.IsActive)
            {
                KeyboardHook.Stop();
                try
                {
                    SystemEvents.SessionEnding -= OnSessionEnding;
                }
                catch { }
                try
                {
                    SystemEvents.SessionSwitch -= OnSessionSwitch;
                }
                catch { }
            }
        }

        /// <summary>
        /// The constructor is private, so the only instance comes from Instance.
        /// </summary>
        private WindowsSessionInformer()
        {
        }



        /// <summary>
        /// The static instance is passed as the sender rather than the hook.
        /// </summary>
        private void OnKeyboardHookKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.Control && e.KeyCode == Keys.Delete) // Alt + Ctrl + Del
            {
                SessionLocked.fire(_instance);
            }
        }

        public void Shutdown()
        {
            if (!IsInitialized) return;

            // Stop runs first while IsInitialized is still true; otherwise it would return early
            // and leave the session handlers attached.
            Stop();
            try
            {
                if (null != KeyboardHook)
                {
                    KeyboardHook.KeyDown -= OnKeyboardHookKeyDown;
                    KeyboardHook = null;
                }
            }
            catch { }
            try
            {
                SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            }
            catch { }
            IsInitialized = false;
        }

        private void OnSessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Only these reasons fire SessionLocked; unlock, logon and connect switches are
            // ignored.
            switch (e.Reason)
            {
                case SessionSwitchReason.ConsoleDisconnect:
                case SessionSwitchReason.RemoteDisconnect:
                case SessionSwitchReason.SessionLogoff:
                case SessionSwitchReason.SessionLock:
                case SessionSwitchReason.SessionRemoteControl:
                    SessionLocked.fire(_instance);
                    break;
            }
        }

        /// <summary>
        /// Any session end, whether logoff or shutdown, counts as a lock.
        /// </summary>
        private void OnSessionEnding(object sender, SessionEndingEventArgs e)
        {
            SessionLocked.fire(_instance);
        }

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            PowerModeChanged.fire(_instance, e);
        }
    }
}
