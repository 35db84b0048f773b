/*
 * Hosts the window that shows an incoming presentation during a call. The window shows or hides
 * itself to follow the session state. It refuses to close while a presentation is still incoming,
 * and it hides when the session ends normally instead of closing. On load it removes the last
 * system menu entry and sets the taskbar icon from configuration. PositionAddon is attached under
 * the key "DualVideoWindow".
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using GARTAREL.Controller;
using Shared.Events;
using Shared.Model;
using GARTAREL.ViewModel.Management;
using Shared.Utils;
using Shared.Utils.Base;
using Shared.Utils.Common;
using System.Drawing;
using Shared.Model.Session2;
using GARTAREL.View.Common;

namespace GARTAREL.View.DualVideo
{
    /// <summary>
    /// DualVideoWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DualVideoWindow : Window
    {
        private PositionAddon _PositionAddon;
        public DualVideoWindow()
        {
            InitializeComponent();

            _PositionAddon = new PositionAddon(this, "DualVideoWindow");

            Loaded += SessionWindow_Loaded;
            Closing += SessionWindow_Closing;
        }

        void SessionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While a presentation is still coming in, closing is blocked; UpdateByPresentation or
            // the session-closed handler hides the window later.
            if(SessionPanel.Session != null && SessionPanel.Session.View.IsIncomingPresentation)
            {
                e.Cancel = true;
            }
        }

        //설정 끝내기와 화면/지우기 기능 제거 (screebeep shared viewer 실행시 끝내기 기능으로 종료되는 문제 발생)
        private void SessionWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The native handle exists only once the window is loaded, which is why the system
            // menu is edited here.
            IntPtr hWnd   = new WindowInteropHelper(this).Handle;
            IntPtr hMenu  = WinAPI.GetSystemMenu(hWnd, false);
            int menuCount = WinAPI.GetMenuItemCount(hMenu);
            
            // 1024 is MF_BYPOSITION, so the item is removed by its index: the last entry of the
            // system menu.
            WinAPI.RemoveMenu(hMenu, menuCount - 1, 1024);

            SetTaskBarIcon();
        }

        private void SetTaskBarIcon()
        {

            if (ConfigurationSettings.AppSettings["AppIcon"] != null)
            {
                WindowInteropHelper helper = new WindowInteropHelper(this);
                try
                {
                    // The AppIcon path is taken relative to the application base directory, with
                    // forward slashes turned into backslashes.
                    Icon iconProgram = new Icon(AppDomain.CurrentDomain.BaseDirectory + @"\" +
                    ConfigurationSettings.AppSettings["AppIcon"].Replace("/", @"\"));
                
                    // Sends WM_SETICON (128) with ICON_BIG (1); if loading or sending fails, the
                    // window keeps its default icon.
                    WinAPI.SendMessage(helper.Handle, 128, (IntPtr)1, iconProgram.Handle);
                }
                catch
                {
                }

            }
        }

        public void UpdateByPresentation()
        {
            // The window is shown only for an incoming presentation during an active call
            // (INCALL); in every other state it is hidden.
            if ((SessionPanel.Session != null) && 
                (SessionPanel.Session.View.IsIncomingPresentation) && 
                (SessionPanel.Session.State.Status == Session2.SessionStatus.INCALL))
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
            // Shows the window, restores it from minimized, then tries to bring it to the front; a
            // failed activation is ignored.
            if (!this.IsVisible)
            {
                this.Show();
            }

            if (this.WindowState == WindowState.Minimized)
            {
                this.WindowState = WindowState.Normal;
            }

            try
            {
                this.Activate();
            }
            catch { }
        }

 
        #region Private method for EVENT
        private void WPF_Session_OnBeforeClosed(Session session)
        {
            // Unsubscribes first, so this handler does not stay attached to the session that is
            // closing.
            UpdateSessionEvents(session, false);

            // A missing session or a normal end hides the window; any other end reason leaves it
            // visible.
            if (session == null || session.LifeCycle.CallEndReasonCode == Session2.EndReasonCode.NORMAL)
            {
                Hide();
            }
        }
        #endregion

        /// <summary>
        /// Updates the event from session.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="isSubscribe">if set to <c>true</c> [is subscribe].</param>
        private void UpdateSessionEvents(Session session, bool isSubscribe)
        {
            // A null session is ignored for both subscribing and unsubscribing.
            if (session == null)
                return;

            if (isSubscribe)
            {
                session.OnBeforeClosed.EventHandler += WPF_Session_OnBeforeClosed;
            }
            else
            {
                session.OnBeforeClosed.EventHandler -= WPF_Session_OnBeforeClosed;
            }
        }
    }
}
