/*
 * Drives a call window from a single Session that may be null, turning engine, session, SIP, media
 * and Windows session-switch events into bindable properties, command enabling and outgoing
 * events. Initialize subscribes to the global services, and assigning Session subscribes to that
 * session's events and runs the refresh chain in InitSession. Almost every incoming event funnels
 * into UpdateView, which sets coarse enabling by whether a session is established, and
 * UpdateViewBySessionStatus, which refines it by status, hold rules and full screen.
 * UpdateHeaderData fills the remote name and security info. Channel status changes are debounced
 * through a one-shot timer before being raised. Dispose runs Uninitialize, which undoes the
 * service subscriptions and stops that timer.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Diagnostics;
using System.ComponentModel;
using Shared.Common;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.Utils;
using Shared.Logger;
using Shared.Events;

namespace Shared.View.ViewModel.Session
{
    using Session = Shared.Model.Session;

    /// <summary>
    /// Provides data and logic for call window.
    /// </summary>
    public class SessionViewModel : ViewModelObject, IDisposable
    {
        #region private members

        /// <summary>
        /// Static, so every instance logs through the same logger tagged with this type.
        /// </summary>
        private static Shared.Logger.Logger _logger = new Shared.Logger.Logger(typeof(SessionViewModel));
        /// <summary>
        /// Assigned only through the Session property, whose setter also subscribes to its events
        /// and refreshes the whole view. Most Update methods check it for null before touching it.
        /// </summary>
        private Session session;    // may be null
        /// <summary>
        /// Set to true by the first OnBeforeClosed and never reset in this class. The terminated,
        /// hang-up and leave-message handling there therefore runs at most once per instance, even
        /// if the event fires again or fires for a later session.
        /// </summary>
        private bool sessionClosing;
        /// <summary>
        /// The user's own data-sharing request, kept apart from IsDataSharing.
        /// UpdateViewBySessionStatus forces IsDataSharing off in full screen or on hold and later
        /// rebuilds it from this field.
        /// </summary>
        private bool dataSharingMode;
        /// <summary>
        /// Last nonzero speaker volume, captured when slider editing starts or stops. It is passed
        /// to SetAudioOutputVolume as the second argument when the slider sets a new volume.
        /// </summary>
        private int lastSpeakerVolume;
        /// <summary>
        /// Written by UpdateChannelStatus and read later by UpdateChannelStatusSync. Only the value
        /// present when the timer finally fires is reported.
        /// </summary>
        private ReceptionStatus currentReceptionStatus;
        /// <summary>
        /// Created lazily and used as a one-shot timer. Each channel change re-arms it, so a burst
        /// of changes produces a single report 3000 ms after the last one. It is stopped and
        /// disposed in Uninitialize.
        /// </summary>
        private System.Threading.Timer updateReceptionTimer;

        #endregion

        #region public members
        /// <summary>
        /// Raised from UpdateViewBySessionStatus with the recomputed IsPIPActive, including false
        /// when there is no session.
        /// </summary>
        public event Action<bool> UpdatePIPDisplay;
        /// <summary>
        /// Raised through UpdateVideooutHandle with the held session, and only while one is set.
        /// </summary>
        public event Action<Session> UpdateVideoDisplay;
        /// <summary>
        /// Raised at the start of every status-based refresh that has a live session and running
        /// services.
        /// </summary>
        public event Action<SessionStatus> UpdateSessionStatus;
        /// <summary>
        /// Raised only after the reception timer elapses, carrying the normalized status from
        /// UpdateChannelStatus.
        /// </summary>
        public event Action<ReceptionStatus> UpdateReceptionStatus;

        /// <summary>
        /// The string array holds arguments for the error text. It is empty for most errors and
        /// holds the participant's display name when adding a participant fails.
        /// </summary>
        public event Action<ControllerErrorCode, string[]> HandleControllerError;
        /// <summary>
        /// Raised only when conference creation fails for the session held here.
        /// </summary>
        public event Action<ConferenceEngineError> HandleConferenceError;
        /// <summary>
        /// Raised with the held session when it is about to close and when the engine reports a
        /// failed session creation.
        /// </summary>
        public event Action<Session> HandleHangupError;

        /// <summary>
        /// Carries the contact URL, and is raised only while EnableLeaveMessage is true.
        /// </summary>
        public event Action<string> LeaveMessage;
        /// <summary>
        /// Raised only for the held session when its conference ended with a forced disconnect.
        /// </summary>
        public event Action<Session> HandleConferenceTerminated;

        #endregion

        #region ctors

        /// <summary>
        /// Initialize fetches the engine, SIP and media services, so ServiceFactory must already
        /// provide them when this constructor runs. Initialize also runs before FECC and Keypad are
        /// assigned, so an override of it sees both as null.
        /// </summary>
        public SessionViewModel()
        {
            Initialize();
            FECC = new FECCViewModel();
            Keypad = new KeypadViewModel();
        }

        #endregion

        #region public properties

        /// <summary>
        /// Receives the same session in the Session setter. Its IsEnabled is set by both refresh
        /// methods; the per-status one also requires an in-call session whose camera control is
        /// enabled.
        /// </summary>
        public FECCViewModel FECC
        {
            get;
            private set;
        }

        /// <summary>
        /// Receives the held session in the Session setter. PressKey is enabled only while InCall,
        /// and KeypadText is cleared whenever no session is established.
        /// </summary>
        public KeypadViewModel Keypad
        {
            get;
            private set;
        }

        #endregion

        #region Settings Properties

        /// <summary>
        /// The state (allow or not) of the full screen mode.
        /// </summary>
        public bool EnableFullScreen
        {
            // Does not switch full screen by itself; both refresh methods combine it with session
            // state to decide whether the FullScreen command is enabled.
            get { return GetValue<bool>("EnableFullScreen"); }
            set { SetValue<bool>("EnableFullScreen", value); }
        }

        /// <summary>
        /// The state (allow or not) of the audio-only mode.
        /// </summary>
        public bool EnableAudioOnly
        {
            // When this is false, IsVideoCall is true whatever the session reports. Only when it
            // is true does the session's own IsVideoCall decide.
            get { return GetValue<bool>("EnableAudioOnly"); }
            set { SetValue<bool>("EnableAudioOnly", value); }
        }

        /// <summary>
        /// Internal var to keep enable leave message state.
        /// </summary>
        public bool EnableLeaveMessage
        {
            // Gates both leave-message paths: the before-closed path for a failed invite and the
            // failed add-participant path.
            get { return GetValue<bool>("EnableLeaveMessage"); }
            set { SetValue<bool>("EnableLeaveMessage", value); }
        }

        /// <summary>
        /// The state (allow or not) of the topmost mode.
        /// </summary>
        public bool EnableTopmost
        {
            // Read only by UpdateView, which sets IsTopmost to this value unless a presentation is
            // active.
            get { return GetValue<bool>("EnableTopmost"); }
            set { SetValue<bool>("EnableTopmost", value); }
        }

        /// <summary>
        /// "Keep call window on top" checkbox is checked (allow) or not.
        /// </summary>
        public bool IsTopmost
        {
            // Recomputed by UpdateView, and forced false when no session is established.
            get { return GetValue<bool>("IsTopmost"); }
            set { SetValue<bool>("IsTopmost", value); }
        }

        /// <summary>
        /// "Full screen" checkbox is checked (allow) or not.
        /// </summary>
        public bool IsFullScreen
        {
            get { return GetValue<bool>("IsFullScreen"); }
            set
            {
                // Both refreshes run only when SetValue reports a new value. FullScreen enabling
                // and the data-sharing suppression in UpdateViewBySessionStatus depend on this
                // flag, so toggling full screen re-derives them.
                if (SetValue<bool>("IsFullScreen", value))
                {
                    UpdateView();
                    UpdateViewBySessionStatus();
                }
            }
        }

        /// <summary>
        /// "Show PIP" checkbox is checked (allow) or not.
        /// </summary>
        public bool IsPIPEnabled
        {
            // User preference only. The displayed state is IsPIPActive, which also requires an
            // established video call.
            get { return GetValue<bool>("IsPIPEnabled"); }
            set { SetValue<bool>("IsPIPEnabled", value); }
        }

        /// <summary>
        /// PIP is active and can be disabled at this moment.
        /// </summary>
        public bool IsPIPActive
        {
            // Set only at the end of UpdateViewBySessionStatus, as IsPIPEnabled and established
            // and video, and false when no session.
            get { return GetValue<bool>("IsPIPActive"); }
            set { SetValue<bool>("IsPIPActive", value); }
        }

        /// <summary>
        /// "Video Pause" checkbox is checked (allow) or not.
        /// </summary>
        public bool IsVideoPaused
        {
            // Mirrors the session's paused flag through activeSession_OnVideoSendingPausedChanged,
            // not ExecutePauseVideo, so it changes only once the session reports the change.
            get { return GetValue<bool>("IsVideoPaused"); }
            set { SetValue<bool>("IsVideoPaused", value); }
        }

        /// <summary>
        /// "Speaker Volume" slider's value.
        /// </summary>
        public int SpeakerVolume
        {
            get { return GetValue<int>("SpeakerVolume"); }
            set
            {
                // Only user edits are pushed to the media service. UpdateSpeakerVolume assigns
                // this inside InternalUpdate, and the IsInternalUpdate check stops a volume just
                // read from the media service from being written straight back to it.
                if (SetValue<int>("SpeakerVolume", value) && !IsInternalUpdate)
                {
                    SetSpeakerVolume(SpeakerVolume);
                }
            }
        }

        /// <summary>
        /// "SpeakerVolume" slider is edited now or not.
        /// </summary>
        public bool IsEditingSpeakerVolume
        {
            get { return GetValue<bool>("IsEditingSpeakerVolume"); }
            set
            {
                // Fires on both edges of a drag while the volume is nonzero. For example, dragging
                // from 60 down to 0 stores 60 at the start; at the end the volume is 0, so 60 is
                // kept. SetSpeakerVolume then passes it as the value to come back to.
                if (SetValue<bool>("IsEditingSpeakerVolume", value) && SpeakerVolume > 0)
                {
                    lastSpeakerVolume = SpeakerVolume;
                }
            }
        }

        /// <summary>
        /// Internal var to keep call duration.
        /// </summary>
        public TimeSpan CallDuration
        {
            // Refreshed on each session duration event and reset to zero by UpdateView once no
            // session is established.
            get { return GetValue<TimeSpan>("CallDuration"); }
            set { SetValue<TimeSpan>("CallDuration", value); }
        }

        public bool IsConference
        {
            get { return GetValue<bool>("IsConference"); }
            set { SetValue<bool>("IsConference", value); }
        }

        /// <summary>
        /// "Hold Call" checkbox is checked (allow) or not.
        /// </summary>
        public bool IsOnHold
        {
            // Follows the session status in the per-status refresh. ExecuteHoldCall sets it ahead
            // of the result and corrects it in its finally block.
            get { return GetValue<bool>("IsOnHold"); }
            set { SetValue<bool>("IsOnHold", value); }
        }

        /// <summary>
        /// "Microphone" checkbox is checked (allow) or not.
        /// </summary>
        public bool IsMicrophoneMuted
        {
            // Read back from the media service's AudioInputMute in the per-status refresh and
            // cleared when no session is established. ExecuteMuteMicrophone writes to the service,
            // not to this property.
            get { return GetValue<bool>("IsMicrophoneMuted"); }
            set { SetValue<bool>("IsMicrophoneMuted", value); }
        }

        /// <summary>
        /// "Speaker" checkbox is checked (allow) or not.
        /// </summary>
        public bool IsSpeakerMuted
        {
            // Becomes true when SetSpeakerVolume sets volume 0, or when the media service reports
            // output mute while a session is held.
            get { return GetValue<bool>("IsSpeakerMuted"); }
            set { SetValue<bool>("IsSpeakerMuted", value); }
        }

        /// <summary>
        /// "Data" (data sharing) checkbox is checked (allow) or not.
        /// </summary>
        public bool IsDataSharing
        {
            get { return GetValue<bool>("IsDataSharing"); }
            // Effective sharing state. It can differ from dataSharingMode, because full screen and
            // hold force it off.
            set { SetValue<bool>("IsDataSharing", value); }
        }

        /// <summary>
        /// "Lock" (secured call) icon is shown (if call is secure) or not.
        /// </summary>
        public bool IsSecuredCall
        {
            get { return GetValue<bool>("IsSecuredCall"); }
            // Keeps the ShowCertificate command enabled exactly while the call is shown as
            // secured. The update happens only when SetValue reports a change.
            set { if (SetValue<bool>("IsSecuredCall", value)) { ShowCertificate.IsEnabled = IsSecuredCall; } }
        }

        /// <summary>
        /// Name of remote user (or conference name) for the call.
        /// </summary>
        public string RemoteUserName
        {
            // Returns an empty string rather than null before a name has been set.
            get { return GetValue<string>("RemoteUserName", string.Empty); }
            set { SetValue<string>("RemoteUserName", value); }
        }

        /// <summary>
        /// Certificate information or null.
        /// </summary>
        public Certificate RemoteCertificate
        {
            // Filled by UpdateCertificateInfo from the engine's active session. It is null unless
            // that call is secured and carries an X509 certificate.
            get { return GetValue<Certificate>("RemoteCertificate"); }
            set { SetValue<Certificate>("RemoteCertificate", value); }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Example: slider set to 0 with lastSpeakerVolume 60 calls SetAudioOutputVolume(0, 60) and
        /// sets IsSpeakerMuted to true. Any nonzero volume clears the mute flag.
        /// </summary>
        private void SetSpeakerVolume(int volume)
        {
            ServiceFactory.getMediaService().SetAudioOutputVolume(volume, lastSpeakerVolume);
            IsSpeakerMuted = volume == 0;
        }
        #endregion

        #region Commands

        /// <summary>
        /// Each command is obtained by name through CreateCommand on every access, and the lambda
        /// forwards the parameter to the matching Execute method. Enabling is set on these
        /// properties from the two refresh methods and a few handlers.
        /// </summary>
        public ViewModelCommand FullScreen
        {
            get { return CreateCommand("FullScreen", (param) => { ExecuteFullScreen(param); }); }
        }

        public ViewModelCommand EnablePIP
        {
            get { return CreateCommand("EnablePIP", (param) => { ExecuteShowPIP(param); }); }
        }

        public ViewModelCommand StartVideo
        {
            get { return CreateCommand("StartVideo", (param) => { ExecuteStartVideo(param); }); }
        }

        public ViewModelCommand PauseVideo
        {
            get { return CreateCommand("PauseVideo", (param) => { ExecutePauseVideo(param); }); }
        }

        public ViewModelCommand EndVideo
        {
            get { return CreateCommand("EndVideo", (param) => { ExecuteEndVideo(param); }); }
        }

        public ViewModelCommand NetworkHealth
        {
            get { return CreateCommand("NetworkHealth", (param) => { ExecuteNetworkHealth(param); }); }
        }

        public ViewModelCommand ShowHelp
        {
            get { return CreateCommand("ShowHelp", (param) => { ExecuteShowHelp(param); }); }   
        }

        public ViewModelCommand HoldCall
        {
            get { return CreateCommand("HoldCall", (param) => { ExecuteHoldCall(param); }); }
        }

        public ViewModelCommand HangupCall
        {
            get{ return CreateCommand("HangupCall", (param) => { ExecuteHangupCall(param); });}
        }

        public ViewModelCommand InviteContacts
        {
            get { return CreateCommand("InviteContacts", (param) => { ExecuteInviteContacts(param); }); }
        }

        public ViewModelCommand MuteMicrophone
        {
            get { return CreateCommand("MuteMicrophone", (param) => { ExecuteMuteMicrophone(param); }); }
        }

        public ViewModelCommand MuteSpeaker
        {
            get { return CreateCommand("MuteSpeaker", (param) => { ExecuteMuteSpeaker(param); }); }
        }

        public ViewModelCommand TransferCall
        {
            get { return CreateCommand("TransferCall", (param) => { ExecuteTransferCall(param); }); }
        }

        public ViewModelCommand ShareData
        {
            get { return CreateCommand("ShareData", (param) => { ExecuteShareData(param); }); }
        }

        /// <summary>
        /// Despite its name, execution sends DTMF tone five to an in-call session, as
        /// ExecuteVideoLayout shows.
        /// </summary>
        public ViewModelCommand VideoLayout
        {
            get { return CreateCommand("VideoLayout", (param) => { ExecuteVideoLayout(param); }); }
        }

         public ViewModelCommand ShowSettings
        {
            get { return CreateCommand("ShowSettings", (param) => { ExecuteShowSettings(param); }); }
        }

        /// <summary>
        /// Open certificate dialog.
        /// </summary>
        public ViewModelCommand ShowCertificate
        {
            get { return CreateCommand("ShowCertificate", (param) => { ExecuteShowCertificate(param); }); }
        }
                 
        #endregion

        #region Actions

        private void ExecuteFullScreen(object param)
        {
            // A boxed bool passes the `is bool?` test and null does not. So
            // FullScreen.Execute(false) forces the state, while a null parameter toggles it.
            // Toggling can enter full screen only on an established video call, but can always
            // leave it. Example: audio-only call, not full screen, null parameter means no change.
            Debug.WriteLine("---------------- CallWindow.OnFullScreen");

            if (param is bool?)
            {
                IsFullScreen = (bool)param;
            }
            else
            {
                if ((IsSessionEstablished && IsVideoCall) || IsFullScreen)
                {
                    IsFullScreen = !IsFullScreen;
                }
            }
        }

        private void ExecuteShowPIP(object param)
        {
            // Ignored unless the call is an established video call. The following refresh
            // recomputes IsPIPActive and raises UpdatePIPDisplay.
            Debug.WriteLine("---------------- CallWindow.OnShowPIP");

            if (IsSessionEstablished && IsVideoCall)
            {
                IsPIPEnabled = (param is bool?) ? (bool) param : !IsPIPEnabled;
                UpdateViewBySessionStatus();
            }
        }

        private void ExecuteStartVideo(object param)
        {
            // Records only the preferred media mode on the session state, then raises the
            // IsVideoCall change. It does not check IsSessionEstablished.
            _logger.debug("OnStartVideo");

            session.State.PreferredMode = MediaMode.AudioVideo;
            UpdateLayoutBySessionMode();
        }

        private void ExecutePauseVideo(object param)
        {
            _logger.debug("OnPauseVideo");

            if (!IsSessionEstablished)
            {
                return;
            }
            // The field is copied to a local so the null check and the toggle use the same
            // instance. IsVideoPaused itself changes only when the session raises its paused
            // event.
            var selectedSession = session;
            if (IsVideoCall && selectedSession != null && selectedSession.State.Status == SessionStatus.InCall)
            {
                selectedSession.State.IsVideoSendingPaused = (param is bool?) ? (bool) param : !selectedSession.State.IsVideoSendingPaused;
            }
        }

        private void ExecuteEndVideo(object param)
        {
            // Auto escalation is switched off before the preferred mode drops to audio-only.
            _logger.debug("OnEndVideo: IsSessionEstablished={0}, IsVideoCall={1}", IsSessionEstablished, IsVideoCall);

            if (IsSessionEstablished && IsVideoCall)
            {
                session.State.IsCallAutoEscalationEnabled = false;
                session.State.PreferredMode = MediaMode.AudioOnly;
                UpdateLayoutBySessionMode();
            }
        }

        private void ExecuteNetworkHealth(object param)
        {
            // Does nothing here but leave full screen, through the explicit-false path of
            // ExecuteFullScreen.
            if (IsFullScreen)
            {
                FullScreen.Execute(false);
            }
        }

        private void ExecuteShowHelp(object param)
        {
            
        }

        private void ExecuteHoldCall(object param)
        {
            // IsSessionEstablished is the value cached by the last refresh, not a fresh check of
            // the session.
            if (!IsSessionEstablished)
            {
                _logger.debug("HOLD. Session is null.");
                return;
            }

            if (!session.State.IsHoldEnabled)
            {
                _logger.debug("Hold is not allowed now.");
                return;
            }

            // The command is disabled for the whole operation, and the finally block re-enables it
            // and re-reads the real status into IsOnHold, whether the hold or resume succeeded,
            // failed or threw.
            HoldCall.IsEnabled = false;
            try
            {
                if (session.State.Status == SessionStatus.Hold)
                {
                    IsOnHold = false;
                    Engine engine = ServiceFactory.getEngineService();

                    // A resume happens only when the engine reports that every session is on hold
                    // or in call. If this session is not the active one, the active session is put
                    // on hold first. Otherwise nothing happens, and the finally block sets
                    // IsOnHold back to true because the status is still Hold.
                    if(engine.IsAllSessionsAreInHoldInCall)
                    {
                        if (!Model.Session.IsEqual(session, engine.ActiveSession))
                        {
                            engine.HoldActiveSession();
                        }

                        session.State.Resume();

                        // This assignment happens outside InternalUpdate, so if the value differs,
                        // the SpeakerVolume setter sends it back through SetSpeakerVolume.
                        SpeakerVolume = ServiceFactory.getMediaService().AudioOutputVolume;
                    }
                }
                else if (session.State.Status == SessionStatus.InCall || session.State.Status == SessionStatus.RemoteHold)
                {
                    IsOnHold = true;
                    session.State.Hold();
                }
            }
            catch (ControllerException ex)
            {
                // Controller errors go to HandleControllerError with no arguments; anything else
                // is only logged.
                OnHandleControllerError(ex.ErrorCode, new string[] { });
            }
            catch (Exception ex)
            {
                _logger.error(ex);
            }
            finally
            {
                IsOnHold = (session.State.Status == SessionStatus.Hold);
                HoldCall.IsEnabled = true;
            }
        }

        private void ExecuteHangupCall(object param)
        {
            // Close is skipped once the status is Closed, so the lock handler and the
            // before-closed handler can both call this without closing twice.
            if (session == null)
            {
                return;
            }

            if (session.State.Status != SessionStatus.Closed)
            {
                session.LifeCycle.Close();
            }
        }

        private void ExecuteInviteContacts(object param)
        {
            if (IsFullScreen)
            {
                FullScreen.Execute(false);
            }
        }

        private void ExecuteMuteMicrophone(object param)
        {
            // The toggle is based on the media service's current mute state, not on
            // IsMicrophoneMuted. IsMicrophoneMuted catches up on the next per-status refresh.
            var mContr = ServiceFactory.getMediaService();
            if (mContr == null) 
                return;

            var val = (param is bool?) ? (bool) param : !mContr.AudioInputMute;
            ServiceFactory.getMediaService().AudioInputMute = val;
        }

        private void ExecuteMuteSpeaker(object param)
        {
            MediaController mediaService = ServiceFactory.getMediaService();
            // A volume of 0 is treated as muted. Example: muting at volume 40 calls
            // SetAudioOutputVolume(0, 40); pressing again calls RestoreAudioOutputVolume.
            if (SpeakerVolume == 0)
            {
                mediaService.RestoreAudioOutputVolume();
            }
            else
            {
                mediaService.SetAudioOutputVolume(0, SpeakerVolume);
            }
            // The read-back goes through the SpeakerVolume setter outside InternalUpdate. If it
            // changed, SetSpeakerVolume runs again with that value and lastSpeakerVolume.
            SpeakerVolume = mediaService.AudioOutputVolume;
        }

        private void ExecuteTransferCall(object param)
        {
            if (IsFullScreen)
            {
                FullScreen.Execute(false);
            }
        }

        private void ExecuteShareData(object param)
        {
            // Both fields take the new value. The per-status refresh may later override
            // IsDataSharing, while dataSharingMode keeps the request.
            IsDataSharing = dataSharingMode = (param is bool?) ? (bool)param : !dataSharingMode;
        }

        private void ExecuteVideoLayout(object param)
        {
            // Works only on an in-call session. Send failures are logged and otherwise ignored.
            var selectedSession = session;
            if (selectedSession != null && selectedSession.State.Status == SessionStatus.InCall)
            {
                try
                {
                    selectedSession.State.SendDtmfTone(DtmfTone.Five);
                }
                catch (Exception ex)
                {
                    _logger.error(ex);
                }
            }
        }

        private void ExecuteShowSettings(object param)
        {
            // Only leaves full screen here.
            if (IsFullScreen)
            {
                FullScreen.Execute(false);
            }
        }

        private void ExecuteShowCertificate(object param)
        {
            // Only leaves full screen here; the command itself is enabled through IsSecuredCall.
            if (IsFullScreen)
            {
                FullScreen.Execute(false);
            }
        }

        #endregion Actions

        #region Events
        private void OnUpdatePIPDisplay(bool active)
        {
            // Like every On method below, this invokes only when there are subscribers and logs a
            // subscriber's exception at debug level, so one failing handler cannot break the
            // refresh that raised it.
            if (UpdatePIPDisplay != null)
            {
                try
                {
                    UpdatePIPDisplay(active);
                }
                catch (Exception ex)
                {
                    _logger.debug(ex.ToString());
                }
            }
        }

        private void OnUpdateVideoDisplay(Session session)
        {
            if (UpdateVideoDisplay != null)
            {
                try
                {
                    UpdateVideoDisplay(session);
                }
                catch (Exception ex)
                {
                    _logger.debug(ex.ToString());
                }
            }
        }

        private void OnUpdateSessionStatus(SessionStatus status)
        {
            try
            {
                if (UpdateSessionStatus != null)
                {
                    UpdateSessionStatus(status);
                }
            }
            catch (Exception ex)
            {
                _logger.debug(ex.ToString());
            }
        }

        protected virtual void OnUpdateReceptionStatus(ReceptionStatus status)
        {
            try
            {
                if (UpdateReceptionStatus != null)
                {
                    UpdateReceptionStatus(status);
                }
            }
            catch (Exception ex)
            {
                _logger.debug(ex.ToString());
            }
        }

        /// <summary>
        /// Public so other code can raise controller errors. The params form lets callers omit the
        /// arguments.
        /// </summary>
        public virtual void OnHandleControllerError(ControllerErrorCode error, params string[] args)
        {
            try
            {
                if (HandleControllerError != null)
                {
                    HandleControllerError(error, args);
                }
            }
            catch (Exception ex)
            {
                _logger.debug(ex.ToString());
            }
        }

        protected virtual void OnHandleConferenceError(ConferenceEngineError error)
        {
            try
            {
                if (HandleConferenceError != null)
                {
                    HandleConferenceError(error);
                }
            }
            catch (Exception ex)
            {
                _logger.debug(ex.ToString());
            }
        }

        protected virtual void OnHandleHangupError(Session session)
        {
            try
            {
                if (HandleHangupError != null)
                {
                    HandleHangupError(session);
                }
            }
            catch (Exception ex)
            {
                _logger.debug(ex.ToString());
            }
        }

        private void OnLeaveMessage(string url)
        {
            try
            {
                if (LeaveMessage != null)
                {
                    LeaveMessage(url);
                }
            }
            catch (Exception ex)
            {
                _logger.debug(ex.ToString());
            }
        }

        private void OnHandleConferenceTerminated(Session session)
        {
            try
            {
                if (HandleConferenceTerminated != null)
                {
                    HandleConferenceTerminated(session);
                }
            }
            catch (Exception ex)
            {
                _logger.debug(ex.ToString());
            }
        }

        #endregion Events

        #region init-unit

        protected virtual void Initialize()
        {
            // These three commands have no session dependency, so they are enabled once here and
            // never disabled in this class.
            this.ShowHelp.IsEnabled = true;
            this.ShowSettings.IsEnabled = true;
            this.NetworkHealth.IsEnabled = true;

            // Each subscription made here has a matching removal in Uninitialize. A new one needs
            // the same, or the long-lived services, and the static SystemEvents class, keep
            // calling and referencing this instance.
            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;

            Engine eService = ServiceFactory.getEngineService();

            eService.OnCreateSessionFailed.EventHandler += WPF_OnCreateSessionFailed;
            eService.C3ConferenceServiceSettings.OnConferenceCentersChanged.EventHandler += WPF_OnConferenceCentersChanged;
            eService.LyncConferenceServiceSettings.OnNewConferenceAllowChanged.EventHandler += WPF_OnNewConferenceAllowChanged;

            eService.OnSessionStatusChanged.EventHandler += WPF_OnSessionStatusChanged;

            eService.OnSessionRemoved.EventHandler += WPF_OnSessionRemoved;

            eService.OnCreateConferenceFailed.EventHandler += OnConferenceCreateFailed;
            
            SIPSettings sipService = ServiceFactory.getSIPSettingsService();

            sipService.OnSIPSettingsChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;
            sipService.OnRegistrationStateChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;
            sipService.OnNetworkingStateChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;

            MediaController mService = ServiceFactory.getMediaService();
            mService.OnAudioOutputVolumeChangedFromME.EventHandler += me_OnAudioOutputVolumeChanged;
        }

        protected virtual void Uninitialize()
        {
            // Undoes Initialize's service subscriptions, then clears the public events so no view
            // handlers remain attached.
            SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;

            Engine eService = ServiceFactory.getEngineService();

            eService.OnCreateSessionFailed.EventHandler -= WPF_OnCreateSessionFailed;
            eService.C3ConferenceServiceSettings.OnConferenceCentersChanged.EventHandler -= WPF_OnConferenceCentersChanged;
            eService.LyncConferenceServiceSettings.OnNewConferenceAllowChanged.EventHandler -= WPF_OnNewConferenceAllowChanged;

            eService.OnSessionStatusChanged.EventHandler -= WPF_OnSessionStatusChanged;

            eService.OnSessionRemoved.EventHandler -= WPF_OnSessionRemoved;

            eService.OnCreateConferenceFailed.EventHandler -= OnConferenceCreateFailed;

            SIPSettings sipService = ServiceFactory.getSIPSettingsService();

            sipService.OnSIPSettingsChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;
            sipService.OnRegistrationStateChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;
            sipService.OnNetworkingStateChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;

            MediaController mService = ServiceFactory.getMediaService();
            mService.OnAudioOutputVolumeChangedFromME.EventHandler -= me_OnAudioOutputVolumeChanged;

            UpdatePIPDisplay = null;
            UpdateVideoDisplay = null;
            UpdateSessionStatus = null;
            UpdateReceptionStatus = null;

            HandleControllerError = null;
            HandleConferenceError = null;
            HandleHangupError = null;

            LeaveMessage = null;

            if (updateReceptionTimer != null)
            {
                // The timer is stopped before disposal so no further callback is scheduled.
                updateReceptionTimer.Change(Timeout.Infinite, Timeout.Infinite);
                updateReceptionTimer.Dispose();
                updateReceptionTimer = null;
            }
        }

        public void Dispose()
        {
            Uninitialize();
        }

        #endregion init-unit

        #region Methods

        #region common methods

        public bool IsVideoCall
        {
            get
            {
                // Computed on each read rather than stored, so bindings learn of changes only
                // through UpdateVideoCall raising the notification by name.
                return (!EnableAudioOnly || session.IsVideoCall());
            }
        }

        private void UpdateVideoCall()
        {
            FirePropertyChanged("IsVideoCall");
        }

        public bool IsSessionEstablished
        {
            // A cached value recomputed at the start of both refresh methods. Execute methods read
            // this cache.
            get { return GetValue<bool>("IsSessionEstablished"); }
            set { SetValue<bool>("IsSessionEstablished", value); }
        }

        private void UpdateSessionEstablished()
        {
            // Any status other than Closed counts as established, including Hold, RemoteHold and
            // Idle.
            IsSessionEstablished = (this.session != null) && (this.session.State.Status != SessionStatus.Closed);
        }

        public bool IsSessionInCall
        {
            // Computed live, unlike IsSessionEstablished, and true only for InCall.
            get { return (this.session != null) && (this.session.State.Status == SessionStatus.InCall); }
        }

        private bool IsInviteEnabled
        {
            get
            {
                Engine eService = ServiceFactory.getEngineService();

                // Inviting needs either engine-wide conference availability or a session that is
                // already a conference, plus an in-call, non-emergency session.
                return
                    (eService.IsConferencesAvailable || session.Conference.IsConference) &&
                    this.session != null &&
                    (this.session.State.Status == SessionStatus.InCall) &&
                    !session.isEmergencyCall();
            }
        }

        private void UpdateVideooutHandle()
        {
            // Republishes the held session so the view can rebind its video output.
            if (this.session != null)
            {
                OnUpdateVideoDisplay(this.session);
            }
        }

        /// <summary>
        /// Update all view parameters by current session info and global state.<br />
        /// This function called at start, or after call become established or dropped, or after any settings changed.
        /// </summary>
        protected virtual void UpdateView()
        {
            // Every branch below depends on this, so it must be recomputed first. Callers needing
            // finer per-status enabling run UpdateViewBySessionStatus afterwards, as InitSession
            // and the IsFullScreen setter do, since it overwrites several of the flags set here.
            UpdateSessionEstablished();
            _logger.threadDebug("in UpdateView() IsSessionEstablished={0}", IsSessionEstablished.ToString());
            
            if (IsSessionEstablished)
            {
                EnablePIP.IsEnabled = true;
                FullScreen.IsEnabled = EnableFullScreen && IsVideoCall;

                EndVideo.IsEnabled = true;
                StartVideo.IsEnabled = true;
                // Disabled here even when established; UpdateViewBySessionStatus enables it for
                // in-call video calls.
                PauseVideo.IsEnabled = false;

                HoldCall.IsEnabled = true;
                VideoLayout.IsEnabled = session.Conference.IsConference;

                MuteMicrophone.IsEnabled = true;

                HangupCall.IsEnabled = true;

                Keypad.IsEnabled = true;
                FECC.IsEnabled = true;

                bool isPresentationActive = session.View.IsIncomingPresentation || session.View.IsOutgoingPresentation;

                // Topmost is withdrawn while a presentation runs in either direction.
                IsTopmost = EnableTopmost && !isPresentationActive;
                InviteContacts.IsEnabled = IsInviteEnabled;

                ShareData.IsEnabled = true;
            }
            else
            {
                EnablePIP.IsEnabled = false;
                // With no established session, FullScreen stays enabled only while already in full
                // screen, so that mode can still be left.
                FullScreen.IsEnabled = IsFullScreen;

                EndVideo.IsEnabled = false;
                StartVideo.IsEnabled = false;
                PauseVideo.IsEnabled = false;

                HoldCall.IsEnabled = false;

                VideoLayout.IsEnabled = false;

                MuteMicrophone.IsEnabled = false;
                IsMicrophoneMuted = false;
                IsOnHold = false;

                // Enabled in both branches.
                HangupCall.IsEnabled = true;

                Keypad.IsEnabled = false;

                ShareData.IsEnabled = false;
                // Per-call display state is reset so the next call starts from zero time, an empty
                // keypad and no topmost window.
                CallDuration = TimeSpan.Zero;
                IsTopmost = false;
                InviteContacts.IsEnabled = false;
                Keypad.KeypadText = string.Empty;
            }
            
            // The volume is refreshed after either branch, so MuteSpeaker enabling always follows
            // whether a session is held.
            int volume = ServiceFactory.getMediaService().AudioOutputVolume;
            UpdateSpeakerVolume(volume);
        }

        private void UpdateLayoutBySessionMode()
        {
            // Only raises the IsVideoCall change; the name describes the effect on the layout
            // bindings.
            UpdateVideoCall();
        }

        /// <summary>
        /// Update user-specific parameters by current session info and global state.<br />
        /// This function called only if SESSIONS CHANGED (OR NOT RELOADED ONLY).
        /// </summary>
        protected virtual void UpdateViewBySessionStatus()
        {
            // Without a session, or while services are not initialized or are shutting down,
            // everything but PIP is left untouched, and PIP is switched off.
            UpdateSessionEstablished();
            bool isPIPActive = false;
            if (session != null && ServiceFactory.IsInitialized && !ServiceFactory.IsShuttingDown)
            {
                Engine eService = ServiceFactory.getEngineService();

                SessionStatus status = session.State.Status;
                bool isHold = (status == SessionStatus.Hold);
                bool isInCall = (status == SessionStatus.InCall);
                bool isRemoteHold = (status == SessionStatus.RemoteHold);

                bool isEmergencyCall = session.isEmergencyCall();

                OnUpdateSessionStatus(status);

                IsOnHold = isHold;

                // Requires IsHoldEnabled. Example: a held session with all sessions on hold or in
                // call can be resumed. A held session while the engine says otherwise cannot.
                // InCall and RemoteHold can always be held.
                HoldCall.IsEnabled = session.State.IsHoldEnabled && ((isHold && eService.IsAllSessionsAreInHoldInCall) || isInCall || isRemoteHold);

                // activeSession_OnVideoSendingPausedChanged may set this to the paused flag, but
                // this line overrides it on the next refresh.
                StartVideo.IsEnabled = isInCall || isHold || isRemoteHold;
                PauseVideo.IsEnabled = isInCall && IsVideoCall;
                EndVideo.IsEnabled = isInCall && IsVideoCall;

                EnablePIP.IsEnabled = IsSessionEstablished && IsVideoCall;
                // Same rule as the toggle guard in ExecuteFullScreen, so whenever full screen can
                // be entered or is on, the command is enabled.
                FullScreen.IsEnabled = (EnableFullScreen && IsSessionEstablished && IsVideoCall) || IsFullScreen;

                TransferCall.IsEnabled = isInCall && !isEmergencyCall && session.LifeCycle.IsTransferSupport;
                FECC.IsEnabled = isInCall && session.View.CameraControl.IsEnable;

                MediaController mService = ServiceFactory.getMediaService();
                IsMicrophoneMuted = mService != null ? mService.AudioInputMute : false;

                Keypad.PressKey.IsEnabled = isInCall;
                InviteContacts.IsEnabled = IsInviteEnabled;

                
                // Full screen disables sharing and clears IsDataSharing while dataSharingMode
                // keeps the request. Example: the mode is on, and entering full screen shows it
                // off. Leaving re-runs this method through the IsFullScreen setter and shows it on
                // again, unless the call is held.
                if (IsFullScreen)
                {
                    ShareData.IsEnabled = false;
                    IsDataSharing = false;
                }
                else
                {
                    NetworkSettings netService = ServiceFactory.getNetworkSettingsService();
                    // A missing network settings service counts as the dual-video setting being
                    // off.
                    bool enableLifeSizeDualVideo = netService != null ? netService.EnableLifeSizeDualVideo : false;
                    ShareData.IsEnabled = isInCall && (enableLifeSizeDualVideo || IsVideoCall);
                    IsDataSharing = dataSharingMode && !isHold && !isRemoteHold;
                }
                isPIPActive = IsPIPEnabled && IsSessionEstablished && IsVideoCall;
            }

            // Assigned outside the session block so PIP is also reported off when there is no
            // session.
            IsPIPActive = isPIPActive;
            OnUpdatePIPDisplay(isPIPActive);
        }

        private void UpdateRemoteUserName()
        {
            string userName = String.Empty;
            if (session != null)
            {
                bool isConference = session.Conference.IsConference;
                ISimpleContact contact = session.State.Contact;
                if (contact != null)
                {
                    // Conferences show their URL and plain calls show the display name. Both go
                    // through toContactView().ShortUrl, and conferences also lose URI parameters.
                    // With no session or contact, the name becomes empty.
                    userName = isConference ? contact.Url : contact.DisplayName;
                    userName = userName.toContactView().ShortUrl;
                    if(isConference)
                    {
                        userName = ContactFactory.RemoveUriParameters(userName);
                    }
                }
            }

            RemoteUserName = userName;
        }

        protected virtual void UpdateHeaderData()
        {
            // Without a session it returns at once, so the name and security fields keep their
            // last values after Session is set to null.
            if (session == null)
            {
                return;
            }

            _logger.threadDebug(" in UpdateHeaderData()");

            UpdateRemoteUserName();
            UpdateSecurityInfo();
        }

        private void UpdateSpeakerVolume(int volume)
        {
            // Runs inside InternalUpdate so the SpeakerVolume setter does not push the value back.
            // While the user drags, the slider is left alone, and the mute flag and MuteSpeaker
            // enabling require a held session.
            InternalUpdate(() =>
            {
                if (!IsEditingSpeakerVolume)
                {
                    SpeakerVolume = volume;
                }

                IsSpeakerMuted = ServiceFactory.getMediaService().AudioOutputMute && (session != null);

                MuteSpeaker.IsEnabled = !(session == null);
            });
        }

        private void UpdateSecurityInfo()
        {
            _logger.threadDebug(" in UpdateSecurityInfo()");

            // Missing call info counts as not secured.
            bool secure = false;
            if (session != null)
            {
                ICallInfo callInfo = session.GetCallInfo();
                if (callInfo != null)
                {
                    secure = callInfo.Secured;
                }
            }

            IsSecuredCall = secure;
            UpdateCertificateInfo();
        }

        protected virtual void UpdateCertificateInfo()
        {
            Certificate certificateInfo = null;
            // Reads the engine's ActiveSession rather than the session held here. An exception
            // while reading it is swallowed and leaves the certificate null.
            Session selectedSession = ServiceFactory.getEngineService().ActiveSession;
            if (selectedSession != null)
            {
                try
                {
                    ICallInfo callInfo = selectedSession.GetCallInfo();
                    if (selectedSession != null && callInfo != null && callInfo.Secured && selectedSession.View.RemoteCertificate != null && selectedSession.View.RemoteCertificate.X509 != null)
                    {
                        certificateInfo = selectedSession.View.RemoteCertificate;
                    }
                }
                catch { }
            }

            RemoteCertificate = certificateInfo;
        }

        /// <summary>
        /// Normalizes the reported status. Disconnected on a truly established audio-only call
        /// becomes AudioOnlySession. AudioOnlySession while the mode is AudioVideo becomes Success.
        /// The two rules need opposite modes, so one never feeds the other.
        /// </summary>
        private void UpdateChannelStatus(Session session)
        {
            UpdateVideoCall();

            MediaMode mediaMode = session.getMediaMode();
            ReceptionStatus receptionStatus = session.View.ChannelStatus;
            bool isRealEstablished = session.State.IsRealEstablished;
            _logger.debug("UpdateChannelStatus ReceptionStatus={0}, MediaMode={1}, IsRealEstablished={2}", receptionStatus, mediaMode, isRealEstablished);

            if (receptionStatus == ReceptionStatus.Disconnected && isRealEstablished && mediaMode == MediaMode.AudioOnly)
            {
                receptionStatus = ReceptionStatus.AudioOnlySession;
            }

            if (receptionStatus == ReceptionStatus.AudioOnlySession && mediaMode == MediaMode.AudioVideo)
            {
                receptionStatus = ReceptionStatus.Success;
            }
            currentReceptionStatus = receptionStatus;
            _logger.debug("UpdateChannelStatus currentReceptionStatus={0}", currentReceptionStatus);
            if (updateReceptionTimer == null)
            {
                // System.Threading.Timer calls back on a thread-pool thread. With due time 3000 ms
                // and an infinite period, each Change call re-arms a single firing.
                updateReceptionTimer = new System.Threading.Timer(UpdateChannelStatusAsync);
            }
            updateReceptionTimer.Change(3000/*Interval*/, Timeout.Infinite);
        }

        private void UpdateChannelStatusAsync(object state)
        {
            // Passes the raise to DispatcherCall's AsyncCall instead of raising the event on the
            // timer thread.
            DispatcherCall updateSync = new DispatcherCall(UpdateChannelStatusSync);
            updateSync.AsyncCall();
        }

        private void UpdateChannelStatusSync()
        {
            OnUpdateReceptionStatus(currentReceptionStatus);
        }

        #endregion

        #region Session

        public Session Session
        {
            get
            {
                return this.session;
            }

            set
            {
                // Assignment runs the whole refresh chain through InitSession before FECC and
                // Keypad receive the session.
                this.session = value;
                InitSession(this.session);

                FECC.Session = this.session;
                Keypad.Session = this.session;
            }
        }

        private void InitSession(Session session)
        {
            // Subscribes before refreshing. The last step reports the initial channel status
            // through the same handler the event uses, which also arms the reception timer.
            UpdateSessionEvents(session, true);

            UpdateLayoutBySessionMode();
            UpdateView();
            UpdateViewBySessionStatus();
            UpdateHeaderData();

            UpdateVideooutHandle();

            if (session != null)
            {
                activeSession_OnChannelStatusChanged(session, session.View.ChannelStatus);
            }
        }

        protected virtual void UpdateSessionEvents(Session session, bool isSubscribe)
        {
            // A null session has no events, so nothing is done. The two branches must list the
            // same handlers. ModeChanged, HoldEnabledChanged and ChannelStatusChanged each carry
            // two.
            if (session == null)
            {
                return;
            }

            if (isSubscribe)
            {
                session.OnStatusChanged.EventHandler += WPF_Session_OnStatusChanged;
                session.OnDurationChanged.EventHandler += WPF_Session_OnTimeChanged;
                session.OnIncomingPresentationChanged.EventHandler += activeSession_OnIncomingPresentationChangedChanged;
                session.OnOutgoingPresentationChanged.EventHandler += activeSession_OnOutgoingPresentationChangedChanged;
                session.OnStartSharing.EventHandler += activeSession_OnStartSharing;
                session.OnBeforeClosed.EventHandler += WPF_Session_OnBeforeClosed;
                session.OnTransferOffer.EventHandler += WPF_Session_OnTransferOffer;
                session.OnModeChanged.EventHandler += WPF_Session_OnModeChanged;
                session.OnHoldEnabledChanged.EventHandler += WPF_Session_OnHoldEnabledChanged;
                session.OnChannelStatusChanged.EventHandler += WPF_Session_OnChannelStatusChanged;
                session.OnConferenceParticipantsChanged.EventHandler += WPF_Session_OnParticipantListChange;
                session.OnConferenceAddParticipantFailed.EventHandler += WPF_Session_OnAddParticipantFailed;
                session.OnConferenceHoldParticipantFailed.EventHandler += WPF_Session_OnHoldParticipantFailed;
                session.OnConferenceResumeParticipantFailed.EventHandler += WPF_Session_OnResumeParticipantFailed;
                session.OnIsConferenceChanged.EventHandler += WPF_Session_OnIsConferenceChanged;
                session.OnCallParticipantModeChanged.EventHandler += UpdateParticipantMode;
                session.OnCallParticipantStatusChanged.EventHandler += UpdateParticipantStates;

                session.View.CameraControl.OnUpdatedState.EventHandler += activeSession_OnUpdateFECCState;
                session.OnChannelStatusChanged.EventHandler += activeSession_OnChannelStatusChanged;
                session.OnAudioChannelStatusChanged.EventHandler += activeSession_OnAudioChannelStatusChanged;
                session.OnVideoChannelStatusChanged.EventHandler += activeSession_OnVideoChannelStatusChanged;

                session.OnModeChanged.EventHandler += activeSession_OnModeChanged;
                session.OnHoldEnabledChanged.EventHandler += activeSession_OnHoldEnabledChanged;
                session.OnVideoSendingPausedChanged.EventHandler += activeSession_OnVideoSendingPausedChanged;
            }
            else
            {
                session.OnStatusChanged.EventHandler -= WPF_Session_OnStatusChanged;
                session.OnDurationChanged.EventHandler -= WPF_Session_OnTimeChanged;
                session.OnIncomingPresentationChanged.EventHandler -= activeSession_OnIncomingPresentationChangedChanged;
                session.OnOutgoingPresentationChanged.EventHandler -= activeSession_OnOutgoingPresentationChangedChanged;
                session.OnStartSharing.EventHandler -= activeSession_OnStartSharing;
                session.OnBeforeClosed.EventHandler -= WPF_Session_OnBeforeClosed;
                session.OnTransferOffer.EventHandler -= WPF_Session_OnTransferOffer;
                session.OnModeChanged.EventHandler -= WPF_Session_OnModeChanged;
                session.OnHoldEnabledChanged.EventHandler -= WPF_Session_OnHoldEnabledChanged;
                session.OnChannelStatusChanged.EventHandler -= WPF_Session_OnChannelStatusChanged;
                session.OnConferenceParticipantsChanged.EventHandler -= WPF_Session_OnParticipantListChange;
                session.OnConferenceAddParticipantFailed.EventHandler -= WPF_Session_OnAddParticipantFailed;
                session.OnConferenceHoldParticipantFailed.EventHandler -= WPF_Session_OnHoldParticipantFailed;
                session.OnConferenceResumeParticipantFailed.EventHandler -= WPF_Session_OnResumeParticipantFailed;
                session.OnIsConferenceChanged.EventHandler -= WPF_Session_OnIsConferenceChanged;
                session.OnCallParticipantModeChanged.EventHandler -= UpdateParticipantMode;
                session.OnCallParticipantStatusChanged.EventHandler -= UpdateParticipantStates;

                session.View.CameraControl.OnUpdatedState.EventHandler -= activeSession_OnUpdateFECCState;
                session.OnChannelStatusChanged.EventHandler -= activeSession_OnChannelStatusChanged;
                session.OnAudioChannelStatusChanged.EventHandler -= activeSession_OnAudioChannelStatusChanged;
                session.OnVideoChannelStatusChanged.EventHandler -= activeSession_OnVideoChannelStatusChanged;

                session.OnModeChanged.EventHandler -= activeSession_OnModeChanged;
                session.OnHoldEnabledChanged.EventHandler -= activeSession_OnHoldEnabledChanged;
                session.OnVideoSendingPausedChanged.EventHandler -= activeSession_OnVideoSendingPausedChanged;
            }
        }

        private void WPF_Session_OnIsConferenceChanged(Session sender, bool param)
        {
            // The conference flag changes VideoLayout and InviteContacts enabling and switches the
            // header name between display name and URL.
            UpdateView();
            UpdateHeaderData();

            UpdateParticipantsList();
        }

        private void activeSession_OnUpdateFECCState(Session sender)
        {
            // Camera control changes only matter to FECC enabling, which the per-status refresh
            // recomputes from CameraControl.IsEnable.
            UpdateViewBySessionStatus();
        }

        private void WPF_OnSIPSettingsOrNetworkingStateChange(SIPSettings sender)
        {
            // Registration, settings and networking changes can alter the contact's short URL, so
            // the header and VideoLayout are re-derived.
            UpdateHeaderData();

            UpdateParticipantsList();
        }

        private void WPF_Session_OnBeforeClosed(Session session)
        {
            // The hang-up error event is raised on every call, unlike the once-only block below.
            if (this.Session != null)
            {
                OnHandleHangupError(this.Session);
            }
            if (!sessionClosing)
            {
                sessionClosing = true;
                // Mixes the event's session argument with the held Session. The terminated event
                // fires only for a forced-disconnect conference, and hang-up runs only when the
                // call ended with Success.
                if (this.Session != null && this.Session.Conference.IsConference &&
                    this.Session.Conference.EndReasonCode == Shared.Model.Conference2.ConferenceEndReasonCode.Err_ForceDisconnect)
                {
                    OnConferenceTerminated(session);
                }
                if (session != null && session.LifeCycle.CallEndReasonCode == EndReasonCode.Success)
                {
                    HangupCall.Execute(null);
                }

                if(EnableLeaveMessage && this.Session != null && !this.Session.Conference.IsConference)
                {
                    // A plain call that ended by invite timeout or invite failure offers leaving a
                    // message to the contact's URL.
                    if(this.Session.LifeCycle.CallEndReasonCode == EndReasonCode.InviteTimeout ||
                        this.Session.LifeCycle.CallEndReasonCode == EndReasonCode.InviteFailed)
                    {
                        OnLeaveMessage(this.Session.State.Contact.Url);
                    }
                }
            }
        }

        /// <summary>
        /// If we could start the conversation, we will receive OnSessionStatusChanged with SessionStatus.Idle.
        /// If it is failed, we will receive the OnCreateSessionFailed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="param"></param>
        private void WPF_OnCreateSessionFailed(Engine sender, ISimpleContact param)
        {
            // Reports the held session and ignores the failed contact argument.
            if (this.Session != null)
            {
                OnHandleHangupError(this.Session);
            }
        }

        private void WPF_OnConferenceCentersChanged(Engine sender)
        {
            // UpdateView recomputes InviteContacts from the engine's conference availability,
            // which this change can alter.
            UpdateView();
        }

        private void WPF_OnNewConferenceAllowChanged(bool isAllowed, NewConferenceAllowedReasonCode reasonCode)
        {
            UpdateView();
        }

        private void WPF_OnSessionStatusChanged(Session sender, SessionStatus param)
        {
            // Raised for any session, not just the held one. Hold enabling depends on the
            // engine-wide all-on-hold state, so a change elsewhere can change it here.
            UpdateViewBySessionStatus();
        }

        private void WPF_OnSessionRemoved(Engine engine, Session sender)
        {
            UpdateViewBySessionStatus();
        }

        private void OnConferenceCreateFailed(Engine sender, Session session, ConferenceEngineError err)
        {
            // Compared by reference, so events for other sessions are ignored.
            if (session == this.Session)
            {
                OnHandleConferenceError(err);
            }
        }

        private void OnConferenceTerminated(Session session)
        {
            if (session == this.Session)
            {
                OnHandleConferenceTerminated(session);
            }
        }

        private void WPF_Session_OnStatusChanged(Session session, SessionStatus status)
        {
            UpdateHeaderData();

            UpdateParticipantsList();

            Engine eService = ServiceFactory.getEngineService();
            // The video handle is republished on entering InCall only when the engine's auto
            // transfer is enabled.
            if (status == SessionStatus.InCall && eService.AutoTransferEnable)
            {
                UpdateVideooutHandle();
            }

            // On Closed, the session's handlers are removed and UpdateView switches to the
            // no-session layout, resetting duration, keypad text and topmost.
            if(status == SessionStatus.Closed)
            {
                UpdateSessionEvents(session, false);
                UpdateView();
            }
        }

        private void WPF_Session_OnTimeChanged(Session session)
        {
            CallDuration = TimeSpan.FromSeconds(session.View.CallDuration.TotalSeconds);
        }

        private void WPF_Session_OnTransferOffer(Session session, ISimpleContact contact)
        {
            try
            {
                // Transfer offers are accepted at once, without asking. Afterwards the video
                // handle is republished.
                session.LifeCycle.AcceptTransfer();
                UpdateVideooutHandle();
            }
            catch (ControllerException ex)
            {
                OnHandleControllerError(ex.ErrorCode, new string[] { });
            }
            catch (Exception ex)
            {
                _logger.error(ex);
            }
        }

        private void WPF_Session_OnModeChanged(Session sender, MediaMode mediaMode)
        {
            _logger.debug("WPF_Session_OnModeChanged: IsFullScreen={0}, IsVideoCall={1}", IsFullScreen, IsVideoCall);
            // Full screen is left as soon as the call stops being a video call. The channel status
            // handler below does the same.
            if (IsFullScreen && !IsVideoCall)
            {
                FullScreen.Execute(false);
            }
        }

        private void WPF_Session_OnHoldEnabledChanged(Session sender, bool holdEnabled)
        {
           UpdateViewBySessionStatus();
        }

        private void WPF_Session_OnChannelStatusChanged(Session sender, ReceptionStatus receptionStatus)
        {
            _logger.debug("WPF_Session_OnChannelStatusChanged: IsFullScreen={0}, IsVideoCall={1}", IsFullScreen, IsVideoCall);
            if (IsFullScreen && !IsVideoCall)
            {
                FullScreen.Execute(false);
            }
        }

        private void me_OnAudioOutputVolumeChanged(int volume)
        {
            // Comes from the media engine and goes through UpdateSpeakerVolume, so it updates the
            // slider without being sent back.
            UpdateSpeakerVolume(volume);
        }

        private void WPF_Session_OnParticipantListChange(Session session, ICallParticipant[] participant)
        {
            UpdateParticipantsList();
        }

        private void WPF_Session_OnAddParticipantFailed(Session sender, ISimpleContact participant, bool isMessageForMe, ControllerErrorCode err)
        {
            // The list refresh runs for every failure, but the error and leave-message events fire
            // only for failures reported as this user's own.
            UpdateParticipantsList();

            if (!isMessageForMe)
            {
                return;
            }

            OnHandleControllerError(err, new string[] { participant.DisplayName });
            if(EnableLeaveMessage)
            {
                OnLeaveMessage(participant.Url);
            }
        }

        private void WPF_Session_OnResumeParticipantFailed(Session sender, ICallParticipant p1, bool isMessageForMe)
        {
            if (isMessageForMe)
            {
                OnHandleControllerError(ControllerErrorCode.ResumeParticipantFailed);
            }
        }

        private void WPF_Session_OnHoldParticipantFailed(Session sender, ICallParticipant p1, bool isMessageForMe)
        {
            if (isMessageForMe)
            {
                OnHandleControllerError(ControllerErrorCode.HoldParticipantFailed);
            }
        }

        #region ActiveSession

        private void activeSession_OnModeChanged(Session sender, MediaMode mediaMode)
        {
            _logger.debug("activeSession_OnModeChanged MediaMode=={0}", mediaMode);

            // Reception status is renormalized for the new mode before IsVideoCall is re-raised.
            // The per-status refresh runs last because its video-dependent enabling reads
            // IsVideoCall.
            UpdateChannelStatus(sender);

            UpdateLayoutBySessionMode();
            UpdateVideooutHandle();

            UpdateViewBySessionStatus();
        }

        private void activeSession_OnHoldEnabledChanged(Session sender, bool holdEnabled)
        {
            _logger.debug("activeSession_OnHoldEnabledChanged holdEnabled=={0}", holdEnabled);

            UpdateViewBySessionStatus();
        }

        private void activeSession_OnChannelStatusChanged(Session sender, ReceptionStatus receptionStatus)
        {
            _logger.debug("activeSession_OnChannelStatusChanged ReceptionStatus=={0}", receptionStatus);

            // Also called directly from InitSession with the session's current status.
            UpdateChannelStatus(sender);

            UpdateVideooutHandle();
        }

        private void activeSession_OnAudioChannelStatusChanged(Session sender, AudioReceptionStatus audioReceptionStatus)
        {
            _logger.debug("activeSession_OnAudioChannelStatusChanged ReceptionStatus=={0}", audioReceptionStatus);

            UpdateLayoutBySessionMode();
        }

        private void activeSession_OnVideoChannelStatusChanged(Session sender, VideoReceptionStatus videoReceptionStatus)
        {
            _logger.debug("activeSession_OnVideoChannelStatusChanged ReceptionStatus=={0}", videoReceptionStatus);

            UpdateLayoutBySessionMode();
        }

        private void activeSession_OnVideoSendingPausedChanged(Session sender, bool isPaused)
        {
            _logger.debug("activeSession_OnVideoSendingPausedChanged isPaused=={0}", isPaused);
            // StartVideo is enabled only while paused, until the next per-status refresh
            // recomputes it.
            IsVideoPaused = isPaused;
            StartVideo.IsEnabled = isPaused;
        }

        protected virtual void activeSession_OnIncomingPresentationChangedChanged(Session session, bool isIncoming)
        {
            // Ignored in full screen. Otherwise UpdateView re-derives topmost, and a starting
            // incoming presentation also gets the per-status refresh.
            if (IsFullScreen)
            {
                return;
            }

            UpdateView();

            if (isIncoming)
            {
                UpdateViewBySessionStatus();
            }
        }

        private void activeSession_OnOutgoingPresentationChangedChanged(Session session, bool isOutgoing)
        {
            // Only the end of an outgoing presentation refreshes the view, restoring the topmost
            // state.
            if (IsFullScreen)
            {
                return;
            }

            if (!isOutgoing)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Present outgoing presentation window for Data Sharing.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="isInitialized"></param>
        /// <param name="title"></param>
        protected virtual void activeSession_OnStartSharing(Session session, bool isInitialized, string title)
        {
            if (IsFullScreen)
            {
                return;
            }

            UpdateView();
            // The captured window is restored if minimized, then brought to the foreground and the
            // top of the Z order.
            IntPtr handle = session.View.CapturedWindow;

            if (WinAPI.IsIconic(handle))
            {
                WinAPI.ShowWindow(handle, (int)WinAPI.SW.RESTORE);
            }
        
            WinAPI.SetForegroundWindow(handle);
            WinAPI.BringWindowToTop(handle);
        }
        #endregion

        private void UpdateParticipantsList()
        {
            // The only participant-driven state here is whether VideoLayout is enabled, which
            // requires a conference session.
            VideoLayout.IsEnabled = this.Session != null && this.Session.Conference.IsConference;
        }

        private void UpdateParticipantStates(Session sender, ICallParticipant confParticipant, SessionStatus status)
        {
        }

        private void UpdateParticipantMode(Session sender, ICallParticipant confParticipant, MediaMode mode, bool isMuted)
        {
        }

        #region Cleaning

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Locking or logging off Windows hangs up the call; every other switch reason is
            // ignored.
            switch (e.Reason)
            {
                case SessionSwitchReason.SessionLock:
                case SessionSwitchReason.SessionLogoff:
                    _logger.debug("System locked.");
                    HangupCall.Execute(null);
                    break;
            }
        }
        #endregion

        #endregion

        #endregion

    }
}
