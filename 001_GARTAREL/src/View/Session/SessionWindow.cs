/*
 * Hosts one call session in a window with a normal panel and a full-screen panel, and assigning
 * Session initializes both. Assigning a session also subscribes to its OnBeforeClosed event, which
 * unsubscribes and closes the window on a normal end. Routed commands and Alt+N check the session
 * state and video flag, then raise plain events for other code to act on. Closing the window saves
 * the PiP preference, closes the session if it is still open, and closes a modal directory window.
 * It also force-closes the network health window.
 */
namespace GARTAREL.View.Session
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Input;
    using GARTAREL.Controller;
    using GARTAREL.Controller.I18n;
    using GARTAREL.Controller.Settings;
    using GARTAREL.View.Common;
    using GARTAREL.View.Session.Main;
    using Shared.Events;
    using Shared.Logger;
    using Shared.Model;
    using Shared.Model.Session2;
    using Shared.Utils;

    /// <summary>
    /// Interaction logic for SessionWindow.xaml
    /// </summary>
    public partial class SessionWindow
    {
        #region Routed Commands

        public static RoutedCommand FullScreenCommand = new RoutedCommand();
        public static RoutedCommand PipCommand = new RoutedCommand();
        public static RoutedCommand PauseVideoCommand = new RoutedCommand();
        public static RoutedCommand StopVideoCommand = new RoutedCommand();
        public static RoutedCommand NetworkHealthCommand = new RoutedCommand();
        public static RoutedCommand HelpCommand = new RoutedCommand();
        #endregion Routed Commands

        #region Member Variables

        private Logger   _logger = new Logger("GARTAREL.View.Session");
        private Shared.Model.Session _Session;

        private PositionAddon _PositionAddon;

        /// <summary>
        /// Window style saved when entering full screen and restored on leaving it.
        /// </summary>
        private WindowStyle _NormalWindowStyle;

        private double AudioWindowHeight = double.NaN;
        private double VideoWindowHeight = double.NaN;
        #endregion Member Variables

        #region Window Events

        public event EventHandler OnPip;

        public event EventHandler OnPauseVideo;

        public event EventHandler OnStopVideo;

        public event EventHandler OnNetworkHealth;

        public event EventHandler OnHelp;
        #endregion Window Events

        public SessionWindow()
        {
            this.InitializeComponent();
            _PositionAddon = new PositionAddon(this, "Session");
            Loaded += this.OnSessionWindowLoaded;
            Closing += this.OnSessionWindowClosing;
            KeyDown += this.OnWindowKeyDown;
        }
       
        #region Private methods
        /// <summary>
        /// Enables the commands only under the Lync server profile; marking the event handled stops
        /// the query from routing further.
        /// </summary>
        private void CommonCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = GARTARELApplicationProperties.IsLyncServerProfile;
            e.Handled    = true;
        }
        #endregion Main Panel Display Logic

        #region Full Screen

        /// <summary>
        /// Toggles only during a video call; the event is marked handled either way so the command
        /// does not route on.
        /// </summary>
        private void FullScreenCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (IsVideoCall)
            {
                FullScreenMode = !FullScreenMode;
            }
            e.Handled = true;
        }

        #endregion Full Screen

        #region Picture in Picture

        /// <summary>
        /// PiP, pause video and stop video all require a session that is not closed and a video
        /// call, and each event fires only if something subscribed.
        /// </summary>
        private void PipCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this._Session != null && IsSessionEstablished && IsVideoCall)
            {
                if (this.OnPip != null)
                {
                    this.OnPip(this, EventArgs.Empty);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Loaded from Preferences when the window loads and written back when it closes.
        /// </summary>
        internal bool IsPipOn { get; set; }

        #endregion Picture in Picture

        #region Pause Video

        private void PauseVideoCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this._Session != null && IsSessionEstablished && IsVideoCall)
            {
                if (this.OnPauseVideo != null)
                {
                    this.OnPauseVideo(this, EventArgs.Empty);
                }
            }
            e.Handled = true;
        }
        #endregion Pause Video

        #region Stop Video

        private void StopVideoCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this._Session != null && IsSessionEstablished && IsVideoCall)
            {
                if (this.OnStopVideo != null)
                {
                    this.OnStopVideo(this, EventArgs.Empty);
                }
            }
            e.Handled = true;
        }
        #endregion Stop Video

        #region Network Health

        /// <summary>
        /// Returns whether Alt+N was consumed: true when the Lync profile is active and the session
        /// is not closed, even if nothing handles OnNetworkHealth. For example, on a closed session
        /// it returns false and the key keeps routing.
        /// </summary>
        private bool NetworkHealthCommandExecuted()
        {
            if (!GARTARELApplicationProperties.IsLyncServerProfile)
            {
                return false;
            }
            if (this._Session != null && IsSessionEstablished)
            {
                if (this.OnNetworkHealth != null)
                {
                    this.OnNetworkHealth(this, EventArgs.Empty);
                }
                return true;
            }
            return false;
        }

        #endregion Network Health

        #region Help

        /// <summary>
        /// Help needs only a session, in any state.
        /// </summary>
        private void HelpCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this._Session != null)
            {
                if (this.OnHelp != null)
                {
                    this.OnHelp(this, EventArgs.Empty);
                }
            }
            e.Handled = true;
        }
        #endregion Help

        #region Startup and Shutdown Events

        /// <summary>
        /// The native handle is available only after source initialization, so pinning is disabled
        /// here; errors are ignored so the window still opens.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            try
            {
                var handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
                ShellAPI.PreventPinning(handle);
            }
            catch (Exception)
            {
            }
        }

        private void OnSessionWindowLoaded(object sender, RoutedEventArgs e)
        {           
            IsPipOn = Preferences.IsPipOn;
            this.SetTaskBarIcon();
        }
        /// <summary>
        /// Runs only when the AppIcon setting exists. The path is the application base directory
        /// plus the setting with forward slashes turned into backslashes, e.g. "img/app.ico"
        /// becomes BaseDirectory followed by \img\app.ico; the loaded icon's handle is then sent to
        /// the native window.
        /// </summary>
        private void SetTaskBarIcon()
        {
            if (System.Configuration.ConfigurationSettings.AppSettings["AppIcon"] != null)
            {
                var wih = new System.Windows.Interop.WindowInteropHelper(this);
                try
                {
                    var fileName = AppDomain.CurrentDomain.BaseDirectory + "\\" + System.Configuration.ConfigurationSettings.AppSettings["AppIcon"].Replace("/", "\\");
                    var icon = new Icon(fileName);
                    WinAPI.SendMessage(wih.Handle, 0x80, (IntPtr)1, icon.Handle);

                }
                catch
                {
                    // The task bar icon is optional; the window works without it.
                }

            }
        }
        /// <summary>
        /// CloseSession is passed this.Session, which reads _Session, so the preference is saved
        /// and the session closed first, and _Session is cleared only after the child windows are
        /// closed.
        /// </summary>
        private void OnSessionWindowClosing(object sender, CancelEventArgs e)
        {
            Preferences.IsPipOn = this.IsPipOn;

            this.CloseSession(this.Session);

            if (GARTARELApplication.Current.DirectoryWindow.IsModal)
            {
                GARTARELApplication.Current.DirectoryWindow.Close();
            }

            // The health window is force-closed and the panel's reference dropped so it no longer
            // points at a closed window.
            if (this.SessionPanel.NetworkHealthWindow != null)
            {
                this.SessionPanel.NetworkHealthWindow.ForceClose();
                SessionPanel.NetworkHealthWindow = null;
            }

            this._Session = null;
        }

        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            // While Alt is held, WPF reports Key as System and puts the real key in SystemKey, so
            // both are checked for N.
            if (e.KeyboardDevice.IsKeyDown(Key.LeftAlt) || e.KeyboardDevice.IsKeyDown(Key.RightAlt))
            {
                //check NetWorkHelth command.
                if (e.Key == Key.N || e.SystemKey == Key.N)
                {
                    e.Handled = this.NetworkHealthCommandExecuted();
                }
            }
        }

        #endregion Startup and Shutdown Events

        /// <summary>
        /// The getter derives the mode from FullPanel's visibility, so there is no separate flag.
        /// The setter expects alternating values: setting true twice would save WindowStyle.None as
        /// the style to restore, and the toggle in FullScreenCommandExecuted keeps calls
        /// alternating.
        /// </summary>
        internal bool FullScreenMode
        {
            get { return FullPanel.Visibility == Visibility.Visible; }

            set
            {
                _logger.threadDebug("in Set FullScreenMode=" + value);

                if (value)
                {
                    SessionPanel.Visibility = Visibility.Collapsed;
                    FullPanel.Visibility = Visibility.Visible;

                    // The style is saved before being replaced so leaving full screen can restore
                    // it.
                    _NormalWindowStyle = WindowStyle;
                    WindowStyle = WindowStyle.None;
                    WindowState = System.Windows.WindowState.Maximized;

                    // AfterShow runs once the panel is visible and the window is maximized.
                    FullPanel.AfterShow();
                }
                else
                {
                    FullPanel.Visibility = Visibility.Collapsed;

                    WindowStyle = _NormalWindowStyle;
                    WindowState = System.Windows.WindowState.Normal;

                    SessionPanel.Visibility = Visibility.Visible;
                    SessionPanel.AfterShow();

                }

                // Forces layout to run now so the newly shown panel is measured at once.
                UpdateLayout();
                _logger.threadDebug("out of Set FullScreenMode=" + value.ToString().ToUpper());
            }
        }

        #region Initialize

        /// <summary>
        /// The setter stores the session and subscribes before the panels see it; ParentWindow is
        /// set on both panels before InitSession.
        /// </summary>
        internal Shared.Model.Session Session
        {
            get { return _Session; }
            set
            {
                _Session = value;
                UpdateSessionEvents(value, true);
                SessionPanel.ParentWindow = this;
                FullPanel.ParentWindow = this;
                SessionPanel.InitSession(value);
                FullPanel.InitSession(value);
            }
        }

        /// <summary>
        /// True whenever audio calls are disabled, whatever the session reports; otherwise the
        /// session decides.
        /// </summary>
        internal bool IsVideoCall
        {
            get
            {
                return false == GARTARELApplicationProperties.EnableAudioCalls || _Session.IsVideoCall();
            }
        }

        /// <summary>
        /// Any status other than Closed counts here, while IsSessionInCall below requires
        /// Established exactly.
        /// </summary>
        internal bool IsSessionEstablished
        {
            get
            {
                return _Session != null &&
                       _Session.State.Status != SessionStatus.Closed;
            }
        }

        internal bool IsSessionInCall
        {
            get
            {
                return _Session != null &&
                       _Session.State.Status == SessionStatus.Established;
            }
        }

        #endregion Initialize

        #region Event Handlers
        /// <summary>
        /// Unsubscribes first so the handler runs once per session; the window closes only for a
        /// null session or a normal end, and stays open for other end reasons.
        /// </summary>
        private void WPF_Session_OnBeforeClosed(Shared.Model.Session session)
        {
            UpdateSessionEvents(session, false);
            if (session == null || session.LifeCycle.CallEndReasonCode == EndReasonCode.NormalEnd)
            {
                this.Close();
            }
        }
        #endregion Event Handlers

        #region Private methods

        private void UpdateSessionEvents(Shared.Model.Session session, bool isSubscribe)
        {
            if (session == null) return;
            if (isSubscribe)
            {
                session.OnBeforeClosed.EventHandler += this.WPF_Session_OnBeforeClosed;
            }
            else
            {
                session.OnBeforeClosed.EventHandler -= this.WPF_Session_OnBeforeClosed;
            }
        }

        /// <summary>
        /// Skips sessions already Closed, so calling it again on the same session does nothing.
        /// </summary>
        private void CloseSession(Shared.Model.Session session)
        {
            if (session == null) return;
            if (session.State.Status != SessionStatus.Closed)
            {
                session.LifeCycle.Close();
            }
        }


        #endregion Private methods
    }
}
