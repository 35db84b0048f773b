/*
 * Extends the shared session view model with user-facing warnings. It turns certificate details
 * into a tooltip, sends reception, controller, conference and hang-up errors to WarningManager,
 * and relays warning, error and notification calls to registered IWarningView listeners.
 * Initialize subscribes to device and network changes from the feeling reporter service, and
 * Uninitialize clears the listeners and unsubscribes. Once the session is in call and the service
 * factory is ready, a one-time check reports any video or audio input device that is not
 * available. Per-session events are attached and detached in UpdateSessionEvents, and several
 * handlers stay silent in full screen.
 */
using System;
using System.Collections.Generic;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.View.ViewModel.Session;
using Shared.Events;
using GARTAREL.Controller.Manager;
using GARTAREL.Extension;

namespace GARTAREL.View.Session
{
    public class GARTARELSessionViewModel : SessionViewModel, IWarningView
    {
        private static Logger _logger = new Logger(typeof(GARTARELSessionViewModel));
        /// <summary>
        /// The isIncoming value from the previous presentation event, used to announce a
        /// termination only after an incoming presentation.
        /// </summary>
        private bool isIncomingOld;
        /// <summary>
        /// Set on the first device check and never cleared here, so the check runs at most once per
        /// instance.
        /// </summary>
        private bool isWarningsChecked;

        public String RemoteCertificateTooltip
        {
            get
            {
                // Falls back to an empty string when no value has been stored.
                return GetValue<String>("RemoteCertificateTooltip", string.Empty);
            }
            set
            {
                SetValue<String>("RemoteCertificateTooltip", value);
            }
        }

        protected override void UpdateCertificateInfo()
        {
            // Runs the base update before RemoteCertificate is read.
            base.UpdateCertificateInfo();

            try
            {
                if (RemoteCertificate != null)
                {
                    // Shows the certificate's name and expiry; any exception, including one from
                    // formatting, drops to the catch and shows the TLS failure text.
                    RemoteCertificateTooltip = String.Format(GARTAREL.Properties.Resources.Header_CertificateInfoFormat,
                        RemoteCertificate.SimpleName,
                        RemoteCertificate.ValidTo);
                }
                else
                {
                    // A missing certificate gets the same localized TLS authorization message as a
                    // failure.
                    RemoteCertificateTooltip = ControllerErrorCode.AuthorizationTLSFailed.getLocalizedMessage();
                }
            }
            catch
            {
                RemoteCertificateTooltip = ControllerErrorCode.AuthorizationTLSFailed.getLocalizedMessage();
            }
        }

        public void AddWarningViewListener(IWarningView warningView)
        {
            // Null is ignored, but duplicates are not, so a view added twice receives each message
            // twice.
            if (warningView != null)
                warningViewListeners.Add(warningView);
        }

        public void RemoveWarningViewListener(IWarningView warningView)
        {
            // List.Remove drops only the first matching entry.
            if (warningView != null)
                warningViewListeners.Remove(warningView);
        }

        protected override void OnUpdateReceptionStatus(ReceptionStatus status)
        {
            // Passing this as the IWarningView sends WarningManager's output back through
            // ShowWarning and the other methods to the listeners.
            WarningManager.ShowWarningInCall(status, this);
        }

        public override void OnHandleControllerError(ControllerErrorCode error, params string[] args)
        {
            WarningManager.ShowWarningInCall(error, this, args);
        }

        protected override void OnHandleConferenceError(ConferenceEngineError error)
        {
            WarningManager.ShowWarningInCall(error, this);
        }

        protected override void OnHandleHangupError(Shared.Model.Session session)
        {
            WarningManager.ShowWarningHangup(session, this);
        }

        #region IWarningView Members
        private List<IWarningView> warningViewListeners = new List<IWarningView>();
        public void ShowWarning(string title, string subject)
        {
            // A listener must not add or remove views during this call, because changing a List
            // while enumerating it throws.
            foreach (IWarningView warning in warningViewListeners)
            {
                warning.ShowWarning(title, subject);
            }
        }

        public void ShowError(string title, string subject)
        {
            foreach (IWarningView warning in warningViewListeners)
            {
                warning.ShowError(title, subject);
            }
        }

        public void ShowNotification(string title, string subject)
        {
            foreach (IWarningView warning in warningViewListeners)
            {
                warning.ShowNotification(title, subject);
            }
        }

        #endregion

        private void AddWarningEvents()
        {
            FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();

            // Each service event goes to a handler that decides whether a warning is due.
            feelingReporterService.OnVideoDevicesChanged.EventHandler += new CustomEventHandler<DeviceAvailability, DeviceAvailability>(OnVideoDevicesChanged);
            feelingReporterService.OnAudioInputDevicesChanged.EventHandler += new CustomEventHandler<DeviceAvailability, DeviceAvailability>(OnAudioDevicesChanged);
            feelingReporterService.OnNetworkStateChanged.EventHandler += new CustomEventHandler<NetworkingState, NetworkingState>(OnNetworkStateChanged);
        }

        private void RemoveWarningEvents()
        {
            FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();
            try
            {
                // Removal with new delegate instances works because delegates compare by target
                // and method. Any exception is swallowed so Uninitialize can finish.
                feelingReporterService.OnVideoDevicesChanged.EventHandler -= new CustomEventHandler<DeviceAvailability, DeviceAvailability>(OnVideoDevicesChanged);
                feelingReporterService.OnAudioInputDevicesChanged.EventHandler -= new CustomEventHandler<DeviceAvailability, DeviceAvailability>(OnAudioDevicesChanged);
                feelingReporterService.OnNetworkStateChanged.EventHandler -= new CustomEventHandler<NetworkingState, NetworkingState>(OnNetworkStateChanged);
            }
            catch
            {
            }
        }

        private void StartWarningsCheck()
        {
            if (isWarningsChecked)
                return;

            isWarningsChecked = true;

            FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();
            // Asks the service to recheck devices before their state is read below.
            feelingReporterService.CheckDeviceAvailabilityChanging();

            if (feelingReporterService.VideoDevice != DeviceAvailability.DeviceAvailable)
            {
                // Reports a change from DeviceAvailable to the current state, so the ordinary
                // change handler raises the warning; an available device produces nothing here.
                OnVideoDevicesChanged(DeviceAvailability.DeviceAvailable, feelingReporterService.VideoDevice);
            }

            if (feelingReporterService.AudioInputDevice != DeviceAvailability.DeviceAvailable)
            {
                OnAudioDevicesChanged(DeviceAvailability.DeviceAvailable, feelingReporterService.AudioInputDevice);
            }
        }

        private void OnVideoDevicesChanged(DeviceAvailability oldValue, DeviceAvailability newValue)
        {
            // Device changes outside a call are ignored.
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
            // In supported remote mode, network changes raise no warning.
            if (ServiceFactory.isSupportedRemoteMode())
                return;

            WarningManager.ShowNetworkWarning(newValue, this);
        }

        protected override void Initialize()
        {
            base.Initialize();
            AddWarningEvents();
        }

        protected override void Uninitialize()
        {
            base.Uninitialize();
            // Listeners are cleared after the base teardown and before the service events are
            // removed.
            warningViewListeners.Clear();
            RemoveWarningEvents();
        }

        protected override void UpdateViewBySessionStatus()
        {
            base.UpdateViewBySessionStatus();

            // Runs only while in call and while the service factory is initialized and not
            // shutting down; StartWarningsCheck itself allows a single run.
            if (IsSessionInCall && ServiceFactory.IsInitialized && !ServiceFactory.IsShuttingDown)
            {
                StartWarningsCheck();
            }
        }

        protected override void UpdateSessionEvents(Shared.Model.Session session, bool isSubscribe)
        {
            base.UpdateSessionEvents(session, isSubscribe);

            // The base class is updated before the null check, so null only skips the events added
            // here.
            if (session == null)
            {
                return;
            }

            if (isSubscribe)
            {
                // Each subscription here is matched by a removal in the else branch with an equal
                // delegate.
                session.OnHoldFailed.EventHandler += new CustomEventHandler<Shared.Model.Session>(WPF_Session_OnHoldFailed);
                session.OnStartSharingFailed.EventHandler += new CustomEventHandler<Shared.Model.Session, String>(activeSession_OnStartSharingFailed);
                session.OnPreferredModeRejected.EventHandler += new CustomEventHandler<Shared.Model.Session, MediaMode>(activeSession_OnPreferredModeRejected);
                session.OnVideoReceivingPausedChanged.EventHandler += new CustomEventHandler<Shared.Model.Session, bool>(activeSession_OnVideoReceivingPausedChanged);
            }
            else
            {
                session.OnHoldFailed.EventHandler -= new CustomEventHandler<Shared.Model.Session>(WPF_Session_OnHoldFailed);
                session.OnStartSharingFailed.EventHandler -= new CustomEventHandler<Shared.Model.Session, String>(activeSession_OnStartSharingFailed);
                session.OnPreferredModeRejected.EventHandler -= new CustomEventHandler<Shared.Model.Session, MediaMode>(activeSession_OnPreferredModeRejected);
                session.OnVideoReceivingPausedChanged.EventHandler -= new CustomEventHandler<Shared.Model.Session, bool>(activeSession_OnVideoReceivingPausedChanged);
            }
        }

        private void WPF_Session_OnHoldFailed(Shared.Model.Session session)
        {
            // The session argument is ignored; any non-null current session shows the warning.
            if (Session != null)
                ShowWarning(GARTAREL.Properties.Resources.WarningManager_Warning, GARTAREL.Properties.Resources.Warning_CallHoldFailed);
        }

        private void activeSession_OnVideoReceivingPausedChanged(Shared.Model.Session sender, Boolean isPaused)
        {
            _logger.debug("activeSession_OnVideoReceivingPausedChanged isPaused=={0}", isPaused);
            // Paused-video events arriving before the session is established are dropped.
            if (!IsSessionEstablished)
                return;

            // Only a pause in a non-conference session is announced, using RemoteUserName in the
            // message.
            if (isPaused && !Session.Conference.IsConference)
            {
                string message = string.Format(GARTAREL.Properties.Resources.MediaMode_RecivingVideoPaused, RemoteUserName);
                ShowNotification(GARTAREL.Properties.Resources.Warning_Title, message);
            }
        }

        private void activeSession_OnPreferredModeRejected(Shared.Model.Session session, MediaMode preferredMediaMode)
        {
            if (IsFullScreen)
                return;

            // Only a rejected AudioOnly preference warns; other rejected modes stay silent.
            if (preferredMediaMode == MediaMode.AudioOnly)
            {
                ShowWarning(GARTAREL.Properties.Resources.WarningManager_Warning, GARTAREL.Properties.Resources.Warning_VideoNotAccepted);
            }
        }

        private void activeSession_OnStartSharingFailed(Shared.Model.Session session, String title)
        {
            if (IsFullScreen)
                return;

            // Failures from any session other than the current one are ignored.
            if (Shared.Model.Session.IsEqual(Session, session))
            {
                String message = String.Format(GARTAREL.Properties.Resources.DataSharing_SharingInitializationFailed, title);
                ShowWarning(GARTAREL.Properties.Resources.Warning_Title, message);
                // Refreshes the view after the warning.
                UpdateView();
            }
        }

        protected override void activeSession_OnIncomingPresentationChangedChanged(Shared.Model.Session session, Boolean isIncoming)
        {
            // Returning here skips both the base handler and the isIncomingOld update, so the
            // stored value can be out of date after full screen.
            if (IsFullScreen)
                return;

            base.activeSession_OnIncomingPresentationChangedChanged(session, isIncoming);
            // Announces only the end of a presentation on the current session while it is not
            // idle, and only if the previous event reported one incoming: true then false
            // notifies, false then false does not.
            if (!isIncoming && Shared.Model.Session.IsEqual(Session, session) && session != null)
            {
                if (session.State.Status != SessionStatus.Idle)
                {
                    if (isIncomingOld)
                        ShowNotification(GARTAREL.Properties.Resources.Warning_Title, GARTAREL.Properties.Resources.DataSharing_Terminated);
                }
            }

            // Recorded on every event that passes the full-screen check, including events from
            // other sessions.
            isIncomingOld = isIncoming;
        }

        protected override void activeSession_OnStartSharing(Shared.Model.Session session, Boolean isInitialized, String title)
        {
            if (IsFullScreen)
                return;

            if (Shared.Model.Session.IsEqual(Session, session))
            {
                // isInitialized selects between the now-sharing and the initializing message, each
                // formatted with the title.
                String message = String.Format(isInitialized ? GARTAREL.Properties.Resources.DataSharing_NowSharing : GARTAREL.Properties.Resources.DataSharing_SharingInitialization, title);
                ShowNotification(GARTAREL.Properties.Resources.Warning_Title, message);
            }

            // The base handler runs after the notification; in full screen neither runs.
            base.activeSession_OnStartSharing(session, isInitialized, title);
        }

    }
}
