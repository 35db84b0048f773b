/*
 * Full-screen video view of a session, bound to a GARTARELSessionViewModel through DataContext.
 * The constructor installs the video buttons and subscribes to SIP settings, load, unload, key and
 * visibility events. Loaded caches the video panel, hooks the view model's events and subscribes
 * to the session's status changes. When the view model enters full screen, AfterShow refreshes PIP
 * state, the remote name and the native video handle, then starts an idle timer. That timer hides
 * the controls and captures the mouse, and mouse movement shows them again. Hiding the panel stops
 * the timer and releases video resources. Unloading, except during window resizing, unsubscribes
 * and disposes the hosted button and video elements.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller.Settings;
using GARTAREL.View.Session.Controls.VButtons;
using GARTAREL.View.Session.Controls.Video;
using GARTAREL.View.Session.Controls;
using Shared.Common;
using Shared.Extension;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Session2;
using Shared.Model.Common;

namespace GARTAREL.View.Session.FullScreen
{
    public partial class FullScreenPanel : UserControl, IWarningView
    {
        public FullScreenPanel()
        {
            InitializeComponent();
            InitializeVideoButtons();

            // In the designer the controls are still built, but no service or event subscriptions
            // are made.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // Removed again in FullScreenPanel_Release, which Unloaded skips while the window is
            // being resized.
            ServiceFactory.getSIPSettingsService().OnSIPSettingsChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;
            this.Loaded += FullScreenPanel_Loaded;
            this.Unloaded += FullScreenPanel_Unloaded;
            this.KeyDown += FullScreenPanel_KeyDown;
            idleTimer.Tick += new EventHandler(idleTimer_Tick);
            
            this.IsVisibleChanged += FullScreenPanel_IsVisibleChanged;
        }

        #region Fields
        private readonly Logger _logger = new Logger("GARTAREL.View.Session.FullScreen.FullScreenPanel");
        /// <summary>
        /// A WinForms timer, so ticks arrive on the UI thread. It starts disabled, and AfterShow
        /// sets its interval from Preferences.FullScreenHideInterval on every show.
        /// </summary>
        private System.Windows.Forms.Timer idleTimer = new System.Windows.Forms.Timer() { Enabled = false };
        private SessionWindow _ParentWindow;
        private VideooutPanel _VideooutPanel;
        private Controls.Video.INotifications _Notifications;
        /// <summary>
        /// Set once InitUIElements has run. The SIP settings handler checks it because that event
        /// can arrive before Loaded.
        /// </summary>
        private bool _Initialized = false;
        #endregion

        #region Methods

        private void InitializeVideoButtons()
        {
            // If the created instance is not a UserControl, the cast gives null and
            // Layout.VButtons is left unchanged.
            UserControl vButtons = LocalFactory.CreateInstanceOf<IVideoButtons>() as UserControl;
            if (vButtons != null)
            {
                Layout.VButtons = vButtons;
            }
        }

        private GARTARELSessionViewModel ViewModel
        {
            // Throws InvalidCastException if DataContext holds another type; a null DataContext
            // gives null.
            get { return (GARTARELSessionViewModel)DataContext; }
            set { DataContext = value; }
        }

        private bool initializedViewModel;
        /// <summary>
        /// The flag lets Loaded call this repeatedly without attaching the handlers twice.
        /// UninitializeViewModel clears the flag so they can be attached again.
        /// </summary>
        private void InitializeViewModel()
        {
            if (!initializedViewModel)
            {
                initializedViewModel = true;
                if (ViewModel != null)
                {
                    ViewModel.UpdatePIPDisplay += OnUpdatePIPDisplay;
                    ViewModel.UpdateVideoDisplay += OnUpdateVideoDisplay;
                    ViewModel.UpdateSessionStatus += OnUpdateSessionStatus;
                    ViewModel.AddWarningViewListener(this);
                    ViewModel.FullScreen.PostExecute += OnFullScreen;
                }
            }
        }

        private void UninitializeViewModel()
        {
            if (initializedViewModel)
            {
                initializedViewModel = false;
                if (ViewModel != null)
                {
                    ViewModel.UpdatePIPDisplay -= OnUpdatePIPDisplay;
                    ViewModel.UpdateVideoDisplay -= OnUpdateVideoDisplay;
                    ViewModel.UpdateSessionStatus -= OnUpdateSessionStatus;
                    ViewModel.RemoveWarningViewListener(this);
                    ViewModel.FullScreen.PostExecute -= OnFullScreen;
                }
            }
        }

        /// <summary>
        /// Runs after each FullScreen command. Only entering full screen schedules AfterShow
        /// through AsyncCall; leaving it does nothing here.
        /// </summary>
        private void OnFullScreen()
        {
            if (ViewModel.IsFullScreen)
            {
                DispatcherCallExtension.AsyncCall(()=> { AfterShow(); });
            }
        }

        private void OnUpdatePIPDisplay(bool active)
        {
            if (this.IsLoaded && IsTrueVisible)
            {
                UpdateViewBySessionStatus();
            }
        }

        private void OnUpdateVideoDisplay(Shared.Model.Session session)
        {
            UpdateVideooutHandle();
        }

        /// <summary>
        /// _Notifications is assigned during Loaded, so status changes that arrive earlier are
        /// dropped.
        /// </summary>
        private void OnUpdateSessionStatus(SessionStatus status)
        {
            if (this.IsLoaded)
            {
                _Notifications.ShowState(status);
            }
        }

        private void FullScreenPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _logger.threadDebug("FullScreenPanel_IsVisibleChanged {0}", IsVisible);
            // Only the change to hidden is handled; becoming visible is handled by OnFullScreen
            // and AfterShow.
            if (IsVisible)
            {
                return;
            }

            if (_VideooutPanel == null)
            {
                return;
            }

            // The timer is stopped first so a later tick cannot hide the controls or capture the
            // mouse on a panel whose resources are released.
            idleTimer.Stop();
            _VideooutPanel.ReleaseAllResources();

            _VideooutPanel.ReleaseMouseCapture();
            // Pairs with the MouseMove subscription added in AfterShow.
            _VideooutPanel.MouseMove -= FullScreenPanel_MouseMove;
        }
    
        private void FullScreenPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                InitUIElements();
                InitializeViewModel();
                // Session is null while the view model is missing; each update method then skips
                // its session-dependent work.
                InitSession(this.Session);
            }
            catch(Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        private void FullScreenPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            // Release is skipped while VideooutPanel reports an unload caused by window resizing.
            if (!VideooutPanel.IsUnloadBecauseWindowResizingNow())
            {
                FullScreenPanel_Release();
            }
        }

        private void FullScreenPanel_Release()
        {
            ServiceFactory.getSIPSettingsService().OnSIPSettingsChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;
            UninitializeViewModel();
            try
            {
                // A new delegate instance still removes the handler, because delegate equality
                // compares target and method. Any exception here is ignored.
                idleTimer.Tick -= new EventHandler(idleTimer_Tick);
            }
            catch (Exception)
            {
            }

            // For both the buttons and the video chains, each host's child is cleared and the host
            // is detached before it is disposed. The outer wrapper is cleared last.
            Layout.pVButtons.Child = null;
            Layout.ehVButtons.Child = null;
            Layout.ehVButtons.Parent = null;
            Layout.ehVButtons.Dispose();

            Layout.wfhVButtons.Child = null;
            Layout.wfhVButtons.Dispose();

            Layout.wrapperVButtons.Child = null;

            Layout.pVideo.Child = null;
            Layout.ehVideo.Child = null;
            Layout.ehVideo.Parent = null;
            Layout.ehVideo.Dispose();

            Layout.wfhVideo.Child = null;
            Layout.wfhVideo.Dispose();

            Layout.wrapperVideo.Child = null;
            
        }
     
        private void AfterShow()
        {
            if (!IsTrueVisible)
            {
                return;
            }
            // InitUIElements must run before the steps below, which all use _VideooutPanel.
            InitUIElements();
            UpdateViewBySessionStatus();
            UpdateHeaderData();
            UpdateVideooutHandle();
            this.Focusable = true;
            this.Focus();

            _VideooutPanel.MouseMove += FullScreenPanel_MouseMove;
            // The interval is read on every show, so a changed preference applies the next time
            // full screen is entered.
            idleTimer.Interval = Preferences.FullScreenHideInterval;
            idleTimer.Start();
        }
        private bool IsTrueVisible
        {
            get
            {
                // Checks only this element's Visibility, unlike IsVisible, which also depends on
                // ancestors. Hidden and Collapsed both count as not visible.
                return Visibility == Visibility.Visible;
            }
        }

        private SessionWindow ParentWindow
        {
            // Resolved from the visual tree on first use and cached afterwards.
            get { return _ParentWindow ?? (_ParentWindow = (SessionWindow)this.getParentWindow()); }
        }

        private Shared.Model.Session Session
        {
            get
            {
                if (ViewModel == null)
                {
                    return null;
                }
                return ViewModel.Session;
            }
        }

        private void InitSession(Shared.Model.Session session)
        {
            // The session's status events are subscribed even when the panel is not loaded yet;
            // only the view refresh below waits for IsLoaded.
            UpdateSessionEvents(session, true);

            if (!this.IsLoaded)
            {
                return;
            }

            UpdateViewBySessionStatus();
            UpdateHeaderData();
            UpdateVideooutHandle();
        }

        private void UpdateSessionEvents(Shared.Model.Session session, bool isSubscribe)
        {
            if (session == null)
            {
                return;
            }

            // Removing before adding keeps at most one handler, so repeated subscribe calls do not
            // stack it. Passing false only removes it.
            session.OnStatusChanged.EventHandler -= WPF_Session_OnStatusChanged;
            if (isSubscribe)
            {
                session.OnStatusChanged.EventHandler += WPF_Session_OnStatusChanged;
            }
        }

        private void FullScreenPanel_MouseMove(object sender, MouseEventArgs e)
        {
            Logger.Debug(this, "FullScreenPanel_MouseMove...");
            idleTimer.Start();
            SwitchControlsState(true);
        }

        private void idleTimer_Tick(object sender, EventArgs e)
        {
            // Controls hide on a tick only when the remote service is not in IsHPrgsMode and the
            // button panel does not report the user as active. Otherwise the timer keeps ticking
            // and retries at each interval.
            if (!ServiceFactory.getRemoteService().IsHPrgsMode && !CheckIsMouseOverPanel())
            {
                SwitchControlsState(false);
            }
        }

        private bool CheckIsMouseOverPanel()
        {
            IVideoButtons layout = Layout.VButtons as IVideoButtons;
            return layout != null && layout.IsUserActive;
        }

        /// <summary>
        /// Guards SwitchControlsState while CaptureMouse runs. A MouseMove raised during the
        /// capture would otherwise call SwitchControlsState(true) and show the controls again
        /// immediately.
        /// </summary>
        private bool isCallFromMyself;
        private void SwitchControlsState(bool isShowControls)
        {
            if (isCallFromMyself)
            {
                return;
            }

            if (isShowControls)
            {
                Logger.Debug(this, "SwitchControlsState...Show Control");
                Layout.ShowControls();
                // Mouse capture is held only while the controls are hidden.
                _VideooutPanel.ReleaseMouseCapture();
            }
            else
            {
                Logger.Debug(this, "SwitchControlsState... Hide control");
                Layout.HideControls();
                isCallFromMyself = true;
                _VideooutPanel.CaptureMouse();
                isCallFromMyself = false;
            }
        }

        private void InitUIElements()
        {
            if (_Initialized)
            {
                return;
            }
            try
            {
                _VideooutPanel = Layout.Video as VideooutPanel;
                // The same panel object serves as both the video output and the notification
                // target.
                _Notifications = _VideooutPanel;

                _Initialized = true;
            }
            catch(Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        private void UpdateViewBySessionStatus()
        {
            if (!IsTrueVisible)
            {
                return;
            }

            // PIP is shown only when a view model exists and reports IsPIPActive.
            _VideooutPanel.IsPipOn(ViewModel != null && ViewModel.IsPIPActive);
        }

        private void UpdateHeaderData()
        {
            if (!IsTrueVisible)
            {
                return;
            }

            if (Session != null)
            {
                String contactName = string.Empty;
                bool isConference = Session.Conference.IsConference;
                ISimpleContact remoteContact = Session.State.Contact;
                if(remoteContact != null)
                {
                    // A conference shows the contact's URL and a direct call shows the display
                    // name. Either one is then reduced to its ShortUrl form.
                    contactName = isConference ? remoteContact.Url : remoteContact.DisplayName;
                    contactName = contactName.toContactView().ShortUrl;
                }
                // For example, a conference session in RemoteHold shows the RemoteHoldByConference
                // resource text instead of the contact name.
                bool onHoldBYConference = isConference && Session.State.Status == SessionStatus.RemoteHold;
                contactName = onHoldBYConference ? Properties.Resources.RemoteHoldByConference : contactName;
                _Notifications.SetRemoteUsername(contactName);
            }
        }

        private void UpdateVideooutHandle()
        {
            if (!IsTrueVisible)
            {
                return;
            }

            if (Session != null)
            {
                // Gives the session the native handle of the panel's video form, so video renders
                // into it. This runs on load, on each show and on each video display update.
                Session.View.VideoWindow = _VideooutPanel.FormHandle;
            }
        }

        private void WPF_OnSIPSettingsOrNetworkingStateChange(Shared.Model.SIPSettings sender)
        {
            //prevent NRE when ISVBE'll have a bug  
            if (_Initialized)
            {
                UpdateHeaderData();
            }
        }

        private void WPF_Session_OnStatusChanged(Shared.Model.Session session, SessionStatus status)
        {
            UpdateViewBySessionStatus();
            UpdateHeaderData();

            // After a Closed status, the handler is removed from that session so closed sessions
            // stop updating this panel.
            if (status == SessionStatus.Closed)
            {
                UpdateSessionEvents(session, false);
            }
        }

        private void FullScreenPanel_KeyDown(object sender, KeyEventArgs e)
        {
            Logger.Debug(this, "FullScreenPanel_KeyDown... " + e);
            // Escape leaves full screen by running the view model's FullScreen command with false;
            // nothing happens when there is no view model.
            if (e.Key == Key.Escape && ViewModel != null)
            {
                ViewModel.FullScreen.Execute(false);
            }
        }

        #region IWarningView Members

        /// <summary>
        /// The view model calls these after AddWarningViewListener, which runs during Loaded, the
        /// same step that assigns _Notifications through InitUIElements.
        /// </summary>
        public void ShowWarning(string title, string subject)
        {
            _Notifications.ShowWarning(title,subject);
        }

        public void ShowError(string title, string subject)
        {
            _Notifications.ShowError(title, subject);
        }

        public void ShowNotification(string title, string subject)
        {
            _Notifications.ShowNotification(title, subject);
        }

        #endregion

        #endregion
    }
}
