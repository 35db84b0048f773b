/*
 * Shows and drives one call in a WPF panel. Engine, SIP, media, contact-list and per-session
 * events are routed to handlers that refresh the buttons, menus, window title, participant list,
 * video surface and in-call warnings. Loaded subscribes to the global services and collects the
 * layout's child controls in InitUIElements. Unloaded removes those subscriptions, restores the
 * screensaver and stops the delayed channel-status timer. InitSession attaches the per-session
 * handlers, which are detached again when that session reports DISCONNECTED. Most refresh methods
 * return early while the panel is hidden or not loaded, so AfterShow, Loaded and InitSession each
 * re-run the full refresh sequence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using GARTAREL.Controller;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller.Settings;
using GARTAREL.Extension;
using GARTAREL.View.Session.ContactList;
using GARTAREL.View.Session.Controls;
using GARTAREL.View.Session.Controls.BottomControls;
using GARTAREL.View.Session.Controls.Keypad;
using GARTAREL.View.Session.Controls.NetworkHealth;
using GARTAREL.View.Session.Controls.VButtons;
using GARTAREL.View.Session.Controls.Video;
using GARTAREL.View.Session.DataSharing;
using GARTARELBrand.Properties;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.Utils;

namespace GARTAREL.View.Session.Main
{
    using Session = global::Shared.Model.Session;

    /// <summary>
    /// Interaction logic for SessionPanel.xaml
    /// </summary>
    public partial class SessionPanel : UserControl, IWarningView, INotifyPropertyChanged
    {
        #region Debuging

        /// <summary>
        /// One static logger is shared by every SessionPanel instance.
        /// </summary>
        private static Logger _logger = new Logger(typeof(SessionPanel));

        #endregion

        #region Constructors

        /// <summary>
        /// 
        /// </summary>
        public SessionPanel()
        {
            // Named elements from the XAML, such as Layout, PipItem and the menus, exist only
            // after this call, so it has to run before anything below touches them.
            InitializeComponent();

            // In the designer the constructor stops here, so no handlers are attached and no
            // service is touched.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // Service subscriptions are made in the Loaded handler rather than here so that each
            // one is paired with a removal in the Unloaded handler.
            Loaded += new RoutedEventHandler(SessionPanel_Loaded);
            Unloaded += new RoutedEventHandler(SessionPanel_Unloaded);
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(SessionPanel_IsVisibleChanged);
        }

        #endregion Constructors

        /// <summary>
        /// When the panel stops being visible, the video panel is told to release its resources.
        /// Becoming visible does not reacquire them here; the refresh paths call
        /// UpdateVideooutHandle, which hands the video panel's handle to the session again.
        /// </summary>
        private void SessionPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            bool isVisible = IsVisible;
            _logger.threadDebug("SessionPanel_IsVisibleChanged {0}", isVisible);
            if (isVisible)
            {
                return;
            }
            // _VideooutPanel is assigned only in InitUIElements, so a visibility change before the
            // first Loaded lands here and does nothing.
            if (_VideooutPanel == null)
            {
                return;
            }
            _VideooutPanel.ReleaseAllResources();
        }

        #region Local Variables
        
        #region GUI

        /// <summary>
        /// This reads only this control's own Visibility property. The WPF IsVisible property is
        /// also false when an ancestor is hidden, so the two can differ, and every refresh method
        /// gates on this one.
        /// </summary>
        private bool IsTrueVisible
        {
            get
            {
                return Visibility == Visibility.Visible;
            }
        }

        /// <summary>
        /// Both call-state flags come from ParentWindow and read as false while no parent window is
        /// set.
        /// </summary>
        private bool IsSessionEstablished
        {
            get
            {
                return this.ParentWindow != null && this.ParentWindow.IsSessionEstablished;
            }
        }

        private bool IsSessionInCall
        {
            get
            {
                return this.ParentWindow != null && this.ParentWindow.IsSessionInCall;
            }
        }

        /// <summary>
        /// Invite is offered when the engine supports conferences or the session is already a
        /// conference, and only while the session is CONNECTED. For example, an engine without
        /// conference support with a CONNECTED conference session gives true, while the same
        /// session in LOCALHOLD gives false.
        /// </summary>
        private bool IsInviteEnabled
        {
            get
            {
                var engine = ServiceFactory.getEngineService();
                bool enabled = engine.IsConferencesAvailable || Session.Conference.IsConference;
                return Session != null && Session.State.Status == SessionStatus.CONNECTED && enabled;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsVideoCall
        {
            get
            {
                return ParentWindow != null && ParentWindow.IsVideoCall;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public SessionWindow ParentWindow
        {
            get { return _ParentWindow; }
            // The same window is also pushed into Layout so that the layout can query the window
            // state itself.
            set 
            { 
                _ParentWindow = value;
                Layout.ParentWindow = value;
            }
        }
        private SessionWindow _ParentWindow;

        /// <summary>
        /// These references are filled from Layout's children in InitUIElements and stay null until
        /// that method has run once.
        /// </summary>
        private VideooutPanel _VideooutPanel = null;
        private VideoButtons _VButtons = null;
        private DataSharingPanel _DataSharingPanel = null;
        /// <summary>
        /// Two notification sinks are kept, one for the video surface and one for the audio view.
        /// ShowWarning, ShowError and ShowNotification write to both so that the message appears
        /// whichever layout is active.
        /// </summary>
        private INotifications _VNotifications = null;
        private INotifications _ANotifications = null;
        private CallTime _CallTime = null;
        private KeypadPanel _Keypad = null;
        private ContactItems _Participants = null;
        private Border _ParticipantsArea = null;

        /// <summary>
        /// Created on first use by the NetworkHealthWindow property and bound to the Session
        /// current at that moment.
        /// </summary>
        private NetworkHealthWindow networkHealthWindow = null;

        /// <summary>
        /// The element whose visibility and tooltip show whether the call is secured. It is driven
        /// by SecuredCall and SecuredCallHelpString.
        /// </summary>
        private FrameworkElement _SecurityElement;
        #endregion GUI

        #region GUI State
        /// <summary>
        /// 
        /// </summary>
        private bool _Initialized = false;

        /// <summary>
        /// Holds the previous incoming-presentation flag so that the "sharing terminated" notice
        /// appears only on a true to false change.
        /// </summary>
        private bool isIncomingOld = false;

        /// <summary>
        /// One-shot timer that re-enables the data-sharing panel 100 ms after it is opened. See
        /// DataSharing_OnClick.
        /// </summary>
        private System.Threading.Timer DataSharingBounceShooter = null;

        /// <summary>
        /// Set by the participant right-click handler and read by every ParticipantMenu_* handler,
        /// so those handlers act on the last participant right-clicked.
        /// </summary>
        private ICallParticipant _selectedParticipant = null;
        #endregion

        #region Session

        /// <summary>
        /// Resolved through ParentWindow on each access, so swapping the window's session changes
        /// what every handler here acts on. It is null while there is no parent window.
        /// </summary>
        private Session Session
        {
            get
            {
                if (ParentWindow == null) return null;
                return ParentWindow.Session;
            }
        }

        /// <summary>
        /// In a conference the contact's Url is used, otherwise its DisplayName. Either value is
        /// then shortened through toContactView().ShortUrl. The result is the empty string when
        /// there is no session or no contact.
        /// </summary>
        private string RemoteUserName
        {
            get
            {
                String str = string.Empty;
                if (Session != null)
                {
                    bool isConference = Session.Conference.IsConference;
                    var otherContact = Session.State.Contact;
                    if (otherContact != null)
                    {
                        str = isConference ? otherContact.Url : otherContact.DisplayName;
                        str = str.toContactView().ShortUrl;
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Current reception status
        /// </summary>
        private ReceptionStatus currentReceptionStatus = ReceptionStatus.NONE;

        /// <summary>
        /// Timer for delayed update channel status.
        /// </summary>
        private System.Threading.Timer updateTimer = null;
        #endregion

        #region Warnings

        /// <summary>
        /// Set once by StartCheck so that the device-availability check runs only on the first
        /// connected refresh. Nothing in this class resets it.
        /// </summary>
        private bool isWarningsChecked = false;

        #endregion

        #endregion Local Variables


        /// <summary>
        /// 
        /// </summary>
        private void SessionPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // SessionSwitch is a static system event, so this subscription keeps the panel
            // reachable until the Unloaded handler removes it.
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);

            Engine E = ServiceFactory.getEngineService();

            // These engine events fire for any session, not only this panel's. Some handlers
            // compare the session against Session before acting, and others refresh
            // unconditionally.
            E.OnCreateSessionFailed.EventHandler += new CustomEventHandler<Engine, ISimpleContact>(WPF_OnCreateSessionFailed);
            E.C3ConferenceServiceSettings.OnConferenceCentersChanged.EventHandler += new CustomEventHandler<Engine>(WPF_OnConferenceCentersChanged);
            E.LyncConferenceServiceSettings.OnNewConferenceAllowChanged.EventHandler += new CustomEventHandler<bool, NewConferenceAllowedReasonCode>(WPF_OnNewConferenceAllowChanged);
            E.OnSessionStatusChanged.EventHandler += new CustomEventHandler<Session, SessionStatus>(WPF_OnSessionStatusChanged);
            E.OnSessionRemoved.EventHandler += new CustomEventHandler<Engine, Session>(WPF_OnSessionRemoved);
            E.OnCreateConferenceFailed.EventHandler += new CustomEventHandler<Engine, Session, ConferenceEngineError>(OnConferenceCreateFailed);

            SIPSettings sip = ServiceFactory.getSIPSettingsService();
            // All three SIP notifications share one handler, which refreshes the header and the
            // participant list.
            sip.OnSIPSettingsChange.EventHandler += new CustomEventHandler<SIPSettings>(WPF_OnSIPSettingsOrNetworkingStateChange);
            sip.OnRegistrationStateChange.EventHandler += new CustomEventHandler<SIPSettings>(WPF_OnSIPSettingsOrNetworkingStateChange);
            sip.OnNetworkingStateChange.EventHandler += new CustomEventHandler<SIPSettings>(WPF_OnSIPSettingsOrNetworkingStateChange);

            MediaController me = ServiceFactory.getMediaService();
            me.OnAudioOutputVolumeChangedFromME.EventHandler += new CustomEventHandler<int>(me_OnAudioOutputVolumeChanged);

            IContactList contactList = LocalFactory.ContactList;
            contactList.OnContactStatusChanged.EventHandler += new CustomEventHandler<IExtContact, ExtStatus>(UpdateContactActivitie);

            // InitUIElements has to come first because every later step dereferences the fields it
            // sets. A failure anywhere in the sequence is logged and the rest of the sequence is
            // skipped.
            try
            {
                InitUIElements();
                UpdateView();
                UpdateViewBySessionStatus();
                UpdateHeaderData();
                UpdateParticipantsList();
                UpdateVideooutHandle();

            }
            catch (Exception ex)
            {
                _logger.error(ex);
            }

            // The screensaver is suppressed for as long as the panel is loaded and restored in the
            // Unloaded handler.
            ScreenSaverManager.TryDisableSS();
        }

        private void SessionPanel_Unloaded(Object sender, RoutedEventArgs e)
        {
            // Removal works even though a new delegate instance is created, because delegates
            // compare equal when their target and method match.
            Microsoft.Win32.SystemEvents.SessionSwitch -= new Microsoft.Win32.SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            IContactList contactList = LocalFactory.ContactList;
            contactList.OnContactStatusChanged.EventHandler -= new CustomEventHandler<IExtContact, ExtStatus>(UpdateContactActivitie);

            Engine E = ServiceFactory.getEngineService();
            E.OnCreateSessionFailed.EventHandler -= new CustomEventHandler<Engine, ISimpleContact>(WPF_OnCreateSessionFailed);
            E.C3ConferenceServiceSettings.OnConferenceCentersChanged.EventHandler -= new CustomEventHandler<Engine>(WPF_OnConferenceCentersChanged);
            E.LyncConferenceServiceSettings.OnNewConferenceAllowChanged.EventHandler -= new CustomEventHandler<bool, NewConferenceAllowedReasonCode>(WPF_OnNewConferenceAllowChanged);
            E.OnSessionStatusChanged.EventHandler -= new CustomEventHandler<Session, SessionStatus>(WPF_OnSessionStatusChanged);
            E.OnSessionRemoved.EventHandler -= new CustomEventHandler<Engine, Session>(WPF_OnSessionRemoved);
            E.OnCreateConferenceFailed.EventHandler -= new CustomEventHandler<Engine, Session, ConferenceEngineError>(OnConferenceCreateFailed);

            SIPSettings sip = ServiceFactory.getSIPSettingsService();
            sip.OnSIPSettingsChange.EventHandler -= new CustomEventHandler<SIPSettings>(WPF_OnSIPSettingsOrNetworkingStateChange);
            sip.OnRegistrationStateChange.EventHandler -= new CustomEventHandler<SIPSettings>(WPF_OnSIPSettingsOrNetworkingStateChange);
            sip.OnNetworkingStateChange.EventHandler -= new CustomEventHandler<SIPSettings>(WPF_OnSIPSettingsOrNetworkingStateChange);

            MediaController me = ServiceFactory.getMediaService();
            me.OnAudioOutputVolumeChangedFromME.EventHandler -= new CustomEventHandler<int>(me_OnAudioOutputVolumeChanged);

            // These two handlers were attached at the end of InitUIElements.
            _ParticipantsArea.SizeChanged -= new SizeChangedEventHandler(OnSessionWindowSizeChanged);
            
            _DataSharingPanel.IsVisibleChanged -= new DependencyPropertyChangedEventHandler(OnIsVisibleChanged);

            ScreenSaverManager.RestoreSS();

            RemoveWarningEvents();

            // Clearing ItemsSource empties the participant list, so FindParticipant finds nothing
            // until the list is rebuilt.
            _Participants.ItemsSource = null;


            // The timer is disarmed before it is disposed, and the field is cleared so that
            // UpdateChannelStatus creates a fresh timer after a reload. A callback already queued
            // can still run, which is why UpdateChannelStatusSync checks IsLoaded.
            if (updateTimer != null)
            {
                updateTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                updateTimer.Dispose();
                updateTimer = null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Logoff falls through to the lock case, so both close the call window. Other switch
            // reasons are ignored.
            switch (e.Reason)
            {
                case SessionSwitchReason.SessionLogoff:

                case SessionSwitchReason.SessionLock:
                    Logger.Debug(this, "System locked.");
                    hangUp();              
                    break;
            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        private void hangUp()
        {
            // Hanging up from this panel is done only by closing ParentWindow. Errors from Close
            // are logged and not rethrown.
            try
            {
                if (ParentWindow != null)
                    ParentWindow.Close();
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        #region Methods

        /// <summary>
        /// 
        /// </summary>
        public void AfterShow()
        {
            // The refresh methods skip their work while the panel is hidden or unloaded, so this
            // re-runs all of them once the panel is actually shown.
            UpdateView();
            UpdateViewBySessionStatus();
            UpdateHeaderData();
            UpdateParticipantsList();
            UpdateVideooutHandle();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="session"></param>
        public void InitSession(Session session)
        {
            // Handlers are attached and the layout mode is applied even when the panel is not
            // loaded yet. The rest of the refresh is left to the Loaded handler in that case.
            UpdateSessionEvents(session, true);
            UpdateLayoutBySessionMode();
            if (!IsLoaded) return;
            UpdateView();
            UpdateViewBySessionStatus();
            UpdateHeaderData();
            UpdateParticipantsList();
            UpdateVideooutHandle();
            if (session != null)
            {
                //cover session changed and assigned params where event don't called
                activeSession_OnChannelStatusChanged(session, session.View.ChannelStatus);
            }
        }

        /// <summary>
        /// Both branches must list the same events with the same handlers. A subscription added
        /// only to the first branch would stay attached after DISCONNECTED. A null session is a
        /// no-op, and subscribing twice to the same session attaches every handler twice.
        /// </summary>
        private void UpdateSessionEvents(Session session, bool isSubscribe)
        {
            if (session == null) return;

            if (isSubscribe)
            {
                session.OnStatusChanged.EventHandler += new CustomEventHandler<Session, SessionStatus>(WPF_Session_OnStatusChanged);
                session.OnDurationChanged.EventHandler += new CustomEventHandler<Session>(WPF_Session_OnTimeChanged);
                session.OnIncomingPresentationChanged.EventHandler += new CustomEventHandler<Session, bool>(activeSession_OnIncomingPresentationChangedChanged);
                session.OnOutgoingPresentationChanged.EventHandler += new CustomEventHandler<Session, bool>(activeSession_OnOutgoingPresentationChangedChanged);
                session.OnStartSharing.EventHandler += new CustomEventHandler<Session, bool, string>(activeSession_OnStartSharing);
                session.OnStartSharingFailed.EventHandler += new CustomEventHandler<Session, string>(activeSession_OnStartSharingFailed);
                session.OnBeforeClosed.EventHandler += new CustomEventHandler<Session>(WPF_Session_OnBeforeClosed);
                session.OnTransferOffer.EventHandler += new CustomEventHandler<Session, ISimpleContact>(WPF_Session_OnTransferOffer);
                session.OnHoldFailed.EventHandler += new CustomEventHandler<Session>(WPF_Session_OnHoldFailed);
                session.OnConferenceParticipantsChanged.EventHandler += new CustomEventHandler<Session, ICallParticipant[]>(WPF_Session_OnParticipantListChange);
                session.OnConferenceAddParticipantFailed.EventHandler += new CustomEventHandler<Session, ISimpleContact, bool, ControllerErrorCode>(WPF_Session_OnAddParticipantFailed);
                session.OnConferenceHoldParticipantFailed.EventHandler += new CustomEventHandler<Session, ICallParticipant, bool>(WPF_Session_OnHoldParticipantFailed);
                session.OnConferenceResumeParticipantFailed.EventHandler += new CustomEventHandler<Session, ICallParticipant, bool>(WPF_Session_OnResumeParticipantFailed);
                session.OnIsConferenceChanged.EventHandler += new CustomEventHandler<Session, bool>(WPF_Session_OnIsConferenceChanged);
                session.OnCallParticipantModeChanged.EventHandler += new CustomEventHandler<Session, ICallParticipant, MediaMode, bool>(UpdateParticipantMode);
                session.OnCallParticipantStatusChanged.EventHandler += new CustomEventHandler<Session, ICallParticipant, SessionStatus>(UpdateParticipantStates);
                // The camera-control event lives on session.View.CameraControl rather than on the
                // session itself.
                session.View.CameraControl.OnUpdatedState.EventHandler += new CustomEventHandler<Session>(activeSession_OnUpdateFECCState);
                session.OnChannelStatusChanged.EventHandler += new CustomEventHandler<Session, ReceptionStatus>(activeSession_OnChannelStatusChanged);
                session.OnAudioChannelStatusChanged.EventHandler += new CustomEventHandler<Session, AudioReceptionStatus>(activeSession_OnAudioChannelStatusChanged);
                session.OnVideoChannelStatusChanged.EventHandler += new CustomEventHandler<Session, VideoReceptionStatus>(activeSession_OnVideoChannelStatusChanged);
                session.OnModeChanged.EventHandler += new CustomEventHandler<Session, MediaMode>(activeSession_OnModeChanged);
                session.OnMuteChanged.EventHandler += new CustomEventHandler<Session, bool>(activeSession_OnMuteChanged);
                session.OnHoldEnabledChanged.EventHandler += new CustomEventHandler<Session, bool>(activeSession_OnHoldEnabledChanged);
                session.OnPreferredModeRejected.EventHandler += new CustomEventHandler<Session, MediaMode>(activeSession_OnPreferredModeRejected);
                session.OnVideoSendingPausedChanged.EventHandler += new CustomEventHandler<Session, bool>(activeSession_OnVideoSendingPausedChanged);
                session.OnVideoReceivingPausedChanged.EventHandler += new CustomEventHandler<Session, bool>(activeSession_OnVideoReceivingPausedChanged);
            }
            else
            {
                session.OnStatusChanged.EventHandler -= new CustomEventHandler<Session, SessionStatus>(WPF_Session_OnStatusChanged);
                session.OnDurationChanged.EventHandler -= new CustomEventHandler<Session>(WPF_Session_OnTimeChanged);
                session.OnIncomingPresentationChanged.EventHandler -= new CustomEventHandler<Session, bool>(activeSession_OnIncomingPresentationChangedChanged);
                session.OnOutgoingPresentationChanged.EventHandler -= new CustomEventHandler<Session, bool>(activeSession_OnOutgoingPresentationChangedChanged);
                session.OnStartSharing.EventHandler -= new CustomEventHandler<Session, bool, string>(activeSession_OnStartSharing);
                session.OnStartSharingFailed.EventHandler -= new CustomEventHandler<Session, string>(activeSession_OnStartSharingFailed);
                session.OnBeforeClosed.EventHandler -= new CustomEventHandler<Session>(WPF_Session_OnBeforeClosed);
                session.OnTransferOffer.EventHandler -= new CustomEventHandler<Session, ISimpleContact>(WPF_Session_OnTransferOffer);
                session.OnHoldFailed.EventHandler -= new CustomEventHandler<Session>(WPF_Session_OnHoldFailed);
                session.OnConferenceParticipantsChanged.EventHandler -= new CustomEventHandler<Session, ICallParticipant[]>(WPF_Session_OnParticipantListChange);
                session.OnConferenceAddParticipantFailed.EventHandler -= new CustomEventHandler<Session, ISimpleContact, bool, ControllerErrorCode>(WPF_Session_OnAddParticipantFailed);
                session.OnConferenceHoldParticipantFailed.EventHandler -= new CustomEventHandler<Session, ICallParticipant, bool>(WPF_Session_OnHoldParticipantFailed);
                session.OnConferenceResumeParticipantFailed.EventHandler -= new CustomEventHandler<Session, ICallParticipant, bool>(WPF_Session_OnResumeParticipantFailed);
                session.OnIsConferenceChanged.EventHandler -= new CustomEventHandler<Session, bool>(WPF_Session_OnIsConferenceChanged);
                session.OnCallParticipantModeChanged.EventHandler -= new CustomEventHandler<Session, ICallParticipant, MediaMode, bool>(UpdateParticipantMode);
                session.OnCallParticipantStatusChanged.EventHandler -= new CustomEventHandler<Session, ICallParticipant, SessionStatus>(UpdateParticipantStates);
                session.View.CameraControl.OnUpdatedState.EventHandler -= new CustomEventHandler<Session>(activeSession_OnUpdateFECCState);
                session.OnChannelStatusChanged.EventHandler -= new CustomEventHandler<Session, ReceptionStatus>(activeSession_OnChannelStatusChanged);
                session.OnAudioChannelStatusChanged.EventHandler -= new CustomEventHandler<Session, AudioReceptionStatus>(activeSession_OnAudioChannelStatusChanged);
                session.OnVideoChannelStatusChanged.EventHandler -= new CustomEventHandler<Session, VideoReceptionStatus>(activeSession_OnVideoChannelStatusChanged);
                session.OnModeChanged.EventHandler -= new CustomEventHandler<Session, MediaMode>(activeSession_OnModeChanged);
                session.OnMuteChanged.EventHandler -= new CustomEventHandler<Session, bool>(activeSession_OnMuteChanged);
                session.OnHoldEnabledChanged.EventHandler -= new CustomEventHandler<Session, bool>(activeSession_OnHoldEnabledChanged);
                session.OnPreferredModeRejected.EventHandler -= new CustomEventHandler<Session, MediaMode>(activeSession_OnPreferredModeRejected);
                session.OnVideoSendingPausedChanged.EventHandler -= new CustomEventHandler<Session, bool>(activeSession_OnVideoSendingPausedChanged);
                session.OnVideoReceivingPausedChanged.EventHandler -= new CustomEventHandler<Session, bool>(activeSession_OnVideoReceivingPausedChanged);
            }
        }

        #endregion

        #region Local methods


        /// <summary>
        /// Every change refreshes the controls. A new incoming presentation also refreshes the
        /// status-driven items. When a presentation ends, the notice appears only for this panel's
        /// session, only while it is not DISCONNECTED, and only if it was previously incoming. For
        /// example, true then false while CONNECTED shows the notice, but false then false does
        /// not.
        /// </summary>
        private void activeSession_OnIncomingPresentationChangedChanged(Session session, bool isIncoming)
        {
            UpdateView();
            if (isIncoming)
            {
                UpdateViewBySessionStatus();
            }
            else if (Session.IsEqual(this.Session, session) && session != null && session.State.Status != SessionStatus.DISCONNECTED && isIncomingOld)
            {
                ShowNotification(Properties.Resources.Warning_Title, Properties.Resources.DataSharing_Terminated);
            }
            // Stored after the checks so that the next event compares against this value.
            isIncomingOld = isIncoming;

        }

        private void activeSession_OnOutgoingPresentationChangedChanged(Session session, bool isOutgoing)
        {
            // Only the end of an outgoing presentation needs a refresh here. Its start is handled
            // by activeSession_OnStartSharing.
            if (!isOutgoing) UpdateView();
        }

        private void activeSession_OnStartSharing(Session session, bool isInitialized, string title)
        {
            // The notification is limited to this panel's session. The text is the "now sharing"
            // resource once the share is initialized, and the initialization resource before that,
            // with the shared window's title filled in.
            if (Session.IsEqual(this.Session, session))
            {
                string subject = String.Format(isInitialized ? Properties.Resources.DataSharing_NowSharing : Properties.Resources.DataSharing_SharingInitialization, title);
                ShowNotification(Properties.Resources.Warning_Title, subject);
            }
            // These steps run for any session that raises the event. The captured window is
            // restored if minimized and then raised above other windows.
            UpdateView();
            IntPtr handle = session.View.CapturedWindow;
            if (WinAPI.IsIconic(handle)) WinAPI.ShowWindow(handle, 9); // SW_RESTORE
            WinAPI.SetForegroundWindow(handle);
            WinAPI.BringWindowToTop(handle);
        }

        private void activeSession_OnStartSharingFailed(Session session, string title)
        {
            // Sharing failures are reported only for this panel's session. The failed window's
            // title is put into the warning text.
            if (Session.IsEqual(this.Session, session))
            {
                string subject = String.Format(Properties.Resources.DataSharing_SharingInitializationFailed, title);
                ShowWarning(Properties.Resources.Warning_Title, subject);
                UpdateView();
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="param"></param>
        private void WPF_Session_OnIsConferenceChanged(Session sender, bool param)
        {
            // Switching between a two-party call and a conference changes the title format, invite
            // availability and the participant list, so all three are refreshed.
            UpdateView();
            UpdateHeaderData();
            UpdateParticipantsList();
        }


        private void activeSession_OnUpdateFECCState(Session sender)
        {
            // The camera-control state feeds the FECC button's enabled state, which is computed in
            // UpdateViewBySessionStatus.
            UpdateViewBySessionStatus();
        }



        private void WPF_OnSIPSettingsOrNetworkingStateChange(SIPSettings sender)
        {
            UpdateHeaderData();
            UpdateParticipantsList();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="session"></param>
        private void WPF_Session_OnBeforeClosed(Session session)
        {
            // Shows the hang-up warning for this panel's session just before a session closes, but
            // only while the panel is loaded.
            if (Session != null && IsLoaded)
            {
                WarningManager.ShowWarningHangup(Session, this);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void WPF_OnCreateSessionFailed(Engine sender, ISimpleContact param)
        {
            // Any failed session creation on the engine shows the hang-up warning for this panel's
            // current session, whichever contact the failure was for.
            if (Session != null && IsLoaded)
            {
                WarningManager.ShowWarningHangup(Session, this);
            }
        }

        /// <summary>
        /// Called when conference centers was changed.
        /// </summary>
        /// <param name="obj"></param>
        private void WPF_OnConferenceCentersChanged(Engine sender)
        {
            // Conference availability feeds IsInviteEnabled, which UpdateView reapplies to the
            // invite button.
            UpdateView();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isAllowed"></param>
        /// <param name="reasonCode"></param>
        private void WPF_OnNewConferenceAllowChanged(bool isAllowed, NewConferenceAllowedReasonCode reasonCode)
        {
            // The flag and reason code are not used. The refresh recomputes invite availability
            // from the engine.
            UpdateView();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="param"></param>
        private void WPF_OnSessionStatusChanged(Session sender, SessionStatus param)
        {
            // Raised by the engine for any session, so a status change elsewhere also refreshes
            // this panel's status-driven items.
            UpdateViewBySessionStatus();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="session"></param>
         private void WPF_OnSessionRemoved(Engine engine, Session sender)
        {
            UpdateViewBySessionStatus();   
        }

         private void OnConferenceCreateFailed(Engine sender, Session session, ConferenceEngineError err)
         {
             // Compares by reference against this panel's session, so conference failures for
             // other sessions are ignored.
             if (session == Session && IsLoaded)
             {
                 WarningManager.ShowWarningInCall(err, this);
             }
         }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="param"></param>
        private void WPF_Session_OnStatusChanged(Session session, SessionStatus status)
        {
            // The header and participants refresh on every status change. The video handle is
            // reassigned on CONNECTED only when auto-transfer is enabled on the engine.
            UpdateHeaderData();
            UpdateParticipantsList();
            Engine e = ServiceFactory.getEngineService();
            if (status == SessionStatus.CONNECTED && e.AutoTransferEnable)
            {
                UpdateVideooutHandle();
            }
            // On DISCONNECTED this session's handlers are detached first, so no more events arrive
            // from it. UpdateView then disables the call controls if ParentWindow no longer
            // reports the session as established.
            if (status == SessionStatus.DISCONNECTED)
            {
                UpdateSessionEvents(session, false);
                UpdateView();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="param"></param>
        private void WPF_Session_OnTimeChanged(Session session)
        {
            // _CallTime exists only after InitUIElements, hence the _Initialized check.
            if (_Initialized)
            {
                _CallTime.UpdateTime(session.View.CallDuration);
            }
        }

        void WPF_Session_OnTransferOffer(Session sender, ISimpleContact contact)
        {
            try
            {
                // An incoming transfer offer is accepted without asking the user. A
                // ControllerException is shown as an in-call warning with its error code, and any
                // other exception is only logged.
                sender.LifeCycle.AcceptTransfer();

                UpdateVideooutHandle();
            }
            catch (ControllerException exc)
            {
                WarningManager.ShowWarningInCall(exc.ErrorCode, this);
            }
            catch (Exception exc)
            {
                _logger.error(exc);
            }
        }

        private void WPF_Session_OnHoldFailed(Session sender)
        {
            if (Session != null && IsLoaded)
            {
                ShowWarning(Properties.Resources.WarningManager_Warning, Properties.Resources.Warning_CallHoldFailed);
            }
        }

        private void me_OnAudioOutputVolumeChanged(int vol)
        {
            // Volume changes reported by the media engine are mirrored into the slider once the
            // controls exist.
            if (_Initialized)
            {
                UpdateSliderValue(vol);
            }
        }

        private void WPF_Session_OnParticipantListChange(Session session, ICallParticipant[] participant)
        {
            UpdateParticipantsList();
        }

        private void WPF_Session_OnAddParticipantFailed(Session sender, ISimpleContact participant, bool isMessageForMe, ControllerErrorCode err)
        {
            // The list is rebuilt whether or not the warning is shown. The warning appears only
            // when the event is addressed to this user, with the participant's display name filled
            // into the message.
            UpdateParticipantsList();

            if (isMessageForMe)
            {
                WarningManager.ShowWarningInCall(err, this, new String[] { participant.DisplayName });
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="p1"></param>
        /// <param name="isMessageForMe"></param>
        private void WPF_Session_OnResumeParticipantFailed(Session sender, ICallParticipant p1, bool isMessageForMe)
        {
            // Only failures addressed to this user produce a warning. Otherwise the event is
            // ignored.
            if (isMessageForMe)
            {
                WarningManager.ShowWarningInCall(ControllerErrorCode.CALL_RESUMING_PARTICIPANT_FAILED, this);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="p1"></param>
        /// <param name="isMessageForMe"></param>
        private void WPF_Session_OnHoldParticipantFailed(Session sender, ICallParticipant p1, bool isMessageForMe)
        {
            if (isMessageForMe)
            {
                 WarningManager.ShowWarningInCall(ControllerErrorCode.CALL_HOLDING_PARTICIPANT_FAILED, this);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="var"></param>
        private void activeSession_OnModeChanged(Session sender, MediaMode mediaMode)
        {
            // A media-mode change recalculates the reception status (which arms the delayed
            // warning), switches between the video and audio layouts, and reassigns the video
            // surface in that order.
            _logger.debug("activeSession_OnModeChanged MediaMode=={0}", mediaMode);
            UpdateChannelStatus(sender);
            UpdateLayoutBySessionMode();
            UpdateVideooutHandle();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="var"></param>
        private void activeSession_OnMuteChanged(Session sender, bool isMute)
        {
            _logger.debug("activeSession_OnMuteChanged IsMute=={0}", isMute);
            UpdateViewBySessionStatus();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="var"></param>
        private void activeSession_OnHoldEnabledChanged(Session sender, bool holdEnabled)
        {
            _logger.debug("activeSession_OnHoldEnabledChanged holdEnabled=={0}", holdEnabled);
            UpdateViewBySessionStatus();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="var"></param>
        private void activeSession_OnChannelStatusChanged(Session sender, ReceptionStatus receptionStatus)
        {
            // Until the panel is loaded there are no controls to update. InitSession replays this
            // handler once the panel is loaded.
            _logger.debug("activeSession_OnChannelStatusChanged ReceptionStatus=={0}", receptionStatus);

            if (!IsLoaded) return;

            UpdateChannelStatus(sender);
            UpdateVideooutHandle();
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="var"></param>
        private void activeSession_OnAudioChannelStatusChanged(Session sender, AudioReceptionStatus audioReceptionStatus)
        {
            _logger.debug("activeSession_OnAudioChannelStatusChanged ReceptionStatus=={0}", audioReceptionStatus);
            if (!IsLoaded) return;
            // Audio and video reception changes only re-apply the layout mode. They do not arm the
            // channel-status warning.
            UpdateLayoutBySessionMode();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="var"></param>
        private void activeSession_OnVideoChannelStatusChanged(Session sender, VideoReceptionStatus videoReceptionStatus)
        {
            _logger.debug("activeSession_OnVideoChannelStatusChanged ReceptionStatus=={0}", videoReceptionStatus);
            if (!IsLoaded) return;
            UpdateLayoutBySessionMode();
        }

        private void activeSession_OnVideoSendingPausedChanged(Session sender, bool isPaused)
        {
            _logger.debug("activeSession_OnVideoSendingPausedChanged isPaused=={0}", isPaused);
            if (!IsLoaded) return;
            // The start and pause menu items swap visibility so that only the action that applies
            // is offered, and the pause button's check mirrors the paused state.
            StartVideoItem.Visibility = isPaused ? Visibility.Visible : Visibility.Collapsed;
            PauseVideoItem.Visibility = isPaused ? Visibility.Collapsed : Visibility.Visible;
            _VButtons.PauseVideoMenu.IsChecked = isPaused;
        }

        private void activeSession_OnVideoReceivingPausedChanged(Session sender, bool isPaused)
        {
            _logger.debug("activeSession_OnVideoReceivingPausedChanged isPaused=={0}", isPaused);
            if (!IsLoaded) return;
            // Only a remote pause in an established two-party call produces a notice naming the
            // remote user. Resuming and conference pauses are silent.
            if (IsSessionEstablished)
            {
                if (isPaused)
                {
                    if (!Session.Conference.IsConference)
                    {
                        string subject = String.Format(Properties.Resources.MediaMode_RecivingVideoPaused, RemoteUserName);
                        ShowNotification(Properties.Resources.Warning_Title, subject);
                    }

                }
            }
        }

        private void OnSessionWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // When the participants area is resized, the layout's minimum sizes are recomputed so
            // that the window cannot shrink below its content.
            Layout.UpdateMinHeight();
            Layout.UpdateMinWidth();
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Layout.UpdateMinHeight();
        }

        /// <summary>
        /// Runs its body only once per panel. If ParentWindow was never assigned, it is looked up
        /// from the visual tree. The layout's parts are cast to their concrete types, and an "as"
        /// cast of the wrong type leaves null, so the next member access throws and the catch logs
        /// it with _Initialized still false. The three subscriptions after the try sit outside it,
        /// so they run after a failed attempt as well.
        /// </summary>
        private void InitUIElements()
        {
            if (_Initialized)
            {
                return;
            }
            try
            {
                if(ParentWindow == null )
                {
                    ParentWindow = (SessionWindow)this.getParentWindow();
                }

                _VideooutPanel = Layout.Video as VideooutPanel;

                _VButtons = Layout.VButtons as VideoButtons;
                _Keypad = _VButtons.KeypadPanel;
                _CallTime = (CallTime)Layout.CallTime;
                _DataSharingPanel = Layout.DataSharing as DataSharingPanel;
                _DataSharingPanel.Visibility = Visibility.Collapsed;
                _VNotifications = _VideooutPanel;
                _ANotifications = Layout.Audio as INotifications;
                _Participants = Layout.Participants as ContactItems;
                _ParticipantsArea = Layout.ParticipantsArea as Border;
                _SecurityElement = Layout.Security;

                // Two context menus are each shared by a pair of buttons: the video layout menu by
                // VideoMenu and PauseVideoMenu, and the hold menu by HoldMenu and HangUpMenu.
                _VButtons.InviteUser.Menu = InviteUserMenu;
                _VButtons.VideoMenu.Menu = VideoLayoutMenu;
                _VButtons.PauseVideoMenu.Menu = VideoLayoutMenu;
                _VButtons.HoldMenu.Menu = CallHoldMenu;
                _VButtons.HangUpMenu.Menu = CallHoldMenu;

                _Keypad.OnDigitPressed.EventHandler += new CustomEventHandler<KeypadPanel, DtmfTone>(OnKeypadDigitPressed);
                _VButtons.feccPanel.OnCommand.EventHandler += new CustomEventHandler<FECCPanel, FECCCommand, FECCPanel.CommandAction>(OnFECCCommand);

                if (ParentWindow != null)
                {
                    // Window-level commands are routed to the same handlers as the panel's own
                    // buttons and menu items, so both paths behave the same way.
                    ParentWindow.OnPip += Pip_OnClick;
                    ParentWindow.OnStopVideo += EndVideo_OnClick;
                    ParentWindow.OnPauseVideo += PauseVideo_OnClick;
                    ParentWindow.OnNetworkHealth += NetworkHealth_OnClick;
                    ParentWindow.OnHelp += Help_OnClick;
                }

                // Set only after every assignment above has succeeded.
                _Initialized = true;
            }
            catch (Exception exc)
            {
                _logger.error(exc);
            }
            _ParticipantsArea.SizeChanged += new SizeChangedEventHandler(OnSessionWindowSizeChanged);
            _DataSharingPanel.IsVisibleChanged += new DependencyPropertyChangedEventHandler(OnIsVisibleChanged);
            AddWarningEvents();
        }

        /// <summary>
        /// Applies the coarse enabled state: call controls on when the parent window reports an
        /// established session and off otherwise. Finer, status-specific enabling is done
        /// afterwards in UpdateViewBySessionStatus, which is why the two are usually called as a
        /// pair. Nothing runs while the panel is hidden.
        /// </summary>
        private void UpdateView()
        {
            _logger.threadDebug("in UpdateView() IsTrueVisible={0} IsSessionEstablished={1}", IsTrueVisible.ToString(), IsSessionEstablished.ToString());
            if (IsTrueVisible)
            {
                if (IsSessionEstablished)
                {
                    _VButtons.StartVideo.IsEnabled = true;
                    _VButtons.PauseVideoMenu.IsEnabled = true;
                    _VButtons.PauseVideoMenu.Menu.IsEnabled = true;
                    _VButtons.VideoMenu.IsEnabled = true;
                    // The video menu's check and PipItem both follow the window's
                    // picture-in-picture flag.
                    _VButtons.VideoMenu.IsChecked = ParentWindow.IsPipOn;
                    _VButtons.VideoMenu.Menu.IsEnabled = true;
                    _VButtons.HoldMenu.Menu.IsEnabled = true;
                    _VButtons.HangUpMenu.Menu.IsEnabled = true;

                    PipItem.IsChecked = ParentWindow.IsPipOn;
                    PipItem.IsEnabled = true;
                    EndVideoItem.IsEnabled = true;
                    StartVideoItem.IsEnabled = true;
                    PauseVideoItem.IsEnabled = true;
                    PauseVideoItem.IsEnabled = false;
                    CallHoldMenu.IsEnabled = true;
                    // The video layout item is offered only in conferences, because its action
                    // sends a layout DTMF tone.
                    VideoLayoutItem.IsEnabled = Session.Conference.IsConference;
                    _VButtons.Mute.IsEnabled = true;
                    _VButtons.HoldMenu.IsEnabled = true;
                    _VButtons.HangUp.IsEnabled = true;
                    _VButtons.Keypad.IsEnabled = true;
                    _VButtons.FECC.IsEnabled = true;
                    // The window stays on top only when the preference asks for it and no
                    // presentation is running in either direction, so a shared window is not
                    // covered.
                    bool presentation = Session.View.IsIncomingPresentation || Session.View.IsOutgoingPresentation;

                    ParentWindow.Topmost = Preferences.IsTopDuringCall && !presentation;
                    _VButtons.InviteUser.IsEnabled = IsInviteEnabled;
                    _VButtons.Sharing.IsEnabled = true;
                }
                else
                {
                    _VButtons.StartVideo.IsEnabled = false;
                    _VButtons.PauseVideoMenu.IsEnabled = false;
                    _VButtons.PauseVideoMenu.Menu.IsEnabled = false;
                    _VButtons.VideoMenu.IsEnabled = false;
                    _VButtons.VideoMenu.IsChecked = false;
                    _VButtons.VideoMenu.Menu.IsEnabled = false;
                    _VButtons.HoldMenu.Menu.IsEnabled = false;
                    _VButtons.HangUpMenu.Menu.IsEnabled = false;

                    PipItem.IsEnabled = false;
                    PipItem.IsChecked = ParentWindow.IsPipOn;
                    EndVideoItem.IsEnabled = false;
                    StartVideoItem.IsEnabled = false;
                    PauseVideoItem.IsEnabled = false;
                    CallHoldMenu.IsEnabled = false;
                    VideoLayoutItem.IsEnabled = false;
                    VideoLayoutItem.IsChecked = false;
                    _VButtons.Mute.IsEnabled = false;
                    _VButtons.Mute.IsChecked = false;
                    _VButtons.HoldMenu.IsEnabled = false;
                    _VButtons.HoldMenu.IsChecked = false;
                    _VButtons.Keypad.IsEnabled = false;
                    _VButtons.FECC.IsEnabled = false;
                    _VButtons.Sharing.IsEnabled = false;
                    // With no established call, the call timer shows zero and the keypad is reset,
                    // so leftover digits do not carry over into the next call.
                    _CallTime.UpdateTime(TimeSpan.Zero);


                    ParentWindow.Topmost = false;
                    _VButtons.InviteUser.IsEnabled = false;

                    _Keypad.Reset();
                }

                // Both branches end by syncing the slider with the media engine's current output
                // volume.
                int vol = ServiceFactory.getMediaService().AudioOutputVolume;
                UpdateSliderValue(vol);
            }
        }

        private void UpdateLayoutBySessionMode()
        {
            // Switches the layout between its video and audio arrangements. The change
            // notification lets bindings on IsVideoCall re-read it.
            Layout.ChangeLayout(IsVideoCall);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("IsVideoCall"));
            }
        }

        /// <summary>
        /// Applies status-specific state: hold, video, transfer, FECC, mute, keypad, invite and
        /// sharing. It does nothing unless the panel is visible and loaded. Without a session, or
        /// while services are uninitialized or shutting down, only picture-in-picture is switched
        /// off.
        /// </summary>
        private void UpdateViewBySessionStatus()
        {
            if (!(IsTrueVisible) || !IsLoaded)
            {
                return;
            }

            bool pipOn = false;

            if ((Session != null) && ServiceFactory.IsInitialized && !ServiceFactory.IsShuttingDown)
            {
                _logger.debug("[AV-12569] UpdateViewBySessionStatus(): Session.State.Status={0}", Session.State.Status);
                Engine engine = ServiceFactory.getEngineService();
                SessionStatus Status = Session.State.Status;
                bool isInHold = Status == SessionStatus.LOCALHOLD;
                bool isConnected = Status == SessionStatus.CONNECTED;
                bool isHold = Status == SessionStatus.REMOTEHOLD;

                _VNotifications.ShowState(Status);
                _ANotifications.ShowState(Status);

                HoldItem.IsChecked = isInHold;
                HoldItem.IsEnabled = Session.State.IsHoldEnabled;
                _VButtons.HoldMenu.IsChecked = isInHold;
                // The hold button is usable in LOCALHOLD only when the engine reports all sessions
                // held in this call, and otherwise in CONNECTED or REMOTEHOLD, always provided
                // that hold is enabled. For example, LOCALHOLD with that engine flag false leaves
                // it disabled even though HoldItem above is enabled.
                _VButtons.HoldMenu.IsEnabled = (isInHold && engine.IsAllSessionsAreInHoldInCall || isConnected || isHold) && Session.State.IsHoldEnabled;
                PauseVideoItem.IsEnabled = isConnected;
                StartVideoItem.IsEnabled = isConnected;
                EndVideoItem.IsEnabled = isConnected;
                PipItem.IsEnabled = isConnected;
                _VButtons.StartVideo.IsEnabled = isConnected;

                TransferItem.IsEnabled = isConnected && Session.LifeCycle.IsTransferSupport;
                _VButtons.FECC.IsEnabled = isConnected && Session.View.CameraControl.IsEnable;
                _VButtons.Mute.IsChecked = Session.Conference.GetMuteState(MuteFilter.MUTE_LOCALAUDIO);
                _Keypad.IsAvailable = isConnected;
                _VButtons.InviteUser.IsEnabled = IsInviteEnabled;

                var networkSettings = ServiceFactory.getNetworkSettingsService();
                // A missing network settings service counts as dual video being off. Sharing then
                // needs a video call.
                bool isStpEnabled = networkSettings != null ? networkSettings.EnableLifeSizeDualVideo : false;
                _VButtons.Sharing.IsEnabled = isConnected && (isStpEnabled || IsVideoCall);
                // The sharing panel is hidden during local or remote hold, or whenever the sharing
                // button is unchecked. This requires the button's nullable check state to be set.
                _DataSharingPanel.Visibility = isInHold || isHold || _VButtons.Sharing.IsChecked.Value == false ? Visibility.Collapsed : Visibility.Visible;

                // Picture-in-picture is applied only while connected. pipOn stays false on the
                // early paths, so the video panel's pip is switched off there.
                pipOn = isConnected && ParentWindow.IsPipOn;

                if (isConnected)
                {
                    // The first time a refresh finds the call connected, the device check runs so
                    // that warnings for devices already missing are shown.
                    StartCheck();
                }
            }
            _VideooutPanel.IsPipOn(pipOn);
        }

       /// <summary>
        /// 
        /// </summary>
        private void UpdateHeaderData()
        {
            // Needs a visible, loaded panel and a session. Sets the window title and the remote
            // name shown by both notification views, then refreshes the security indicator.
            if (!IsTrueVisible || !IsLoaded || Session == null)
            {
                return;
            }
            _logger.threadDebug(" in UpdateHeaderData()");
            String who = RemoteUserName;
            _logger.threadDebug(" RemoteUserName={0}", who.ToString());
            bool isGroupCall = Session.Conference.IsConference;

            string format = isGroupCall ? Properties.Resources.SessionWindow_TitleGroupFormat : Properties.Resources.SessionWindow_TitleP2PFormat;

            // The application's configuration file is opened on every header refresh to read the
            // Company setting, which becomes the empty string when absent.
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location);
            System.Configuration.KeyValueConfigurationCollection configSettings = config.AppSettings.Settings;
            System.Configuration.KeyValueConfigurationElement companySetting = configSettings["Company"];
            GARTARELApplicationProperties.CompanyBrand = (companySetting != null ? companySetting.Value : null) ?? String.Empty;
            // The per-call title with the remote name is used only when the brand equals one
            // specific configured value. Every other brand gets the fixed application title.
            ParentWindow.Title = GARTARELApplicationProperties.CompanyBrand == "Obrotro" ? String.Format(format, who) : String.Format(BrandResources.ApplicationTitle);

            // In a conference under remote hold, the notification views show a resource text
            // instead of the remote name.
            bool isConferenceCall = isGroupCall && Session.State.Status == SessionStatus.REMOTEHOLD;
            string conferenceRemoteUser = isConferenceCall ? Properties.Resources.RemoteHoldByConference : who;

            _VNotifications.SetRemoteUsername(conferenceRemoteUser);
            _ANotifications.SetRemoteUsername(conferenceRemoteUser);

            UpdateSecurityInfo();
        }

        
        /// <summary>
        /// 
        /// </summary>
        private void UpdateChannelStatus(Session session)
        {
            // Bindings are told IsVideoCall may have changed before the status is recalculated.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("IsVideoCall"));
            }

            MediaMode mode = session.getMediaMode();
            ReceptionStatus rs1 = session.View.ChannelStatus;
            bool realEstablished = session.State.IsRealEstablished;
            _logger.debug("UpdateChannelStatus ReceptionStatus={0}, MediaMode={1}, IsRealEstablished={2}", rs1, mode, realEstablished);
           
            // The raw reception status is adjusted against the media mode. For example, NONE on a
            // really established audio call becomes AUDIO, and AUDIO on a video call becomes NONE.
            // The other combinations pass through unchanged.
            if (rs1 == ReceptionStatus.NONE)
            {
                if (realEstablished)
                {
                    if (mode == MediaMode.AUDIO)
                    {
                        rs1 = ReceptionStatus.AUDIO;
                    }
                }
            }
            if (rs1 == ReceptionStatus.AUDIO)
            {
                if (mode == MediaMode.VIDEO)
                {
                    rs1 = ReceptionStatus.NONE;
                }
            }

            // Only the latest status is kept. Each call re-arms the one-shot 3000 ms timer, so a
            // burst of changes yields one warning. For example, calls at 0 s and 2 s show the 2 s
            // status at about 5 s.
            if (IsLoaded)
            {
                currentReceptionStatus = rs1;
                _logger.debug("UpdateChannelStatus currentReceptionStatus={0}", currentReceptionStatus);

                if (updateTimer == null)
                {
                    updateTimer = new System.Threading.Timer(UpdateChannelStatusAsync);
                }
                updateTimer.Change(3000, System.Threading.Timeout.Infinite);
            }
        }

        /// <summary>
        /// System.Threading.Timer callbacks run on a thread-pool thread, so this only hands the
        /// work to UpdateChannelStatusSync through AsyncCall and touches no UI itself.
        /// </summary>
        private void UpdateChannelStatusAsync(object state)
        {
            var delegat = new DispatcherCall(UpdateChannelStatusSync);

            delegat.AsyncCall();
        }

        private void UpdateChannelStatusSync()
        {
            // The panel may have been unloaded during the 3 s delay, in which case no warning is
            // shown.
            if (!IsLoaded) return;
            WarningManager.ShowWarningInCall(currentReceptionStatus, this);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="var"></param>
        private void activeSession_OnPreferredModeRejected(Session session, MediaMode preferredMediaMode)
        {
            // Only a rejected video preference produces a warning. Other rejected modes are
            // ignored.
            if (preferredMediaMode == MediaMode.VIDEO)
            {
                ShowWarning(Properties.Resources.WarningManager_Warning, Properties.Resources.Warning_VideoNotAccepted);
            }
        }

        /// <summary>
        /// Write-only. The indicator shows only for a secured call when the server-profile flag on
        /// GARTARELApplicationProperties is not set. It is ignored before loading.
        /// </summary>
        private bool SecuredCall
        {
            set
            {
                if (!IsLoaded) return;
                _SecurityElement.Visibility = value && !GARTARELApplicationProperties.IsLyncServerProfile
                                                  ? Visibility.Visible
                                                  : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Assumes the security element's ToolTip is a ToolTip object holding a string. The getter
        /// returns empty when not loaded, and the setter turns the tooltip off whenever the text is
        /// null or empty.
        /// </summary>
        private String SecuredCallHelpString
        {
            get
            {
                return IsLoaded ? (((ToolTip)_SecurityElement.ToolTip).Content as String) : String.Empty;
            }
            set
            {
                if (!IsLoaded) return;
                ((ToolTip)_SecurityElement.ToolTip).Content = value;
                ToolTipService.SetIsEnabled(_SecurityElement, !String.IsNullOrEmpty(value));
            }
        }

        /// <summary>
        /// The secured flag comes from this panel's session, and a missing call info counts as
        /// unsecured.
        /// </summary>
        private void UpdateSecurityInfo()
        {
            if (!IsTrueVisible || !IsLoaded)
            {
                return;
            }
            _logger.threadDebug(" in UpdateSecurityInfo()");
            bool secured = false;
            if (Session != null)
            {
                var callInfo = Session.GetCallInfo();
                if (callInfo != null)
                {
                    secured = callInfo.Secured;
                }
            }

            SecuredCall = secured;
            // The tooltip text is built from the engine's active session, which may not be this
            // panel's Session.
            SecuredCallHelpString = UpdateCertificateInfo();
        }

        /// <summary>
        /// The active session being secured with a certificate gives its simple name and expiry.
        /// Secured without a certificate gives the generic secured message. Unsecured or no session
        /// gives the empty string. Any exception while reading falls back to the generic secured
        /// message.
        /// </summary>
        private String UpdateCertificateInfo()
        {
            String result = String.Empty;

            Session session = ServiceFactory.getEngineService().ActiveSession;

            if (session != null)
            {
                try
                {

					ICallInfo callInfo = session.GetCallInfo();

                    if (session != null && callInfo != null && callInfo.Secured)
                    {
                        if (session.View.RemoteCertificate != null && session.View.RemoteCertificate.X509 != null)
                        {
                            result = String.Format(Properties.Resources.Header_CertificateInfoFormat,
                                                          session.View.RemoteCertificate.SimpleName,
                                                          session.View.RemoteCertificate.ValidTo);
                        }
                        else
                        {
                            result = Extension.LocalizeExtension.getLocalizedMessage(ControllerErrorCode.CALL_SECURED);
                        }
                    }
                }
                catch
                {
                    result = Extension.LocalizeExtension.getLocalizedMessage(ControllerErrorCode.CALL_SECURED);
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the participant list from scratch out of the conference participants, skipping
        /// null entries and the local user. It also resets the video layout item's check and
        /// recomputes the layout and its minimum sizes. Exceptions are logged and leave the
        /// previous list in place.
        /// </summary>
        private void UpdateParticipantsList()
        {
            if (!IsTrueVisible || Session == null || !IsLoaded)
            {
                return;
            }
            try
            {
                _logger.debug("UpdateParticipantsList");
                List<ContactListViewItem> participants = new List<ContactListViewItem>();

                ICallParticipant[] confParticipants = Session.Conference.CallParticipans;
                _logger.debug("ConferenceParticipants.Count={0}", confParticipants.Length);
                foreach (var confParticipant in confParticipants)
                {
                    if (confParticipant != null && !confParticipant.IsSelf)
                    {
                        participants.Add(new ContactListViewItem(confParticipant));
                    }
                }

                // A new list replaces the old one each time, so per-participant updates only reach
                // items in the most recent list.
                _Participants.ItemsSource = participants;

                VideoLayoutItem.IsEnabled = Session.Conference.IsConference;
                VideoLayoutItem.IsChecked = false;

                Layout.UpdateLayout();
                Layout.UpdateMinHeight();
                Layout.UpdateMinWidth();
            }
            catch (Exception exc)
            {
                _logger.error(exc);
            }
        }

        /// <summary>
        /// Status and mode updates change the existing row in place. A participant that is not in
        /// the list is ignored until the next rebuild.
        /// </summary>
        private void UpdateParticipantStates(Session sender, ICallParticipant confParticipant, SessionStatus status)
        {
            if (!IsLoaded) return;
            ContactListViewItem item = FindParticipant(confParticipant);
            if (item != null)
            {
                item.State = status;
                // The display name is refreshed together with the status, since it can change
                // while the participant connects.
                item.ContactName = confParticipant.DisplayName;
            }
        }

        private void UpdateParticipantMode(Session sender, ICallParticipant confParticipant, MediaMode mode, bool isMuted)
        {
            if (!IsLoaded) return;
            ContactListViewItem item = FindParticipant(confParticipant);
            if (item != null)
            {
                item.Mode = mode;
                item.IsMuted = isMuted;
            }
        }

        /// <summary>
        /// Presence changes from the contact list are matched to participants through
        /// FindParticipant's contact overload.
        /// </summary>
        private void UpdateContactActivitie(IExtContact contact, ExtStatus status)
        {
            if (!IsLoaded) return;
            ContactListViewItem item = FindParticipant(contact);
            if (item != null)
            {
                item.Availability = contact.Availability;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FECC_OnOpened(object sender, EventArgs e)
        {
            // The FECC panel is refreshed from the session's camera control each time it opens.
            if (_VButtons != null && Session != null)
            {
                _VButtons.feccPanel.UpdateView(Session.View.CameraControl);
            }
        }

        /// <summary>
        /// Camera commands are sent only while CONNECTED and when the session has a camera control.
        /// The panel's action decides whether the command is started, stopped or executed once.
        /// </summary>
        private void OnFECCCommand(FECCPanel sender, FECCCommand command, FECCPanel.CommandAction action)
        {
            if (Session == null || Session.State.Status != SessionStatus.CONNECTED)
            {
                return;
            }

            if (Session.View.CameraControl == null)
            {
                return;
            }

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

        /// <summary>
        /// Linear search over the displayed items using the participant's IsEqual. The cast of
        /// ContactObject throws for non-participant entries, and that exception is logged and the
        /// search returns null.
        /// </summary>
        private ContactListViewItem FindParticipant(ICallParticipant confParticipant)
        {
            if (_Participants == null || confParticipant == null)
            {
                return null;
            }

            try 
            {
                foreach (Object item in _Participants.Items)
                {
                    if (item != null && item is ContactListViewItem)
                    {
                        ContactListViewItem c = (ContactListViewItem)item;
                        if (confParticipant.IsEqual((ICallParticipant)c.ContactObject))
                        {
                            return c;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.error(ex);
            }
            
            return null;
        }

        /// <summary>
        /// Matches a contact-list contact by comparing it with each participant's getMocContact
        /// result. Entries whose object is not a participant are skipped, and any exception is
        /// logged with a null result.
        /// </summary>
        private ContactListViewItem FindParticipant(IExtContact contact)
        {
            if (_Participants == null || contact == null)
            {
                return null;
            }
            try
            {
                foreach (Object item in _Participants.Items)
                {
                    if (item != null && item is ContactListViewItem)
                    {
                        ContactListViewItem c = (ContactListViewItem)item;
                        if (c.ContactObject != null && c.ContactObject is ICallParticipant)
                        {
                            var callP = (ICallParticipant)c.ContactObject;
                            var mocContact = callP.getMocContact();
                            if (mocContact.IsEqual(contact))
                            {
                                return c;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.error(ex);
            }
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        private void UpdateVideooutHandle()
        {
            if (!IsTrueVisible)
            {
                return;
            }

            if (Session == null)
            {
                return;
            }

            // The session renders into the video panel's window only in a video call. Otherwise it
            // gets IntPtr.Zero, and the pip overlay is updated in both cases.
            Session.View.VideoWindow = IsVideoCall ? _VideooutPanel.FormHandle : IntPtr.Zero;
            _VideooutPanel.UpdatePip();
        }

        private void UpdateSliderValue(int volume)
        {
            // This check uses the framework's IsInitialized, not the _Initialized field.
            if (!IsInitialized)
            {
                return;
            }
            // The change handler is detached while the slider is set from code, so the value does
            // not echo back into SetAudioOutputVolume.
            _VButtons.OnVolumeChange -= new EventHandler(Volume_OnChange);
            _VButtons.VolumeValue = volume;
            _VButtons.OnVolumeChange += new EventHandler(Volume_OnChange);
            // The volume button's check shows local mute. Both it and its enabled state follow
            // whether a session exists.
            _VButtons.Volume.IsChecked = Session != null && Session.Conference.GetMuteState(MuteFilter.MUTE_LOCALAUDIO);
            _VButtons.Volume.IsEnabled = Session != null;
        }
        #endregion Local methods

        #region Warnings

        private void AddWarningEvents()
        {
            // Device and network warnings come from the feeling-reporter service and are attached
            // once per successful InitUIElements pass.
            var service = ServiceFactory.getFeelingReporterService();

            service.OnVideoDevicesChanged.EventHandler += OnVideoDevicesChanged;
            service.OnAudioInputDevicesChanged.EventHandler += OnAudioDevicesChanged;
            service.OnNetworkStateChanged.EventHandler += OnNetworkStateChanged;
        }

        private void RemoveWarningEvents()
        {
            var service = ServiceFactory.getFeelingReporterService();

            // Failures while detaching are silently ignored so that unloading continues.
            try
            {
                service.OnVideoDevicesChanged.EventHandler -= OnVideoDevicesChanged;
                service.OnAudioInputDevicesChanged.EventHandler -= OnAudioDevicesChanged;
                service.OnNetworkStateChanged.EventHandler -= OnNetworkStateChanged;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs once per panel. The service is asked to re-check devices, and for any device that
        /// is not AVAILABLE the change handler is called as if it had just dropped from AVAILABLE,
        /// so a device already missing before the call still produces its warning.
        /// </summary>
        private void StartCheck()
        {
            if (isWarningsChecked) return;
            isWarningsChecked = true;
           
            _logger.debug("[AV-12569] StartCheck()");
            // Execute the first callback notification
            FeelingReporter service = ServiceFactory.getFeelingReporterService();
            service.CheckDeviceAvailabilityChanging();
            if (service.VideoDevice != DeviceAvailability.AVAILABLE)
            {
                OnVideoDevicesChanged(DeviceAvailability.AVAILABLE, service.VideoDevice);
            }
            if (service.AudioInputDevice != DeviceAvailability.AVAILABLE)
            {
                OnAudioDevicesChanged(DeviceAvailability.AVAILABLE, service.AudioInputDevice);
            }
        }

        private void OnVideoDevicesChanged(DeviceAvailability oldValue, DeviceAvailability newValue)
        {
            _logger.debug("[AV-12569] OnVideoDevicesChanged(): IsSessionInCall={0}, IsVideoCall={1}, newValue={2}", IsSessionInCall, IsVideoCall, newValue);
            // Device warnings are shown only while the parent window reports an ongoing call. The
            // video warning also depends on whether the call uses video.
            if (IsSessionInCall)
            {
                WarningManager.ShowVideoInputWarning(newValue, IsVideoCall, this);
            }
        }

        private void OnAudioDevicesChanged(DeviceAvailability oldValue, DeviceAvailability newValue)
        {
            if (IsSessionInCall)
            {
                WarningManager.ShowAudioInputWarning(newValue, this);
            }
        }

        private void OnNetworkStateChanged(NetworkingState oldValue, NetworkingState newValue)
        {
            // Network warnings are suppressed entirely while the service factory reports remote
            // mode.
            if (ServiceFactory.isSupportedRemoteMode())
            {
                return;
            }
            WarningManager.ShowNetworkWarning(newValue, this);
        }

        #endregion


        #region Event handlers

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="tone"></param>
        private void OnKeypadDigitPressed(KeypadPanel sender, DtmfTone tone)
        {
            // Tones are sent only while CONNECTED. A send failure is logged without telling the
            // user.
            if (Session != null && Session.State.Status == SessionStatus.CONNECTED)
            {
                try
                {
                    Session.State.SendDtmfTone(tone);
                }
                catch (Exception ex)
                {
                    _logger.error(ex);
                }
            }
        }

        private void CPreferences_OnClick(object sender, EventArgs e)
        {
            GARTARELApplication.Current.ManagementWindow.ShowAVPreferences();
        }

        private void FullScreen_OnClick(object sender, EventArgs e)
        {
            ParentWindow.FullScreenMode = true;
        }

        private void Pip_OnClick(object sender, EventArgs e)
        {
            if (!IsTrueVisible)
            {
                return;
            }
            // The new pip state is the inverse of the window's flag and is written to the button,
            // the menu item, the window and the video panel, so all four agree.
            bool onFlag = !ParentWindow.IsPipOn;
            _VButtons.VideoMenu.IsChecked = onFlag;
            PipItem.IsChecked = onFlag;
            ParentWindow.IsPipOn = onFlag;
            _VideooutPanel.IsPipOn(onFlag);
        }

        private void VideoLayout_OnClick(object sender, EventArgs e)
        {
            if (Session != null && Session.State.Status == SessionStatus.CONNECTED)
            {
                try
                {
                    // The video layout change is requested by sending a special DTMF tone to the
                    // far end.
                    Session.State.SendDtmfTone(DtmfTone.LAYOUT_SPEAKER);
                }
                catch (Exception ex)
                {
                    _logger.error(ex);
                }
            }
        }

        private void EndVideo_OnClick(object sender, EventArgs e)
        {
            if (!IsTrueVisible)
            {
                return;
            }
            // The preferred mode is switched to audio and the layout follows at once, without
            // waiting for the mode-change event.
            Session.State.PreferredMode = MediaMode.AUDIO;
            UpdateLayoutBySessionMode();
        }

        private void StartVideo_OnClick(object sender, EventArgs e)
        {
            Session.State.PreferredMode = MediaMode.VIDEO;
            UpdateLayoutBySessionMode();
        }

        private void PauseVideo_OnClick(object sender, EventArgs e)
        {
            if (!IsTrueVisible)
            {
                return;
            }
            if (!IsSessionEstablished)
            {
                return;
            }
            if (IsVideoCall)
            {
                if (Session != null && Session.State.Status == SessionStatus.CONNECTED)
                {
                    // Only the sending pause is toggled here. The menu items are updated when the
                    // session raises OnVideoSendingPausedChanged.
                    Session.State.IsVideoSendingPaused = !Session.State.IsVideoSendingPaused;
                }
            }
        }

        /// <summary>
        /// Opening the sharing panel disables it for 100 ms before re-enabling it. A pending timer
        /// is disposed first, so repeated clicks restart the delay. The panel's visibility then
        /// simply follows the sharing button's check.
        /// </summary>
        private void DataSharing_OnClick(object sender, EventArgs e)
        {
            bool isShared = _VButtons.Sharing.IsChecked.Value;

            if (_DataSharingPanel.Visibility == Visibility.Collapsed) 
            {
                if (isShared)
                {
                    if (DataSharingBounceShooter != null)
                    {
                        DataSharingBounceShooter.Dispose();
                        DataSharingBounceShooter = null;
                    }

                    _DataSharingPanel.IsEnabled = false;

                    DispatcherCall delegat = () =>
                    {
                        _DataSharingPanel.IsEnabled = true;
                    };

                    System.Threading.TimerCallback cb = d =>
                    {
                        delegat.AsyncCall();
                        DataSharingBounceShooter = null;
                    };
                    DataSharingBounceShooter = new System.Threading.Timer(cb, null, 100, System.Threading.Timeout.Infinite);
                }
            }
            _DataSharingPanel.Visibility = isShared ? Visibility.Visible : Visibility.Collapsed;
           
        }

        private void Mute_OnClick(object sender, EventArgs e)
        {
            // The mute button's check state is the requested local-audio mute state.
            bool state = (bool)_VButtons.Mute.IsChecked;
            Session.Conference.SetMuteState(MuteFilter.MUTE_LOCALAUDIO, state);
        }

        /// <summary>
        /// Acts as a mute toggle for output. At volume 0 the engine restores the previous level;
        /// otherwise the volume is set to 0 with the current value passed as the second argument.
        /// The slider then shows what the engine reports.
        /// </summary>
        private void Volume_OnClick(object sender, EventArgs e)
        {
            if (_VButtons.VolumeValue == 0)
            {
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
            // The value passed as the second argument is the slider's StartVolumeValue.
            int newVolume = _VButtons.VolumeValue;
            _logger.threadDebug("From GUI to ME setting Volume= " + newVolume);
            ServiceFactory.getMediaService().SetAudioOutputVolume(newVolume, _VButtons.StartVolumeValue);
        }

        private void Volume_OnOpened(object sender, EventArgs e)
        {
            _VButtons.VolumeValue = ServiceFactory.getMediaService().AudioOutputVolume;
        }

        /// <summary>
        /// The hold button is disabled while the request runs. A later status change re-enables it
        /// through UpdateViewBySessionStatus, and a failure re-enables it in the catch blocks.
        /// </summary>
        private void Hold_OnClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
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
                // Resuming from local hold happens only when the engine reports all sessions held
                // in this call. If another session is the active one, it is held first. When that
                // flag is false nothing is sent, and the button stays disabled until the next
                // status refresh.
                if (Session.State.Status == SessionStatus.LOCALHOLD)
                {
                    var service = ServiceFactory.getEngineService();

                    bool isStillInHold = service.IsAllSessionsAreInHoldInCall;
                    //to solve 462 error when someone calls the user on local hold
                    if (isStillInHold)
                    {
                        //mark active session held again to resume it after current session resuming
                        if (!Session.IsEqual(Session, service.ActiveSession))
                        {
                            service.HoldActiveSession();
                        }
                        Session.State.Resume();
                        // After resuming, the slider is reloaded from the media engine's output
                        // volume.
                        _VButtons.VolumeValue = ServiceFactory.getMediaService().AudioOutputVolume;
                    }
                }
                else if (Session.State.Status == SessionStatus.CONNECTED || Session.State.Status == SessionStatus.REMOTEHOLD)
                {
                    Session.State.Hold();
                }
            }
            catch (ControllerException exc)
            {
                WarningManager.ShowWarningInCall(exc.ErrorCode, this);                
                // On failure the hold check states are re-read from the session's actual status,
                // so they match reality again.
                HoldItem.IsChecked = Session.State.Status == SessionStatus.LOCALHOLD;
                _VButtons.HoldMenu.IsChecked = HoldItem.IsChecked;
                _VButtons.HoldMenu.IsEnabled = true;
            }
            catch (Exception exc)
            {
                _logger.error(exc);
                HoldItem.IsChecked = Session.State.Status == SessionStatus.LOCALHOLD;
                _VButtons.HoldMenu.IsChecked = HoldItem.IsChecked;
                _VButtons.HoldMenu.IsEnabled = true;
            }
        }

        private void Transfer_OnClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                Logger.Debug(this, "HOLD. Session is null.");
                return;
            }

            // The invite dialog is reused for transfer in single-selection mode, so only the first
            // selected contact is used.
            IInviteContactWindow inviteWindow = InviteContact.GetInviteWindow(ParentWindow);
            inviteWindow.IsSingleSelection = true;

            if (((ModalWindow)inviteWindow).ShowDialog() == true)
            {
                try
                {
                    ISimpleContact selected = inviteWindow.Selection[0];
                    if (selected.CheckContactStatus())
                    {
                        Session.LifeCycle.Transfer((ISimpleContact)selected);
                    }

                    // The transfer item is disabled after any confirmed dialog that did not throw,
                    // even when the contact check prevented the transfer.
                    TransferItem.IsEnabled = false;
                }
                catch (ControllerException exc)
                {
                    WarningManager.ShowWarningInCall(exc.ErrorCode, this);
                }
                catch (Exception exc)
                {
                    _logger.error(exc);
                }
            }
        }

        private void HangUp_OnClick(object sender, EventArgs e)
        {
            hangUp();
        }

        private void Help_OnClick(object sender, EventArgs e)
        {
            if (!IsTrueVisible)
            {
                return;
            }

            // A configured help site for the current call type opens through the engine. An empty
            // setting falls back to the built-in help.
            var helpSite = IsVideoCall ? Preferences.HelpSessionVideo : Preferences.HelpSessionAudio;
            if (String.IsNullOrEmpty(helpSite))
            {
                RemoteController.ShowHelp();
            }
            else
            {
                ServiceFactory.getEngineService().ShowHelpSite(helpSite);
            }
        }

        /// <summary>
        /// The participant menu opens only in an established conference, for a selected remote
        /// participant. Each item is enabled from the call status and what that participant
        /// supports. Mute and unmute swap visibility depending on whether the participant is
        /// already muted.
        /// </summary>
        private void ContactItems_OnOnRightButtonClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                return;
            }

            if (_Participants.SelectedItems.Count == 0)
            {
                return;
            }

            ContactListViewItem clvi = (_Participants.SelectedItem as ContactListViewItem);
            
            if (clvi == null || clvi.IsLocal || !Session.Conference.IsConference)
            {
                return;
            }

            _selectedParticipant = clvi.ContactObject as ICallParticipant;

            if (_selectedParticipant == null)
            {
                return;
            }

            bool isConnected = Session.State.Status == SessionStatus.CONNECTED;

            ParticipantHoldItem.IsEnabled = (isConnected || Session.State.Status == SessionStatus.LOCALHOLD) && _selectedParticipant.IsHoldSupported;
            //call hangup for non-conference calls
            ParticipantHangUpItem.IsEnabled = (isConnected || !Session.Conference.IsConference) && _selectedParticipant.IsHangUpSupported;
            ParticipantMuteItem.IsEnabled = isConnected && _selectedParticipant.IsMuteSupported;
            ParticipantMuteItem.Visibility = _selectedParticipant.IsMuted ? Visibility.Collapsed : Visibility.Visible;
            ParticipantUnMuteItem.IsEnabled = isConnected && _selectedParticipant.IsUnmuteSupported;
            ParticipantUnMuteItem.Visibility = _selectedParticipant.IsMuted ? Visibility.Visible : Visibility.Collapsed;       
            // The menu is placed at the mouse position, read through Windows Forms in screen
            // coordinates.
            System.Windows.Point cursorPoint = new System.Windows.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
            ParticipantMenu.PlacementRectangle = new System.Windows.Rect(cursorPoint, new System.Windows.Size());
            ParticipantMenu.IsOpen = true;
        }

        
        private void ParticipantMenu_OnHoldClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                _logger.debug("ParticipantMenu_OnHoldClick. Session is null.");
                return;
            }

            try
            {
                if (_selectedParticipant != null)
                {
                    // Outside a conference, another active session is held first so that this one
                    // can take over.
                    if (!Session.Conference.IsConference)
                    {
                        var service = ServiceFactory.getEngineService();
                        if (!Session.IsEqual(Session, service.ActiveSession))
                        {
                            service.HoldActiveSession();
                        }
                    }

                    // A participant in REMOTEHOLD is resumed and any other participant is held.
                    // ControllerException is swallowed in these participant handlers, and other
                    // errors are only logged.
                    if (_selectedParticipant.Status == SessionStatus.REMOTEHOLD)
                    {
                        _selectedParticipant.Resume();
                    }
                    else
                    {
                        _selectedParticipant.Hold();
                    }
                }
            }
            catch (ControllerException) { }
            catch (Exception exc)
            {
                _logger.error(exc);
            }
        }

        private void ParticipantMenu_OnHangUpClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                _logger.debug("Paticipant_OnHangUpClick. Session is null.");
                return;
            }

            try
            {
                if (_selectedParticipant != null)
                {
                    _selectedParticipant.HangUp();
                }
            }
            catch (ControllerException) { }
            catch (Exception exc)
            {
                _logger.error(exc);
            }
        }

        private void ParticipantMenu_OnMuteClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                _logger.debug("ParticipantMenu_OnMuteClick. Session is null.");
                return;
            }

            try
            {
                if (_selectedParticipant != null)
                {
                    // Toggles the selected participant's mute according to its current IsMuted
                    // flag.
                    if (_selectedParticipant.IsMuted)
                    {
                        _selectedParticipant.UnMute();
                    }
                    else
                    {
                        _selectedParticipant.Mute();
                    }
                }
            }
            catch (ControllerException) { }
            catch (Exception exc)
            {
                _logger.error(exc);
            }
        }

        private void ParticipantMenu_OnMuteAllClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                Logger.Debug(this, "ParticipantMenu_OnMuteAllClick. Session is null.");
                return;
            }

            try
            {
                // Toggles the conference-wide MUTE_HEADS state. A participant must still be
                // selected for this to run.
                if (_selectedParticipant != null && Session.Conference.IsConference)
                {
                    bool muted = Session.Conference.GetMuteState(MuteFilter.MUTE_HEADS);
                    Session.Conference.SetMuteState(MuteFilter.MUTE_HEADS, !muted);
                }
            }
            catch (ControllerException) { }
            catch (Exception exc)
            {
                _logger.error(exc);
            }
        }

        private void InviteContactUser_OnClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                Logger.Debug(this, "Session is null.");
                return;
            }

            IInviteContactWindow inviteWindow = InviteContact.GetInviteWindow(ParentWindow);
            inviteWindow.IsSingleSelection = false;

            if (((ModalWindow)inviteWindow).ShowDialog() == true)
            {
                // Only contacts that pass CheckContactStatus are invited, and no request is sent
                // when none pass.
                Collection<ISimpleContact> sc = new Collection<ISimpleContact>();
                foreach( var selected in inviteWindow.Selection)
                {
                    if (selected.CheckContactStatus())
                    {
                        sc.Add(selected);
                    }
                }

                if (sc.Count > 0)
                {
                    Session.Conference.InviteParticipants(sc);
                }
            }
        }

        private void InviteDirectoryUser_OnClick(object sender, EventArgs e)
        {
            if (!IsSessionEstablished)
            {
                Logger.Debug(this, "Session is null.");
                return;
            }

            // Opens the directory dialog over the call window for inviting into this panel's
            // session.
            GARTARELApplication.Current.DirectoryWindow.OpenDialog(ParentWindow, Session, true);
        }

        private void NetworkHealth_OnClick(object sender, EventArgs e)
        {
            NetworkHealthWindow.ShowNetworkHealthWindow();
        }

        /// <summary>
        /// 
        /// </summary>
        public NetworkHealthWindow NetworkHealthWindow
        {
            // Created lazily with the Session current at first access. A later session change does
            // not replace it unless the setter is used.
            get
            {
                if (networkHealthWindow == null)
                {
                    networkHealthWindow = new NetworkHealthWindow(Session);
                }
                return networkHealthWindow;
            }
            set { networkHealthWindow = value; }
        }

        private void Header_OnSecureInfo(object sender, EventArgs e)
        {
            Session session = ServiceFactory.getEngineService().ActiveSession;

            if (session != null)
            {
                ICallInfo callInfo = session.GetCallInfo();
                // The certificate dialog opens only for a secured active session that has an X509
                // certificate, owned by the call window's handle. If the dialog fails, the
                // secured-call warning is shown instead.
                if (session != null && callInfo != null && callInfo.Secured && session.View.RemoteCertificate != null && session.View.RemoteCertificate.X509 != null)
                {
                    try
                    {
						System.Security.Cryptography.X509Certificates.X509Certificate2UI.DisplayCertificate(session.View.RemoteCertificate.X509, new System.Windows.Interop.WindowInteropHelper(ParentWindow).Handle);
                    }
                    catch
                    {
                        WarningManager.ShowWarningInCall(ControllerErrorCode.CALL_SECURED, this);
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="windowInfo"></param>
        public void StartDataSharing(WindowInfo windowInfo)
        {
            // Sharing starts and stops on the engine's active session rather than this panel's
            // Session, and nothing happens when there is none. A ControllerException shows its own
            // warning; any other exception is logged and shown as the starting-data-sharing
            // failure.
            var service = ServiceFactory.getEngineService();
            Session session = service.ActiveSession;
            if (session == null) return;
            try
            {
                session.View.StartDataSharing(windowInfo.Handle, windowInfo.Title);
                UpdateView();
            }
            catch (ControllerException exc)
            {
                WarningManager.ShowWarningInCall(exc.ErrorCode, this);
            }
            catch (Exception exc)
            {
                _logger.error(exc);
                WarningManager.ShowWarningInCall(ControllerErrorCode.CALL_STARTING_DATA_SHARING_FAILED, this);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void StopDataSharing()
        {
            var service = ServiceFactory.getEngineService();
            Session session = service.ActiveSession;
            // Errors while stopping are reported with the same starting-failure code as
            // StartDataSharing.
            if (session == null) return;
            try
            {
                session.View.StopDataSharing();
                UpdateView();           
            }
            catch (ControllerException exc)
            {
                WarningManager.ShowWarningInCall(exc.ErrorCode, this);
            }
            catch (Exception exc)
            {
                _logger.error(exc);
                WarningManager.ShowWarningInCall(ControllerErrorCode.CALL_STARTING_DATA_SHARING_FAILED, this);
            }
        }
        #endregion

        #region Notifications

        /// <summary>
        /// Show warning notification
        /// </summary>
        /// <param name="title"></param>
        /// <param name="subject"></param>
        public void ShowWarning(String title, String subject)
        {
            // Both views receive the message, so it is seen whichever layout is active.
            _VNotifications.ShowWarning(title, subject);
            _ANotifications.ShowWarning(title, subject);
        }

        /// <summary>
        /// Show error notification
        /// </summary>
        /// <param name="title"></param>
        /// <param name="subject"></param>
        public void ShowError(String title, String subject)
        {
            _VNotifications.ShowError(title, subject);
            _ANotifications.ShowError(title, subject);
        }

        /// <summary>
        /// Show information notification
        /// </summary>
        /// <param name="title"></param>
        /// <param name="subject"></param>
        public void ShowNotification(String title, String subject)
        {
            _VNotifications.ShowNotification(title, subject);
            _ANotifications.ShowNotification(title, subject);
        }
        #endregion



        #region INotifyPropertyChanged Members

        /// <summary>
        /// Notify the screen that IsVideoCall property value is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }

    
}
