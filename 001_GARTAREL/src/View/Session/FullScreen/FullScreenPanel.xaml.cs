/*
 * Runs the full-screen view of a call. It wires engine, SIP settings, media and device-warning
 * events to a layout of video output, buttons, keypad and context menus, and keeps their enabled,
 * checked and visible states in step with the session owned by the parent SessionWindow.
 * InitUIElements does the one-time wiring, then four update methods (view, session status, header,
 * video handle) refresh the UI on load, in AfterShow, in InitSession and on session events. An
 * idle timer hides the controls after a period with no mouse movement. ReturnToNormalMode leaves
 * full screen by stopping that timer, detaching the full-screen handlers and clearing the parent's
 * FullScreenMode flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARTAREL.Controller;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller.Settings;
using GARTAREL.Extension;
using GARTAREL.View.Session.ContactList;
using GARTAREL.View.Session.Controls;
using GARTAREL.View.Session.Controls.Keypad;
using GARTAREL.View.Session.Controls.Video;
using GARTAREL.View.Session.Controls.VButtons;
using Shared.Common;
using Shared.Extension;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.Logger;
using Timer = System.Windows.Forms.Timer;
using Session2 = Shared.Model.Session2;
using System.ComponentModel;

namespace GARTAREL.View.Session.FullScreen
{
    /// <summary>
    /// Interaction logic for FullScreenPanel.xaml
    /// </summary>
    public partial class FullScreenPanel : UserControl, IWarningView
    {
        /// <summary>
        /// Instance logger with a fixed category, used for thread and debug traces; the static
        /// Logger.Debug and Logger.Error calls elsewhere log with the panel as source.
        /// </summary>
        private readonly Logger _logger = new Logger("GARTAREL.View.Session.FullScreen.FullScreenPanel");

        /// <summary>
        /// Starts disabled. AfterShow sets its interval and starts it, and idleTimer_Tick hides the
        /// controls. As a Windows Forms timer, its Tick arrives through the UI thread's message
        /// loop, so the handler may touch WPF elements directly.
        /// </summary>
        private readonly Timer idleTimer = new Timer
            {
                Enabled = false,
            };

        /// <summary>
        /// Set through ParentWindow, or resolved from the visual tree in InitUIElements when
        /// nothing assigned it; Session and most state checks read through it.
        /// </summary>
        private SessionWindow _ParentWindow;
        /// <summary>
        /// Taken from Layout.Video in InitUIElements; it also serves as _Notifications, so warnings
        /// and status text appear on the video surface.
        /// </summary>
        private VideooutPanel _VideooutPanel;
        private VideoButtons _VButtons;
        private INotifications _Notifications;
        private KeypadPanel _Keypad;
        /// <summary>
        /// Guards InitUIElements so its wiring runs once. It is set only after all wiring succeeds,
        /// so an exception there leaves it false and the next call tries again.
        /// </summary>
        private bool _Initialized;
        /// <summary>
        /// Reentrancy flag that is true only while SwitchControlsState calls CaptureMouse. Any
        /// SwitchControlsState call raised during the capture returns at once.
        /// </summary>
        private bool isCallFromMyself;
        /// <summary>
        /// One-shot flag for StartCheck, so the device availability check runs only on the first
        /// in-call status refresh for this panel.
        /// </summary>
        private bool isWarningsChecked;

        public FullScreenPanel()
        {
            // In design mode the constructor stops after InitializeComponent, so the designer
            // never reaches ServiceFactory.
            InitializeComponent();

            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // These service subscriptions are made per instance and are detached in
            // FullScreenPanel_Release on a real unload.
            Engine engine = ServiceFactory.getEngineService();
            engine.OnCreateSessionFailed.EventHandler += WPF_OnCreateSessionFailed;
            engine.OnCreateConferenceFailed.EventHandler += OnConferenceCreateFailed;

            SIPSettings sipSettings = ServiceFactory.getSIPSettingsService();
            sipSettings.OnSIPSettingsChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;

            MediaController mediaController = ServiceFactory.getMediaService();
            mediaController.OnAudioOutputVolumeChangedFromME.EventHandler += me_OnAudioOutputVolumeChanged;

            Loaded += FullScreenPanel_Loaded;
            Unloaded += FullScreenPanel_Unloaded;
            // KeyDown only reacts to Escape; AfterShow makes the panel focusable and focuses it so
            // the key reaches this handler.
            KeyDown += FullScreenPanel_KeyDown;
            
            idleTimer.Tick += idleTimer_Tick;

            // Hiding the panel releases video resources; showing it is handled by AfterShow, not
            // here.
            IsVisibleChanged += FullScreenPanel_IsVisibleChanged;
            
        }

        #region "Form Handlers"

        public SessionWindow ParentWindow
        {
            get
            {
                return _ParentWindow;
            }
            set
            {
                _ParentWindow = value;
            }
        }

        #endregion

        #region "Private methods"

        /// <summary>
        /// Null when no parent window is set, so every reader of Session has to allow for null.
        /// </summary>
        private Shared.Model.Session Session
        {
            get
            {
                return ParentWindow == null ? null : ParentWindow.Session;
            }
        }

        /// <summary>
        /// A conference uses the contact's Url and a one-to-one call its DisplayName, both reduced
        /// to ShortUrl through toContactView. The result is empty when there is no session or no
        /// contact. It is used in the paused-video notification.
        /// </summary>
        private string RemoteUserName
        {
            get
            {
                string name = string.Empty;
                if (this.Session != null)
                {
                    bool isConference = this.Session.Conference.IsConference;
                    ISimpleContact contact = this.Session.State.Contact;
                    if (contact != null)
                    {
                        name = isConference ? contact.Url : contact.DisplayName;
                        name = name.toContactView().ShortUrl;
                    }                    
                }
                return name;
            }
        }


        /// <summary>
        /// False without a parent window; otherwise the parent's own flag decides.
        /// </summary>
        private bool IsSessionEstablished
        {
            get
            {
                return (ParentWindow != null && ParentWindow.IsSessionEstablished);
            }
        }

        private bool IsSessionInCall
        {
            get
            {
                return (ParentWindow != null && ParentWindow.IsSessionInCall);
            }
        }

        /// <summary>
        /// True only while the session is inCall and either the engine offers conferences or this
        /// session already is one. Example: inCall, IsConferencesAvailable false, IsConference true
        /// gives true; a held session gives false whatever the conference flags are.
        /// </summary>
        private bool IsInviteEnabled
        {
            get
            {
                Engine engineService = ServiceFactory.getEngineService();
                bool isConfPresent = engineService.IsConferencesAvailable || Session.Conference.IsConference;
                if (this.Session != null
                    && this.Session.State.Status == Session2.SessionStatus.inCall)
                {
                    return isConfPresent;
                }
                return false;
            }
        }

        public bool IsVideoCall
        {
            get
            {
                return ParentWindow != null && ParentWindow.IsVideoCall;
            }
        }

        #endregion

        /// <summary>
        /// Becoming visible returns at once. Becoming hidden stops the idle timer so no later Tick
        /// hides controls, then frees the video panel's resources and any mouse capture taken in
        /// SwitchControlsState. Nothing happens if InitUIElements never resolved the video panel.
        /// </summary>
        private void FullScreenPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _logger.threadDebug("FullScreenPanel_IsVisibleChanged {0}", this.IsVisible);
            if (IsVisible)
            {
                //additional handling available in AfterShow method
                return;
            }

            if (_VideooutPanel == null)
            {
                return;
            }

            idleTimer.Stop();
            _VideooutPanel.ReleaseAllResources();
            _VideooutPanel.ReleaseMouseCapture();
        }

        #region "Event Handlers"

        /// <summary>
        /// Same sequence as AfterShow minus focus and timer. Each update returns early unless
        /// Visibility is Visible, and an exception logs and skips the remaining updates.
        /// </summary>
        private void FullScreenPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                InitUIElements();
                UpdateView();
                UpdateViewBySessionStatus();
                UpdateHeaderData();
                UpdateVideooutHandle();
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        private void FullScreenPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            // An unload reported by VideooutPanel as caused by window resizing keeps all
            // subscriptions and hosts; only other unloads release them.
            if (VideooutPanel.IsUnloadBecauseWindowResizingNow())
            {
                return;
            }

            FullScreenPanel_Release();
        }

        /// <summary>
        /// Undoes the constructor's subscriptions and AddWarningEvents. It then clears the children
        /// of the wrapper, panel and hosts for both the button strip and the video control, and
        /// disposes the two hosts of each.
        /// </summary>
        private void FullScreenPanel_Release()
        {
            Engine engine = ServiceFactory.getEngineService();
            engine.OnCreateSessionFailed.EventHandler -= WPF_OnCreateSessionFailed;
            engine.OnCreateConferenceFailed.EventHandler -= OnConferenceCreateFailed;

            SIPSettings sipSettings = ServiceFactory.getSIPSettingsService();
            sipSettings.OnSIPSettingsChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;

            MediaController mediaController = ServiceFactory.getMediaService();
            mediaController.OnAudioOutputVolumeChangedFromME.EventHandler -= me_OnAudioOutputVolumeChanged;

            RemoveWarningEvents();
            // Any exception from detaching the tick handler is swallowed so the host cleanup below
            // still runs.
            try
            {
                idleTimer.Tick -= idleTimer_Tick;
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch (Exception e)
            // ReSharper restore EmptyGeneralCatchClause
            {
            }

            //VButtons clean-up
            Layout.pVButtons.Child = null;
            Layout.ehVButtons.Child = null;
            Layout.ehVButtons.Parent = null;
            Layout.ehVButtons.Dispose();
            Layout.wfhVButtons.Child = null;
            Layout.wfhVButtons.Dispose();
            Layout.wrapperVButtons.Child = null;
            //Video Control clean-up
            Layout.pVideo.Child = null;
            Layout.ehVideo.Child = null;
            Layout.ehVideo.Parent = null;
            Layout.ehVideo.Dispose();
            Layout.wfhVideo.Child = null;
            Layout.wfhVideo.Dispose();
            Layout.wrapperVideo.Child = null;
        }

        /// <summary>
        /// Call each time the panel enters full screen. Because InitUIElements is guarded,
        /// repeating the load sequence only refreshes state. The mouse-move and button-click
        /// handlers added here are removed only by ReturnToNormalMode, so the two calls should
        /// alternate or the handlers stack up.
        /// </summary>
        internal void AfterShow()
        {
            InitUIElements();
            UpdateView();
            UpdateViewBySessionStatus();
            UpdateHeaderData();
            UpdateVideooutHandle();

            // Focus succeeds only on a focusable element, which is why Focusable is set first.
            Focusable = true;
            Focus();

            _VideooutPanel.MouseMove += FullScreenPanel_MouseMove;
            _VButtons.CustomAction.EventHandler += VideoButtons_ClickChanged;

            // A Forms timer reads Interval in milliseconds, so the preference is taken as a
            // millisecond count.
            idleTimer.Interval = Preferences.FullScreenHideInterval;
            idleTimer.Start();
        }

        /// <summary>
        /// Reads only this element's own Visibility, unlike IsVisible, which also depends on
        /// ancestors; most update methods and handlers bail out unless it is Visible.
        /// </summary>
        internal bool IsTrueVisible
        {
            get { return Visibility == Visibility.Visible; }
        }

        /// <summary>
        /// Subscribes to the session at once, even before load. The UI refresh waits for IsLoaded,
        /// because until then FullScreenPanel_Loaded performs the same updates.
        /// </summary>
        internal void InitSession(Shared.Model.Session session)
        {
            UpdateSessionEvents(session, true);
            if (!IsLoaded)
                return;
            UpdateView();
            UpdateViewBySessionStatus();
            UpdateHeaderData();
            UpdateVideooutHandle();
        }

        /// <summary>
        /// The add and remove lists mirror each other; removal happens when
        /// WPF_Session_OnStatusChanged sees the ended status. A null session is ignored.
        /// </summary>
        private void UpdateSessionEvents( Shared.Model.Session session, bool isSubscribe)
        {
            if (session == null)
                return;
            if (isSubscribe)
            {
                session.OnStatusChanged.EventHandler += WPF_Session_OnStatusChanged;
                session.OnBeforeClosed.EventHandler += WPF_Session_OnBeforeClosed;
                session.OnTransferOffer.EventHandler += WPF_Session_OnTransferOffer;
                session.OnHoldFailed.EventHandler += WPF_Session_OnHoldFailed;

                session.OnModeChanged.EventHandler += WPF_Session_OnModeChanged;
                session.OnMuteChanged.EventHandler += WPF_Session_OnMuteChanged;
                session.OnHoldEnabledChanged.EventHandler += WPF_Session_OnHoldEnabledChanged;
                session.OnChannelStatusChanged.EventHandler += WPF_Session_OnChannelStatusChanged;

                // Requires the session's View and its CameraControl to exist, since the handler is
                // attached through them.
                session.View.CameraControl.OnUpdatedState.EventHandler += activeSession_OnUpdateFECCState;

                session.OnVideoSendingPausedChanged.EventHandler += activeSession_OnVideoSendingPausedChanged;
                session.OnVideoReceivingPausedChanged.EventHandler += activeSession_OnVideoReceivingPausedChanged;
            }
            else
            {
                session.OnStatusChanged.EventHandler -= WPF_Session_OnStatusChanged;
                session.OnBeforeClosed.EventHandler -= WPF_Session_OnBeforeClosed;
                session.OnTransferOffer.EventHandler -= WPF_Session_OnTransferOffer;
                session.OnHoldFailed.EventHandler -= WPF_Session_OnHoldFailed;
                
                session.OnModeChanged.EventHandler -= WPF_Session_OnModeChanged;
                session.OnMuteChanged.EventHandler -= WPF_Session_OnMuteChanged;
                session.OnHoldEnabledChanged.EventHandler -= WPF_Session_OnHoldEnabledChanged;
                session.OnChannelStatusChanged.EventHandler -= WPF_Session_OnChannelStatusChanged;

                session.View.CameraControl.OnUpdatedState.EventHandler -= activeSession_OnUpdateFECCState;

                session.OnVideoSendingPausedChanged.EventHandler -= activeSession_OnVideoSendingPausedChanged;
                session.OnVideoReceivingPausedChanged.EventHandler -= activeSession_OnVideoReceivingPausedChanged;
            }    
        }

         /// <summary>
         /// Controls activity alarm.
         /// If mouse move message is received, the report will be reset.        
         /// </summary>
        private void FullScreenPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // While the controls are hidden the video panel holds mouse capture, so movement
            // anywhere still reaches this handler, restarts the countdown and brings the controls
            // back.
            Logger.Debug(this, "FullScreenPanel_MouseMove...");

            idleTimer.Start();
            SwitchControlsState(true);
        }

        private void idleTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each countdown fire once; the next mouse move or button release
            // starts it again.
            idleTimer.Stop();

            // Controls stay visible while the remote service reports IsHPrgsMode.
            if (!ServiceFactory.getRemoteService().IsHPrgsMode)
            {
                SwitchControlsState(false);
            }
        }

        private void SwitchControlsState(bool isShowControls)
        {
            // Ignores calls made from inside the CaptureMouse call below, which would otherwise
            // show the controls again straight after hiding them.
            if (isCallFromMyself)
            {
                return;
            }
            
            if (isShowControls)
            {
                Logger.Debug(this, "SwitchControlsState...Show Control");
                Layout.ShowControls();
                // Releasing capture on show gives the restored buttons normal mouse input back.
                _VideooutPanel.ReleaseMouseCapture();                
            }
            else
            {
                Logger.Debug(this, "SwitchControlsState... Hide control");
                Layout.HideControls();
                // The flag is raised only around CaptureMouse and lowered afterwards, so calls
                // after the capture behave normally.
                isCallFromMyself = true;
                _VideooutPanel.CaptureMouse();
                isCallFromMyself = false;
            }
        }

        /// <summary>
        /// Expects InitUIElements to have set the video panel and button strip and a parent window
        /// to exist. It is reached from Escape, menu actions that open other windows, and mode or
        /// channel changes that end video.
        /// </summary>
        internal void ReturnToNormalMode()
        {
            //Stop the Idle Timer Parameters
            idleTimer.Stop();
            
            //Unhook the Full Screen Events
            _VideooutPanel.MouseMove -= FullScreenPanel_MouseMove;
            _VButtons.CustomAction.EventHandler -= VideoButtons_ClickChanged;

            ParentWindow.FullScreenMode = false;
        }

        /// <summary>
        /// Initialize UI elements.
        /// </summary>
        private void InitUIElements()
        {
            // The body after this guard runs once. It resolves the parent, picks the video panel
            // and button strip out of Layout, hangs the shared menus on the buttons, hooks keypad
            // and FECC commands, and routes the parent window's PiP, stop, pause and help commands
            // here. AddWarningEvents sits after the try block, so it runs whether or not setup
            // succeeded.
            if (_Initialized)
                return;

            try
            {
                if (ParentWindow == null)
                {
                    ParentWindow = (SessionWindow)this.getParentWindow();
                }                
                _VideooutPanel = Layout.Video as VideooutPanel;
                _VButtons = Layout.VButtons as VideoButtons;
                _Keypad = _VButtons.KeypadPanel;
                _Notifications = _VideooutPanel;

                // Sharing is always disabled in full screen.
                _VButtons.Sharing.IsEnabled = false;

                // Menus are shared: VideoMenu and PauseVideoMenu both open VideoLayoutMenu, and
                // HoldMenu and HangUpMenu both open CallHoldMenu.
                _VButtons.InviteUser.Menu = InviteUserMenu;
                _VButtons.VideoMenu.Menu = VideoLayoutMenu;
                _VButtons.PauseVideoMenu.Menu = VideoLayoutMenu;
                _VButtons.HoldMenu.Menu = CallHoldMenu;
                _VButtons.HangUpMenu.Menu = CallHoldMenu;

                _Keypad.OnDigitPressed.EventHandler += OnKeypadDigitPressed;
                _VButtons.feccPanel.OnCommand.EventHandler += OnFECCCommand;

                if (ParentWindow != null)
                {
                    ParentWindow.OnPip += Pip_OnClick;
                    ParentWindow.OnStopVideo += EndVideo_OnClick;
                    ParentWindow.OnPauseVideo += PauseVideo_OnClick;
                    ParentWindow.OnHelp += Help_OnClick;
                }

                _Initialized = true;
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }

            AddWarningEvents();
        }

        /// <summary>
        /// Update the layout options based on the current session status.
        /// </summary>
        private void UpdateView()
        {
            // Sets the coarse state from whether the session is established. If established, call
            // controls are enabled, Invite follows IsInviteEnabled, Video Layout only works in a
            // conference, and Topmost follows the preference. Otherwise those are disabled and
            // unchecked, Topmost is dropped and the keypad is reset. Both branches leave the video
            // menus enabled, hide StartVideo and read ParentWindow, so a parent must be set. The
            // volume slider is refreshed last.
            if (!IsTrueVisible)
                return;

            if (IsSessionEstablished)
            {
                _VButtons.VideoMenu.IsEnabled = true;
                _VButtons.PauseVideoMenu.IsEnabled = true;
                _VButtons.VideoMenu.IsChecked = ParentWindow.IsPipOn;
                PipItem.IsChecked = ParentWindow.IsPipOn;

                PipItem.IsEnabled = true;
                EndVideoItem.IsEnabled = true;
                StartVideoItem.IsEnabled = true;
                PauseVideoItem.IsEnabled = true;
                CallHoldMenu.IsEnabled = true;
                VideoLayoutItem.IsEnabled = Session.Conference.IsConference;

                _VButtons.StartVideo.Visibility = Visibility.Hidden;
                _VButtons.Mute.IsEnabled = true;
                _VButtons.HoldMenu.IsEnabled = true;
                _VButtons.FECC.IsEnabled = true;
                _VButtons.HangUp.IsEnabled = true;
                _VButtons.Keypad.IsEnabled = true;
                _VButtons.InviteUser.IsEnabled = IsInviteEnabled;

                ParentWindow.Topmost = Preferences.IsTopDuringCall;
            }
            else
            {
                _VButtons.VideoMenu.IsEnabled = true;
                _VButtons.PauseVideoMenu.IsEnabled = true;
                _VButtons.VideoMenu.IsChecked = ParentWindow.IsPipOn;

                PipItem.IsEnabled = false;
                PipItem.IsChecked = ParentWindow.IsPipOn;
                EndVideoItem.IsEnabled = false;
                StartVideoItem.IsEnabled = false;
                PauseVideoItem.IsEnabled = false;
                CallHoldMenu.IsEnabled = false;
                VideoLayoutItem.IsEnabled = false;
                VideoLayoutItem.IsChecked = false;

                _VButtons.StartVideo.Visibility = Visibility.Hidden;
                _VButtons.Mute.IsEnabled = false;
                _VButtons.Mute.IsChecked = false;
                _VButtons.HoldMenu.IsEnabled = false;
                _VButtons.HoldMenu.IsChecked = false;
                _VButtons.FECC.IsEnabled = false;
                _VButtons.Keypad.IsEnabled = false;
                _VButtons.InviteUser.IsEnabled = false;

                ParentWindow.Topmost = false;
                _Keypad.Reset();
            }

            // Reads the current output volume from the media service so the slider matches it even
            // if nothing changed while the panel was away.
            int volume = ServiceFactory.getMediaService().AudioOutputVolume;
            UpdateSliderValue(volume);
        }

        /// <summary>
        /// Update the layout options based on the current session status.
        /// </summary>
        private void UpdateViewBySessionStatus()
        {
            // Sets the fine state from the session's status. Example: held, IsHoldEnabled true and
            // every session held gives a checked, enabled Hold button that can resume; held with
            // another session still active leaves it disabled. remoteHold or inCall enables it
            // whenever hold is allowed.
            if (!IsTrueVisible)
                return;

            bool isPip = false;
            // Skips per-status work while services are not initialized or are shutting down, but
            // still tells the video panel PiP is off.
            if (Session != null
                && ServiceFactory.IsInitialized
                && !ServiceFactory.IsShuttingDown)
            {
                Engine engineService = ServiceFactory.getEngineService();
                Session2.SessionStatus status = Session.State.Status;
                bool isHold = (status == Session2.SessionStatus.held);
                bool isInCall = (status == Session2.SessionStatus.inCall);
                bool isRemoteHold = (status == Session2.SessionStatus.remoteHold);

                // The video panel shows the raw status text itself through the notifications
                // interface.
                _Notifications.ShowState(status);

                HoldItem.IsChecked = isHold;
                HoldItem.IsEnabled = Session.State.IsHoldEnabled;
                _VButtons.HoldMenu.IsChecked = isHold;
                _VButtons.HoldMenu.IsEnabled = ((isHold && engineService.IsAllSessionsAreInHoldInCall) || isInCall || isRemoteHold)
                    && Session.State.IsHoldEnabled;
                PauseVideoItem.IsEnabled = isInCall;
                StartVideoItem.IsEnabled = isInCall;
                EndVideoItem.IsEnabled = isInCall;
                PipItem.IsEnabled = isInCall;
                TransferItem.IsEnabled = isInCall && Session.LifeCycle.IsTransferSupport;
                _VButtons.FECC.IsEnabled = isInCall && Session.View.CameraControl.IsEnable;

                // The Mute button mirrors the conference's microphone mute filter, not the click
                // history, so it corrects itself on each refresh.
                _VButtons.Mute.IsChecked = Session.Conference.GetMuteState(MuteFilter.Microphone);
                _Keypad.IsAvailable = isInCall;

                _VButtons.InviteUser.IsEnabled = IsInviteEnabled;

                // PiP shows only when inCall and the parent has it on; every other status, or no
                // session, sends false.
                isPip = isInCall && ParentWindow.IsPipOn;

                // The first in-call refresh also runs the one-shot device check.
                if (isInCall)
                StartCheck();
            }

            _VideooutPanel.IsPipOn(isPip);
        }

        /// <summary>
        /// Update video panel header data.
        /// </summary>
        private void UpdateHeaderData()
        {
            // Uses the same name choice as RemoteUserName. For a conference in remoteHold the
            // resource text replaces the name, so the header shows the conference hold message
            // instead of the URL.
            if (!IsTrueVisible)
                return;

            if (Session != null)
            {
                string name = string.Empty;
                bool isConference = Session.Conference.IsConference;
                ISimpleContact contact = Session.State.Contact;
                if (contact != null)
                {
                    name = isConference ? contact.Url : contact.DisplayName;
                    name = name.toContactView().ShortUrl;
                }

                bool isRemoteHoldByConference = (isConference && Session.State.Status == Session2.SessionStatus.remoteHold);
                name = isRemoteHoldByConference ? Properties.Resources.RemoteHoldByConference : name;

                _Notifications.SetRemoteUsername(name);
            }
        }


        /// <summary>
        /// Update HWND of window.
        /// </summary>
        private void UpdateVideooutHandle()
        {
            // Hands the video panel's FormHandle to the session's View.VideoWindow so the
            // session's video is pointed at this panel. It is repeated after an accepted transfer
            // and on inCall with auto transfer.
            if (!IsTrueVisible)
                return;

            if (Session != null)
            {
                Session.View.VideoWindow = _VideooutPanel.FormHandle;
            }
        }

        /// <summary>
        /// Update the UI slider.
        /// </summary>
        private void UpdateSliderValue(int volume)
        {
            // Volume_OnChange is detached while VolumeValue is set, so the programmatic change is
            // not sent back to the media service as if the user moved the slider. The add
            // afterwards also makes the first call subscribe the handler.
            if (!IsTrueVisible)
                return;
            
            _VButtons.OnVolumeChange -= Volume_OnChange;
            _VButtons.VolumeValue = volume;
            _VButtons.OnVolumeChange += Volume_OnChange;
                        
            // The volume toggle's checked state follows the microphone mute filter, and the toggle
            // is disabled with no session.
            _VButtons.Volume.IsChecked = Session != null && Session.Conference.GetMuteState(MuteFilter.Microphone);
            _VButtons.Volume.IsEnabled = (Session != null);
        }

        #region SIP and networking state change

        private void WPF_OnSIPSettingsOrNetworkingStateChange(SIPSettings sender)
        {
            // Ignored until InitUIElements has run; after that a SIP settings change refreshes the
            // header.
            if (_Initialized)
                UpdateHeaderData();
        }

        private void WPF_Session_OnBeforeClosed(Shared.Model.Session session)
        {
            // Uses this panel's Session, not the argument, to show the hang-up warning before
            // close.
            if (Session != null)  {WarningManager.ShowWarningHangup(Session, this);}
        }

        private void WPF_OnCreateSessionFailed(Engine sender, ISimpleContact param)
        {
            // Any failed session creation reported by the engine shows the hang-up warning for
            // this panel's session when one exists; the failed contact is not examined.
            if (Session != null) { WarningManager.ShowWarningHangup(Session, this); }
        }

        private void OnConferenceCreateFailed(Engine sender, Shared.Model.Session session, ConferenceEngineError err)
        {
            // Only a conference failure for this panel's own session raises a warning here.
            if (session == Session)
            {
                WarningManager.ShowWarningInCall(err, this);                
            }
        }

        #endregion SIP and network state change

        #region Session state and change
        /// <summary>
        /// The session status will be synchronized with the application user interface.
        /// </summary>
        private void WPF_Session_OnStatusChanged(Shared.Model.Session session, Session2.SessionStatus status)
        {
            // Order matters. Status and header first, the video handle again when inCall with auto
            // transfer, detaching all session handlers once ended, and UpdateView last. With ended
            // that falls into the disabled branch once the parent reports no established session.
            UpdateViewBySessionStatus();
            UpdateHeaderData();

            Engine engineService = ServiceFactory.getEngineService();
            if (status == Session2.SessionStatus.inCall
                && engineService.AutoTransferEnable)
            {
                UpdateVideooutHandle();
            }
            if (status == Session2.SessionStatus.ended)
            {
                UpdateSessionEvents(session, false);
            }
            UpdateView();
        }
        #endregion Session status and change

        #region Transfer
        private void WPF_Session_OnTransferOffer(Shared.Model.Session session, ISimpleContact contact)
        {
            try
            {
                // Transfer offers are accepted without asking, and the video handle is re-pointed
                // afterwards. A controller error shows a warning by its code; other errors are
                // only logged.
                session.LifeCycle.AcceptTransfer();
                UpdateVideooutHandle();
            }
            catch (ControllerException ser)
            {
                WarningManager.ShowWarningInCall(ser.ErrorCode, this);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }        
        #endregion Transfer
        #region Hold
        private void WPF_Session_OnHoldFailed(Shared.Model.Session session)
        {
            // The hold-failure warning appears only with a session and a loaded panel.
            if (Session != null && IsLoaded)
                ShowWarning(Properties.Resources.WarningManager_Warning, Properties.Resources.Warning_CallHoldFailed);
        }

        private void me_OnAudioOutputVolumeChanged(int vol)
        {
            // Volume changes reported by the media engine are ignored until InitUIElements has
            // resolved the button strip.
            if (!_Initialized)
                return;            
            UpdateSliderValue(vol);            
        }

        #endregion Hold
        #region Mode
        private void WPF_Session_OnModeChanged(Shared.Model.Session sender, MediaMode mediaMode)
        {
            // When the media mode changes away from video while this panel is visible, full screen
            // is left.
            if (!IsTrueVisible)
                return;
            if (!IsVideoCall)
            {
                ReturnToNormalMode();
            }
        }
        #endregion Mode
        #region Mute

        private void WPF_Session_OnMuteChanged(Shared.Model.Session sender, bool isMute)
        {
            if (!IsTrueVisible)
                return;
            _logger.debug("WPF_Session_OnMuteChanged IsMute=={0}", isMute);
            // A mute change triggers a full status refresh, which re-reads the microphone mute
            // state.
            UpdateViewBySessionStatus();
        }
        #endregion Mute
        #region Hold

        private void WPF_Session_OnHoldEnabledChanged(Shared.Model.Session sender, bool holdEnabled)
        {
            if (!IsTrueVisible)
                return;
            // Re-evaluates the Hold item and button, whose enabled state depends on IsHoldEnabled.
            UpdateViewBySessionStatus();
        }
        #endregion Hold

        #region Channel status

        private void WPF_Session_OnChannelStatusChanged(Shared.Model.Session sender, ReceptionStatus receptionStatus)
        {
            if (!IsTrueVisible)
                return;

            // Same rule as a mode change: a channel status change on a call that is no longer
            // video leaves full screen.
            if (!IsVideoCall)
            {
                ReturnToNormalMode();
            }
        } 
        #endregion Channel status

        #region IsVideoSendingPaused
        private void activeSession_OnVideoSendingPausedChanged(Shared.Model.Session sender, bool isPaused)
        {
            _logger.debug("activeSession_OnVideoSendingPausedChanged isPaused=={0}", isPaused);

            if (!IsLoaded)
                return;
            // While sending is paused only Start Video is shown, otherwise only Pause Video, so
            // the pair acts as one toggle.
            StartVideoItem.Visibility = isPaused ? Visibility.Visible : Visibility.Collapsed;
            PauseVideoItem.Visibility = isPaused ? Visibility.Collapsed : Visibility.Visible;
        }
        #endregion IsVideoSendingPaused

        private void activeSession_OnVideoReceivingPausedChanged(Shared.Model.Session sender, bool isPaused)
        {
            _logger.debug("activeSession_OnVideoReceivingPausedChanged isPaused=={0}", isPaused);
            if (!IsLoaded || !IsSessionEstablished)
                return;
            // Only one-to-one calls get the notification; a conference pausing video stays silent.
            // The remote name is placed into the resource text.
            if (isPaused && !Session.Conference.IsConference)
            {
                var subject = string.Format(Properties.Resources.MediaMode_RecivingVideoPaused, RemoteUserName);
                ShowNotification(Properties.Resources.Warning_Title, subject);
            }
        }
         
        #region keypad

        private void VideoButtons_ClickChanged(bool isClicked)
        {
            // While a video button interaction is active the countdown stops so the controls stay
            // up; when it ends the countdown restarts.
            if (isClicked)
            {
                idleTimer.Stop();
            }
            else
            {
                idleTimer.Start();
            }
        }

        private void OnKeypadDigitPressed(KeypadPanel sender, DtmfTone tone)
        {
            // Any keypad press stops the countdown. DTMF is sent only while inCall, and a send
            // error is logged.
            idleTimer.Stop();
            if (Session != null
                && Session.State.Status == Session2.SessionStatus.inCall)
            {
                try
                {
                    Session.State.SendDtmfTone(tone);
                }
                catch (Exception e)
                {
                    Logger.Error(this, e);
                }
            }
        }        
        #endregion keypad

        #region FECC
        private void activeSession_OnUpdateFECCState(Shared.Model.Session sender)
        {            
            // The refresh re-enables the FECC button from CameraControl.IsEnable.
            UpdateViewBySessionStatus();
        }

        private void FECC_OnOpened(object sender, EventArgs e)
        {
            if (_VButtons != null && Session != null)
            {
                // Refreshes the FECC panel from the session's camera control when the panel opens.
                _VButtons.feccPanel.UpdateView(Session.View.CameraControl);
            }
        }

        private void OnFECCCommand(FECCPanel sender, FECCCommand command, FECCPanel.CommandAction action)
        {
            // Commands are dropped unless the session is inCall and has a camera control.
            if (Session == null
                || Session.State.Status != Session2.SessionStatus.inCall)
            {
                return;
            }

            if (Session.View.CameraControl == null)
            {
                return;
            }

            // Start and Stop map to the camera control's Start and Stop, and Simple to Execute;
            // any other action value does nothing.
            switch (action)
            {
                case FECCPanel.CommandAction.Start:
                    Session.View.CameraControl.Start(command);
                    break;
                case FECCPanel.CommandAction.Stop:
                    Session.View.CameraControl.Stop(command);
                    break;
                case FECCPanel.CommandAction.Simple:
                    Session.View.CameraControl.Execute(command);
                    break;
            }
        }
        #endregion FECC

        

        #endregion "Event Handlers"

        #region "Context menu event handlers"

        #region Menu

        /// <summary>
        /// Open Preferences
        /// </summary>
        private void CPreferences_OnClick(object sender, EventArgs e)
        {
            // Menu actions that open another window leave full screen first.
            ReturnToNormalMode();
            GARTARELApplication.Current.ManagementWindow.ShowAVPreferences();
        }

        /// <summary>
        /// Open network helth window
        /// </summary>
        private void NetworkHealth_OnClick(object sender, EventArgs e)
        {
            ReturnToNormalMode();
            ParentWindow.SessionPanel.NetworkHealthWindow.ShowNetworkHealthWindow();
        }
        private void FullScreen_OnClick(object sender, EventArgs e)
        {
            // Leaving full screen is the item's whole action.
            ReturnToNormalMode();
            // close full screen mode
        }

        private void StartVideo_OnClick(object sender, EventArgs e)
        {
            // Requests audio and video. Unlike the other video items there is no visibility or
            // session check here.
            Session.State.PreferredMode = MediaMode.audioVideo;
        }

        private void EndVideo_OnClick(object sender, EventArgs e)
        {
            // Also wired to ParentWindow.OnStopVideo, so this check keeps it from acting while the
            // panel is hidden.
            if (!IsTrueVisible)
                return;
            // close video
            Session.State.PreferredMode = MediaMode.audioOnly;
        }

        private void PauseVideo_OnClick(object sender, EventArgs e)
        {
            if (!IsTrueVisible)
                return;

            // Flips IsVideoSendingPaused only for an established video call in the inCall status;
            // the menu then updates through activeSession_OnVideoSendingPausedChanged.
            if (!IsSessionEstablished)
                return;

            // pause video
            if (IsVideoCall && Session != null && Session.State.Status == Session2.SessionStatus.inCall)
            {
                Session.State.IsVideoSendingPaused = !Session.State.IsVideoSendingPaused;
            }
        }

        private void Pip_OnClick(object sender, EventArgs e)
        {
            // Also wired to ParentWindow.OnPip. It inverts the parent's PiP flag and pushes the
            // new value to the menu item, the button, the parent and the video panel; for example,
            // IsPipOn true sets all four to false.
            if (!IsTrueVisible)
                return;

            if (!IsSessionEstablished)
                return;

            //inverse
            bool isPip = !ParentWindow.IsPipOn;
            PipItem.IsChecked = isPip;
            _VButtons.VideoMenu.IsChecked = isPip;
            ParentWindow.IsPipOn = isPip;
            _VideooutPanel.IsPipOn(isPip);
        }

        private void VideoLayout_OnClick(object sender, EventArgs e)
        {
            // Sends an Asterisk DTMF tone while inCall; a send error is logged.
            if (Session != null
                && Session.State.Status == Session2.SessionStatus.inCall)
            {
                try
                {
                    Session.State.SendDtmfTone(DtmfTone.Asterisk);
                }
                catch (Exception ex) 
                {
                    Logger.Error(this, ex);
                }
            }
        }

        private void Mute_OnClick(object sender, EventArgs e)
        {
            // The button's checked state after the click is taken as the new microphone mute
            // state.
            bool state = _VButtons.Mute.IsChecked.Value;
            Session.Conference.SetMuteState(MuteFilter.Microphone, state);
        }

        private void Volume_OnClick(object sender, EventArgs e)
        {
            // A slider at 0 asks the media service to restore the output volume. Otherwise it sets
            // volume 0 and passes the current slider value as the second argument; for example,
            // slider 40 becomes SetAudioOutputVolume(0, 40). The slider is then read back from the
            // service.
            if (_VButtons.VolumeValue == 0)
            {
                // restore
                ServiceFactory.getMediaService().RestoreAudioOutputVolume();
            }
            else
            {
                ServiceFactory.getMediaService().SetAudioOutputVolume(0, _VButtons.VolumeValue);                
            }
            _VButtons.VolumeValue = ServiceFactory.getMediaService().AudioOutputVolume;
        }

        private void Volume_OnChange(object sender, EventArgs e)
        {
            // Sends the slider value together with StartVolumeValue to the media service.
            int CurrentVol = _VButtons.VolumeValue;
            _logger.threadDebug("From GUI to ME setting Volume= " + CurrentVol.ToString());
            ServiceFactory.getMediaService().SetAudioOutputVolume(CurrentVol, _VButtons.StartVolumeValue);
        }

        private void Volume_OnOpened(object sender, EventArgs e)
        {            
            // Opening the volume control resyncs the slider with the service's volume.
            _VButtons.VolumeValue = ServiceFactory.getMediaService().AudioOutputVolume;
        }

        #endregion Menu        

        #region Hold menu

        /// <summary>
        /// Hold or resume the current session.
        /// </summary>
        private void Hold_OnClick(object sender, EventArgs e)
        {
            // The Hold button is disabled during the request. On success the method returns with
            // the button still disabled until a status event re-enables it through
            // UpdateViewBySessionStatus. Resume only happens when the engine reports every session
            // held; if this is not the active session, the active one is held first. When not
            // every session is held, the resume branch does nothing.
            if (Session == null)
            {
                Logger.Debug(this, "HOLD. Session is null.");
                return;
            }

            if (!Session.State.IsHoldEnabled)
            {
                Logger.Debug(this, "Hold is not allowed now.");
                return;
            }

            _VButtons.HoldMenu.IsEnabled = false;

            try
            {
                if (Session.State.Status == Session2.SessionStatus.held) // resume
                {
                    Engine engineService = ServiceFactory.getEngineService();
                    bool allAreHold = engineService.IsAllSessionsAreInHoldInCall;

                    if (allAreHold)
                    {
                        if (!Shared.Model.Session.IsEqual(Session, engineService.ActiveSession))
                        {
                            engineService.HoldActiveSession();
                        }
                        Session.State.Resume();
                    }
                }
                else if (Session.State.Status == Session2.SessionStatus.inCall || // hold
                    Session.State.Status == Session2.SessionStatus.remoteHold)
                {
                    Session.State.Hold();
                }
                return;
            }
            catch (ControllerException se)
            {
                WarningManager.ShowWarningInCall(se.ErrorCode, this);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }

            // Reached only after an exception: checked state is restored from the actual status,
            // and the button is enabled again.
            HoldItem.IsChecked = (Session.State.Status == Session2.SessionStatus.held);
            _VButtons.HoldMenu.IsChecked = HoldItem.IsChecked;
            _VButtons.HoldMenu.IsEnabled = true;
        }

        /// <summary>
        /// Transfer the current session.
        /// </summary>
        private void Transfer_OnClick(object sender, EventArgs e)
        {
            // TransferItem stays disabled here; the next status refresh sets it again.
            if (Session == null)
            {
                Logger.Debug(this, "HOLD. Session is null.");
                return;
            }

            TransferItem.IsEnabled = false;

            ReturnToNormalMode();

            // A single-selection contact dialog is shown modally; on OK the first selected contact
            // is the transfer target.
            IInviteContactWindow dialog = InviteContact.GetInviteWindow(ParentWindow);
            dialog.IsSingleSelection = true;
            bool? res = ((ModalWindow)dialog).ShowDialog();
            if (res.HasValue && res.Value == true)
            {
                try
                {
                    Session.LifeCycle.Transfer(dialog.Selection[0]);
                }
                catch (ControllerException se)
                {
                    WarningManager.ShowWarningInCall(se.ErrorCode, this);
                }
                catch (Exception ex)
                {
                    Logger.Error(this, ex);
                }
            }
        }
        #endregion Hold menu

        #region HangUpMenu
        /// <summary>
        /// End the current session.
        /// </summary>
        private void HangUp_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Hanging up means closing the parent window; an error during close is logged.
                ParentWindow.Close();
            }
            catch (Exception er)
            {
                Logger.Error(this, er);
            }
        }
        #endregion

        #region Invite menu

        /// <summary>
        /// Invite a user from the contact list.
        /// </summary>
        private void InviteContactUser_OnClick(object sender, EventArgs e)
        {
            // Multi-selection dialog. Only contacts that pass CheckContactStatus are invited, and
            // nothing is sent when none pass. Example: three chosen with one failing leads to two
            // invitations.
            if (!IsSessionEstablished)
            {
                Logger.Debug(this, "Session is null.");
                return;
            }

            ReturnToNormalMode();

            IInviteContactWindow dialog = InviteContact.GetInviteWindow(ParentWindow);
            dialog.IsSingleSelection = false;
            var res = ((ModalWindow)dialog).ShowDialog();            
            if (res.HasValue && res.Value == true)
            {
                var contacts = new Collection<ISimpleContact>();
                dialog.Selection
                    .Where(x => x.CheckContactStatus())
                    .ToList()
                    .ForEach(x => contacts.Add(x));

                if (contacts.Count > 0)
                {
                    Session.Conference.InviteParticipants(contacts);                    
                }
            }
        }

        /// <summary>
        /// Invite a user from the directory.
        /// </summary>
        private void InviteDirectoryUser_OnClick(object sender, EventArgs e)
        {
            // The directory dialog opens for the parent window and this session with its last
            // argument set to true.
            if (!IsSessionEstablished)
            {
                Logger.Debug(this, "Session is null.");
                return;
            }

            ReturnToNormalMode();
            GARTARELApplication.Current.DirectoryWindow.OpenDialog(ParentWindow, Session, true);
        }

        #endregion Invite menu

        #region Help menu
        /// <summary>
        /// Open help for the current handled media stream.
        /// </summary>
        private void Help_OnClick(object sender, EventArgs e)
        {
            // Also wired to ParentWindow.OnHelp. The video or audio help URL is picked by call
            // type, and an empty URL falls back to RemoteController.ShowHelp.
            if (!IsTrueVisible)
                return;
            string url = IsVideoCall ?
                Preferences.HelpSessionVideo : Preferences.HelpSessionAudio;
            if (string.IsNullOrEmpty(url))
            {
                RemoteController.ShowHelp();
            }
            else
            {
                Engine engine = ServiceFactory.getEngineService();
                engine.ShowHelpSite(url);
            }
        }

        private void FullScreenPanel_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; it leaves full screen.
            Logger.Debug(this, "FullScreenPanel_KeyDown... " + e);

            if (e.Key == Key.Escape)
            {
                ReturnToNormalMode();
            }
        }
        

        #endregion Help menu
        #endregion Context menu event handlers

        #region IWarningView Members
        /// <summary>
        /// All three IWarningView members forward to the video panel, so they need InitUIElements
        /// to have run first.
        /// </summary>
        public void ShowWarning(string title, string subject)
        {
            _Notifications.ShowWarning(title, subject);
        }

        public void ShowError(string title, String subject)
        {
            _Notifications.ShowError(title, subject);
        }

        public void ShowNotification(string title, string subject)
        {
            _Notifications.ShowNotification(title, subject);
        }

        #endregion

        #region Warning manager
        /// <summary>
        /// Device and network subscriptions, removed by RemoveWarningEvents during
        /// FullScreenPanel_Release.
        /// </summary>
        private void AddWarningEvents()
        {
            FeelingReporter manager = ServiceFactory.getFeelingReporterService();
            manager.OnAudioInputDevicesChanged.EventHandler += OnAudioInputDevicesChanged;
            manager.OnVideoDevicesChanged.EventHandler += OnVideoDevicesChanged;
            manager.OnNetworkStateChanged.EventHandler += OnNetworkStateChanged;
        }

        private void RemoveWarningEvents()
        {
            // Any exception while detaching is swallowed so release continues with the host
            // cleanup.
            try
            {
                FeelingReporter manager = ServiceFactory.getFeelingReporterService();
                manager.OnAudioInputDevicesChanged.EventHandler -= OnAudioInputDevicesChanged;
                manager.OnVideoDevicesChanged.EventHandler -= OnVideoDevicesChanged;
                manager.OnNetworkStateChanged.EventHandler -= OnNetworkStateChanged;
            }
            catch
            { }
        }

        /// <summary>
        /// Runs once per panel. It asks the reporter to re-check devices, then reports each device
        /// not Ok as if it just changed from Ok, so the normal warning path fires. Example:
        /// VideoDevice not Ok calls OnVideoDevicesChanged(Ok, VideoDevice), which warns if in call.
        /// </summary>
        private void StartCheck()
        {
            if (isWarningsChecked)
            {
                return;
            }
            isWarningsChecked = true;
            FeelingReporter manager = ServiceFactory.getFeelingReporterService();
            manager.CheckDeviceAvailabilityChanging();
            
            if (manager.VideoDevice != DeviceAvailability.Ok)
            {
                OnVideoDevicesChanged(DeviceAvailability.Ok, manager.VideoDevice);                
            }

            if (manager.AudioInputDevice != DeviceAvailability.Ok)
            {
                OnAudioInputDevicesChanged(DeviceAvailability.Ok, manager.AudioInputDevice);
            }
        }

        private void OnVideoDevicesChanged(DeviceAvailability oldValue, DeviceAvailability newValue)
        {
            // Device warnings appear only while the parent reports the session in call; the video
            // warning also gets whether this is a video call.
            if (IsSessionInCall)
            {
                WarningManager.ShowVideoInputWarning(newValue, IsVideoCall, this);                
            }
        }

        private void OnAudioInputDevicesChanged(DeviceAvailability oldValue, DeviceAvailability newValue)
        {
            if (IsSessionInCall)
            {
                WarningManager.ShowAudioInputWarning(newValue, this);                
            }
        }

        private void OnNetworkStateChanged(NetworkingState oldValue, NetworkingState newValue)
        {
            // Network warnings are suppressed whenever the remote mode is supported.
            if (ServiceFactory.isSupportedRemoteMode())
                return;

            WarningManager.ShowNetworkWarning(newValue, this);
        }

        #endregion
    }
}
