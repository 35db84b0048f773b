/*
 * Window that shows a session's incoming presentation and hides itself otherwise.
 * UpdateByPresentation sets visibility from the session's presentation flag and call status. The
 * Closing handler refuses to close while a presentation is incoming, and the before-closed handler
 * hides the window when the session ends normally. On load it removes an item from the system menu
 * and, when configured, replaces the large window icon.
 */
using System;
using System.Configuration;
using System.Windows;
using System.Windows.Interop;
using GARTAREL.View.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model.Session2;
using Shared.Utils;

namespace GARTAREL.View.DualVideo
{
    /// <summary>
    /// Interaction logic for DualVideoWindow.xaml
    /// </summary>
    public partial class DualVideoWindow
    {
        private readonly PositionAddon _PositionAddon;

        public DualVideoWindow()
        {
            InitializeComponent();

            _PositionAddon = new PositionAddon(this, "DualVideoWindow");

            Loaded += SessionWindow_Loaded;
            Closing += SessionWindow_Closing;
        }

        private void SessionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While a presentation is incoming the close request is cancelled, leaving hiding to
            // UpdateByPresentation.
            if (SessionPanel.Session != null && SessionPanel.Session.View.IsIncomingPresentation)
            {
                 e.Cancel = true;
            }
        }      

        private void SessionWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The native handle is available by the time Loaded fires; the last system menu item
            // is then removed by position.
            IntPtr winHandle = new WindowInteropHelper(this).Handle;

            IntPtr hSysMenu = WinAPI.GetSystemMenu(winHandle, false);

            int cnt = WinAPI.GetMenuItemCount(hSysMenu);

            WinAPI.RemoveMenu(hSysMenu, cnt - 1, WinAPI.MF_BYPOSITION);
            
            SetTaskBarIcon();
        }

        private void SetTaskBarIcon()
        {
            if (ConfigurationSettings.AppSettings["AppIcon"] != null)
            {
                WindowInteropHelper helper = new WindowInteropHelper(this);

                try
                {
                    // AppIcon is a path relative to the application base directory, with forward
                    // slashes turned into backslashes; any failure to load or send the icon is
                    // ignored and the default icon stays.
                    System.Drawing.Icon _Icon = new System.Drawing.Icon(AppDomain.CurrentDomain.BaseDirectory + @"\" + ConfigurationSettings.AppSettings["AppIcon"].Replace("/", @"\"));
                    WinAPI.SendMessage(helper.Handle, (int)WinAPI.WM.SETICON, WinAPI.ICON_BIG, _Icon.Handle);
                }
                catch
                { 
                }
            }
        }

        public void UpdateByPresentation()
        {
            // Shown only while a presentation is incoming and the call is InCall; every other
            // state, including a null session, hides the window.
            if (SessionPanel.Session != null && SessionPanel.Session.View.IsIncomingPresentation && SessionPanel.Session.State.Status == SessionStatus.InCall)
            {
                RestoreFromTray();                
            }
            else
            {
                Hide();
            }
        }

        public void RestoreFromTray()
        {
            if (!IsVisible)
            {
                Show();
            }

            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }

            try
            {
                Activate();
            }
            catch
            {

            }
        }

        #region Handle not visible state
        private void WPF_Session_OnBeforeClosed(Shared.Model.Session session)
        {
            UpdateSessionEvents(session, false);
            
            // Handlers are detached first; the window hides only for a null session or a Success
            // end code, and any other ending leaves it as it is.
            if (session == null || session.LifeCycle.CallEndReasonCode == EndReasonCode.Success )
            {
                Hide();
            }

        }

        private void UpdateSessionEvents(Shared.Model.Session session, bool isSubscribe)
        {
            if (session == null)
            {
                return;
            }

            if (isSubscribe)
            {
                session.OnBeforeClosed.EventHandler += WPF_Session_OnBeforeClosed;
            }
            else
            {
                session.OnBeforeClosed.EventHandler -= WPF_Session_OnBeforeClosed;
                
            }
        }
        #endregion
    }
}
