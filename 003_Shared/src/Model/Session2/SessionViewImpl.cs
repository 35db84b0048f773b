/*
 * Exposes the view-side state of a call session: network and history snapshots, audio and video
 * reception status, video window handles, call duration, camera control and outgoing and incoming
 * screen sharing. Initialize subscribes to the call's info, state and presentation events and
 * starts a one-second timer. Shutdown undoes these, releases camera control and ends any
 * PowerPoint tracking, so the two calls must be paired. Info updates and state changes recompute
 * reception status and can close a session that stays with neither audio nor video. Sharing goes
 * from StartDataSharing to the media engine, and the engine's presentation callbacks drive
 * IsOutgoingPresentation and the sharing events.
 */
using System;
using MediaEngineLib;
using Shared.Model.Common;
using System.Timers;
using Shared.Events;
using Shared.Extension;
using System.Windows.Interop;
using Shared.Utils;
using Shared.Model.Session2;


namespace Shared.Model.Session2
{
    public class SessionViewImpl : ISessionView
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(SessionViewImpl));
        private Session context;
        /// <summary>
        /// Created on first use by CameraControl and released in Shutdown.
        /// </summary>
        private SessionFECCImpl FeccManager;

        public SessionViewImpl(Session context)
        {
            this.context = context;
        }

        public void Initialize()
        {
            Call call = context.CallSession;
            if (call != null)
            {
                // No call means no subscriptions. Shutdown reads context.CallSession again, so it
                // detaches from whatever call the session holds at that time.
                call.OnUpdatedInfo += callSession_OnUpdatedInfo;
                call.OnCallState += callSession_OnCallStateChanged;
                call.OnOutgoingPresentationState += CallSession_OnOutgoingPresentationState;
                call.OnIncomingPresentationState += CallSession_OnIncomingPresentationState;
            }
            // Listens to its own session's outgoing-presentation event, so a restart queued by
            // StartDataSharing can begin once the old presentation reports inactive.
            context.OnOutgoingPresentationChanged.EventHandler += StartPresentationAsync;

            // Ticks every 1000 ms. A tick adds a second only while the session is established, so
            // CallDuration counts established seconds, not time since Initialize.
            callTimeTimer.Interval = 1000;
            callTimeTimer.Elapsed += realTimer_Elapsed;
            callTimeTimer.Start();
        }

        public void Shutdown()
        {
            // The timer is stopped first, so duration updates end before the call handlers are
            // detached.
            callTimeTimer.Stop();
            callTimeTimer.Elapsed -= realTimer_Elapsed;

            context.OnOutgoingPresentationChanged.EventHandler -= StartPresentationAsync;
            Call call = context.CallSession;
            if (call != null)
            {
                try
                {
                    call.OnUpdatedInfo -= callSession_OnUpdatedInfo;
                    call.OnCallState -= callSession_OnCallStateChanged;
                    call.OnOutgoingPresentationState -= CallSession_OnOutgoingPresentationState;
                    call.OnIncomingPresentationState -= CallSession_OnIncomingPresentationState;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            }

            // Releasing unsubscribes camera control from the call; a later read of CameraControl
            // builds a fresh one.
            if (FeccManager != null)
            {
                FeccManager.Release();
                FeccManager = null;
            }
            TerminatePowerPointService();
        }

        public NetworkInfo NetworkHealth
        {
            get
            {
                try
                {
                    if (context.CallSession != null)
                    {
                        // A snapshot is built only in these four call states and only when at
                        // least one RTP entry exists. Any other state, and any exception, yields
                        // null.
                        switch (context.CallSession.State)
                        {
                            case DVCallState.DVCS_ESTABLISHED:
                            case DVCallState.DVCS_FINISHED:
                            case DVCallState.DVCS_RECV_ACCEPTING:
                            case DVCallState.DVCS_RECV_RINGING:
                                if (context.CallSession.CallInfo != null && context.CallSession.CallInfo.RTPInfo.Count > 0)
                                {
                                    return new NetworkInfo(context.CallSession, context.CallSession.CallInfo);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return null;
            }
        }


        public HistoryItem HistoryRecord
        {
            get
            {
                // Builds a new history entry from the current call info on every read. Returns
                // null when there is no call or no info, or when the read throws.
                try
                {
                    var Call = context.CallSession;
                    if (Call != null)
                    {
                        var CallInfo = Call.CallInfo;
                        if (CallInfo != null)
                        {
                            return new HistoryItem(CallInfo);
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return null;
            }
        }



        /// <summary>
        /// Cached status. Unknown means not yet known, so the getter asks the media engine again.
        /// </summary>
        VideoReceptionStatus videoChannelStatus = VideoReceptionStatus.Unknown;
        public VideoReceptionStatus VideoChannelStatus
        {
            get
            {
                // The query also returns Unknown on any failure, so the getter keeps retrying on
                // each read until a real status arrives. Filling the cache here fires no change
                // event; only the setter does.
                if (videoChannelStatus == VideoReceptionStatus.Unknown)
                {
                    videoChannelStatus = getVideoChannelStatus();
                }

                logger.debug(" \n GET VCS= {0}   {1} \n", videoChannelStatus, DateTime.Now);
                return videoChannelStatus;
            }
            set
            {
                logger.debug(" \n try SET VCS= {0}   {1} \n", value, DateTime.Now);
                // Setting the same value is ignored, so the change event fires only on a real
                // transition.
                if (videoChannelStatus == value)
                    return;
                videoChannelStatus = value;
                OnVideoChannelStatusChanged.fire(context, videoChannelStatus);
            }
        }

        /// <summary>
        /// Walks from the call to its call info and then its media info, and converts the engine's
        /// status with an extension method. Any missing link or exception gives Unknown.
        /// </summary>
        VideoReceptionStatus getVideoChannelStatus()
        {
            try
            {
                var call = context.CallSession;
                if (call != null)
                {
                    var info = call.CallInfo;
                    if (info != null)
                    {
                        CallMediaInfo mediaInfo = info.MediaInfo;
                        if (mediaInfo != null)
                        {
                            logger.debug("getVideoChannelStatus(). mediaInfo.VideoReceptionStatus = {0}", mediaInfo.VideoReceptionStatus);
                            return mediaInfo.VideoReceptionStatus.toVideoReceptionStatus();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.debug("getVideoChannelStatus, {0}", e);
            }
            return VideoReceptionStatus.Unknown;
        }



        AudioReceptionStatus audioChannelStatus = AudioReceptionStatus.Unknown;
        public AudioReceptionStatus AudioChannelStatus
        {
            get
            {
                // This is the same lazy retry as the video status: an Unknown cache re-queries the
                // engine, and filling it raises no event.
                if (audioChannelStatus == AudioReceptionStatus.Unknown)
                {
                    audioChannelStatus = getAudioChannelStatus();

                }
                return audioChannelStatus;
            }
            set
            {
                if (audioChannelStatus == value)
                    return;
                audioChannelStatus = value;
                OnAudioChannelStatusChanged.fire(context, audioChannelStatus);
            }
        }
        AudioReceptionStatus getAudioChannelStatus()
        {
            try
            {
                var call = context.CallSession;
                if (call != null)
                {
                    var info = call.CallInfo;
                    if (info != null)
                    {
                        CallMediaInfo mediaInfo = info.MediaInfo;
                        if (mediaInfo != null)
                        {
                            return mediaInfo.AudioReceptionStatus.toAudioReceptionStatus();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.debug("getAudioChannelStatus, {0}", e);
            }
            return AudioReceptionStatus.Unknown;
        }




        /// <summary>
        /// Combined status that GetChannelStatus derives from the audio and video fields; in this
        /// class only SetReceptionStatus updates it.
        /// </summary>
        ReceptionStatus channelStatus = ReceptionStatus.Unknown;
        public ReceptionStatus ChannelStatus
        {
            get
            {
                return channelStatus;
            }
            set
            {
                if (channelStatus == value)
                    return;
                channelStatus = value;
                OnChannelStatusChanged.fire(context, channelStatus);
            }
        }
        /// <summary>
        /// Video is set before audio, so listeners of the video change event still see the old
        /// audio value. The combined status is computed last, from both updated fields.
        /// </summary>
        public void SetReceptionStatus(AudioReceptionStatus audio, VideoReceptionStatus video)
        {
            VideoChannelStatus = video;
            AudioChannelStatus = audio;
            if (audio == AudioReceptionStatus.NoAudioSession)
            {
                logger.debug("AudioReceptionStatus = NoAudioSession");
            }
            ChannelStatus = GetChannelStatus();
        }
        /// <summary>
        /// Reads the fields directly rather than the lazy properties, so it never triggers an
        /// engine query. Paired cases are checked first; after that any video problem wins over
        /// audio. Example: audio HighPacketLoss with video IntraFrameMissing gives
        /// VideoIntraFrameMissing, while audio HighPacketLoss with video Success gives
        /// AudioHighPacketLoss.
        /// </summary>
        public ReceptionStatus GetChannelStatus()
        {
            if (audioChannelStatus == AudioReceptionStatus.Success && videoChannelStatus == VideoReceptionStatus.Success)
                return ReceptionStatus.Success;
            if (audioChannelStatus == AudioReceptionStatus.AudioCodecMismatch && videoChannelStatus == VideoReceptionStatus.Success)
                return ReceptionStatus.VideoGoodReceptionAudioCodecMismatch;
            if (audioChannelStatus == AudioReceptionStatus.Success && videoChannelStatus == VideoReceptionStatus.VideoCodecMismatch)
                return ReceptionStatus.AudioGoodReceptionVideoCodecMismatch;

            // Both sessions missing is checked before the single-side cases; otherwise
            // NoVideoSession alone would map this case to AudioOnlySession.
            if (audioChannelStatus == AudioReceptionStatus.NoAudioSession && videoChannelStatus == VideoReceptionStatus.NoVideoSession)
                return ReceptionStatus.NoVideoOrAudioSession;

            switch (videoChannelStatus)
            {
                case VideoReceptionStatus.NoVideoSession:
                    return ReceptionStatus.AudioOnlySession;
                case VideoReceptionStatus.VideoCodecMismatch:
                    return ReceptionStatus.VideoCodecMismatch;
                case VideoReceptionStatus.IncomingPacketsBlocked:
                    return ReceptionStatus.VideoIncomingPacketsBlocked;
                case VideoReceptionStatus.HighPacketLoss:
                    return ReceptionStatus.VideoHighPacketLoss;
                case VideoReceptionStatus.IntraFrameMissing:
                    return ReceptionStatus.VideoIntraFrameMissing;
                case VideoReceptionStatus.Success:
                case VideoReceptionStatus.Unknown:
                default:
                    // Video is Success or Unknown here, so audio decides. For example, audio
                    // NoAudioSession with video Success gives VideoOnlySession.
                    switch (audioChannelStatus)
                    {
                        case AudioReceptionStatus.NoAudioSession:
                            return ReceptionStatus.VideoOnlySession;
                        case AudioReceptionStatus.AudioCodecMismatch:
                            return ReceptionStatus.AudioCodecMismatch;
                        case AudioReceptionStatus.IncomingPacketsBlocked:
                            return ReceptionStatus.AudioIncomingPacketsBlocked;
                        case AudioReceptionStatus.HighPacketLoss:
                            return ReceptionStatus.AudioHighPacketLoss;
                        case AudioReceptionStatus.Success:
                        case AudioReceptionStatus.Unknown:
                        default:
                            return ReceptionStatus.Unknown;
                    }
            }
        }


        public Certificate RemoteCertificate
        {
            // Wraps the call's remote certificate in a new Certificate on each read. Returns null
            // when there is no call or no certificate, or when the read throws.
            get
            {
                try
                {
                    if (context.CallSession != null && context.CallSession.RemoteCertificate != null)
                    {
                        return new Certificate(context.CallSession.RemoteCertificate);
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return null;
            }
        }


        IntPtr hwndVideoWindow;
        public IntPtr VideoWindow
        {
            get
            {
                return hwndVideoWindow;
            }
            set
            {
                logger.debug("VideoWindow prevHandle = {0}, newHandle = {1}", this.hwndVideoWindow, value);
                // Only a changed handle is forwarded to the call, as a 32-bit value. If forwarding
                // fails, for example with no call, the error is logged and the new handle stays
                // stored.
                if (this.hwndVideoWindow == IntPtr.Zero && value == IntPtr.Zero)
                    return;
                if (this.hwndVideoWindow == value)
                    return;
                this.hwndVideoWindow = value;
                try
                {
                    context.CallSession.VideoWindowHandle = hwndVideoWindow.ToInt32();
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            }
        }


        int callTimeSeconds = 0;
        public TimeSpan CallDuration
        {
            get
            {
                return TimeSpan.FromSeconds(callTimeSeconds);
            }
        }
        public string SessionTitle
        {
            get
            {
                return context.State.Contact.DisplayName;
            }
        }
        public ISessionFECC CameraControl
        {
            get
            {
                if (FeccManager == null)
                {
                    FeccManager = new SessionFECCImpl(context);
                }

                return FeccManager;
            }
        }



        Timer callTimeTimer = new Timer();


        IntPtr hwndDualVideoWindow;
        public IntPtr DualVideoWindow
        {
            get
            {
                return hwndDualVideoWindow;
            }
            set
            {
                logger.debug("DualVideoWindow prevHandle = {0}, newHandle = {1}", this.hwndDualVideoWindow, value);
                // Same rule as VideoWindow, but the handle goes to the incoming presentation's
                // video window.
                if (this.hwndDualVideoWindow == value)
                    return;
                this.hwndDualVideoWindow = value;
                try
                {
                    context.CallSession.IncomingPresentation.VideoWindowHandle = hwndDualVideoWindow.ToInt32();
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            }
        }


        /// <summary>
        /// Reports what is being shared: a monitor number for monitor capture, a window handle for
        /// window or area capture, and zero when nothing is shared. OnPowerPointSharingUpdate
        /// compares this value with a window handle.
        /// </summary>
        public IntPtr CapturedWindow
        {
            get
            {
                // The flag is kept by the presentation state callback, so the presentation object
                // is not read while nothing is being shared.
                if (IsOutgoingPresentation == false)
                    return IntPtr.Zero;
                var presentation = context.CallSession.OutgoingPresentation;
                logger.debug("CapturedWindow {0}", presentation.PresentationType);
                switch (presentation.PresentationType)
                {
                    case DVPresentationType.DVPT_MONITOR_CAPTURE:
                        return (IntPtr)presentation.MonitorNumber;
                    case DVPresentationType.DVPT_WINDOW_CAPTURE:
                    case DVPresentationType.DVPT_AREA_CAPTURE:
                        return (IntPtr)presentation.WindowHandle;
                    default:
                        return IntPtr.Zero;
                }
            }
            set
            {
            }
        }


        bool isOutgoingPresentation;
        public bool IsOutgoingPresentation
        {
            get
            {
                return isOutgoingPresentation;
            }
            set
            {
                // Only a real change fires OnOutgoingPresentationChanged, which is also the event
                // StartPresentationAsync listens to.
                if (value == isOutgoingPresentation)
                    return;
                isOutgoingPresentation = value;
                OnOutgoingPresentationChanged.fire(context, isOutgoingPresentation);
            }
        }



        bool isIncomingPresentation;
        public bool IsIncomingPresentation
        {
            get
            {
                return isIncomingPresentation;
            }
            set
            {
                if (value == isIncomingPresentation)
                    return;
                isIncomingPresentation = value;
                OnIncomingPresentationChanged.fire(context, isIncomingPresentation);
            }
        }



        /// <summary>
        /// Title from the last StartDataSharing(hwnd, title) call. It goes out with every start and
        /// failure event, including events that engine callbacks raise later.
        /// </summary>
        private string sharingWindowTitle;
        private void StartDataSharingUnchecked(IntPtr hwnd)
        {
            try
            {
                int winHandle = hwnd.ToInt32();
                // Values below 100 are treated as monitor numbers and larger ones as window
                // handles, matching how CapturedWindow reports monitors. Example: 1 shares monitor
                // 1, while a handle of 133708 shares that window.
                if (winHandle < 100)
                {
                    context.CallSession.OutgoingPresentation.StartMonitorPresentation(winHandle);
                }
                else
                {
                    context.CallSession.OutgoingPresentation.StartWindowPresentation(winHandle);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through OnStartSharingFailed rather than thrown; on the
                // deferred restart path there is no caller to receive an exception.
                logger.error(ex);
                OnStartSharingFailed.fire(context, sharingWindowTitle);
            }
        }
        /// <summary>
        /// Moves a presentation that is already running to another monitor or window, using the
        /// same below-100 rule. On success OnStartSharing fires with true directly, not through the
        /// state callback.
        /// </summary>
        private void ContinueDataSharing(IntPtr hwnd)
        {
            try
            {
                int winHandle = hwnd.ToInt32();
                if (winHandle < 100)
                {
                    context.CallSession.OutgoingPresentation.ContinueMonitorPresentation(winHandle);
                }
                else
                {
                    context.CallSession.OutgoingPresentation.ContinueWindowPresentation(winHandle);
                }
                OnStartSharing.fire(context, true, sharingWindowTitle);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                OnStartSharingFailed.fire(context, sharingWindowTitle);
            }
        }

        /// <summary>
        /// Window queued by a forced restart; it is non-zero only between StopPresentation and the
        /// inactive notification that consumes it.
        /// </summary>
        IntPtr StartPresentationAsync_hwnd = IntPtr.Zero;
        void StartPresentationAsync(Session session, bool isOutgoing)
        {
            // Acts only when sharing has just turned off and a restart is pending. The field is
            // cleared before starting, so a later inactive event cannot start the same window
            // twice.
            if (StartPresentationAsync_hwnd != IntPtr.Zero && isOutgoing == false)
            {
                IntPtr hwnd = StartPresentationAsync_hwnd;
                StartPresentationAsync_hwnd = IntPtr.Zero;
                StartDataSharingUnchecked(hwnd);
            }
        }
        /// <summary>
        /// There are three paths. An inactive presentation starts fresh. Any other presentation is
        /// either stopped and restarted through StartPresentationAsync when forceRestart is set, or
        /// switched in place by ContinueDataSharing. An exception here is logged and rethrown as
        /// ControllerException, while failures inside the helpers surface only as
        /// OnStartSharingFailed.
        /// </summary>
        public void StartDataSharing(IntPtr hwnd, bool forceRestart)
        {
            logger.debug("StartDataSharing {0}", hwnd);
            try
            {
                // PowerPoint windows get a tracking service whose updates move the share to the
                // window it reports; any earlier service is replaced.
                if (PowerPointSharingService.IsPowerPointWindow(hwnd))
                {
                    InitiatePowerPointService(hwnd);
                }

                var presentation = context.CallSession.OutgoingPresentation;
                if (presentation.PresentationState == DVPresentationState.DVPS_INACTIVE)
                {
                    StartDataSharingUnchecked(hwnd);
                }
                else
                {
                    if (forceRestart)
                    {
                        StartPresentationAsync_hwnd = hwnd;
                        presentation.StopPresentation();
                    }
                    else
                    {
                        ContinueDataSharing(hwnd);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.StartDataSharingFailed);
            }
        }
        public void StartDataSharing(IntPtr hwnd, string title)
        {
            // The title is stored first, so events raised during and after the start carry it.
            // This overload never forces a restart.
            sharingWindowTitle = title;
            StartDataSharing(hwnd, false);
        }
        public void StopDataSharing()
        {
            try
            {
                // Stops only once the callback has marked sharing active, so a share still in its
                // starting state is not stopped here. The flag itself is cleared later by the
                // inactive notification.
                if (this.IsOutgoingPresentation)
                {
                    context.CallSession.OutgoingPresentation.StopPresentation();
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.StopDataSharingFailed);
            }
        }
        public bool IsWindowSharable(IntPtr hwnd)
        {

            try
            {

                var presentation = context.CallSession.OutgoingPresentation;
                // Asks the engine whether the handle, as a 32-bit value, can be shared. Any error,
                // including a missing call, counts as not sharable.
                return presentation.CanBeShared(hwnd.ToInt32());

            }
            catch (Exception ex)
            {
                logger.error(ex);
                return false;
            }

        }

        PowerPointSharingService powerPointService;
        private void InitiatePowerPointService(IntPtr hwnd)
        {
            // Any existing service is shut down first, so at most one window is tracked and only
            // one handler is attached.
            if (powerPointService != null)
            {
                TerminatePowerPointService();
            }

            powerPointService = new PowerPointSharingService();
            powerPointService.Init(hwnd);
            powerPointService.OnPresentationUpdate.EventHandler += OnPowerPointSharingUpdate;
        }
        private void TerminatePowerPointService()
        {
            if (powerPointService != null)
            {
                // The handler is detached before shutdown so no update reaches a dropped service.
                // When no service exists the method does nothing.
                powerPointService.OnPresentationUpdate.EventHandler -= OnPowerPointSharingUpdate;
                powerPointService.Shutdown();
                powerPointService = null;
            }
        }
        private void OnPowerPointSharingUpdate(PowerPointSharingService sender, IntPtr hwnd)
        {
            // Re-targets only when the reported window differs from what is being shared, so
            // repeated updates for the same window make no engine call.
            if (CapturedWindow != hwnd)
            {
                ContinueDataSharing(hwnd);
            }
        }


        private void CallSession_OnOutgoingPresentationState(Call pCall, DVPresentationState presentationState, DVPresentationReasonCode reasonCode)
        {
            // The event arguments are replaced by the presentation's current values, so the
            // handler acts on what the presentation reports now.
            presentationState = context.CallSession.OutgoingPresentation.PresentationState;
            reasonCode = context.CallSession.OutgoingPresentation.reasonCode;
            // A presentation of unknown type is handled as inactive, whatever state it reports.
            if (context.CallSession.OutgoingPresentation.PresentationType == DVPresentationType.DVPT_UNKNOWN)
            {
                presentationState = DVPresentationState.DVPS_INACTIVE;
            }
            bool isSucceed = (reasonCode == DVPresentationReasonCode.DVPR_Success);
            // Any non-success reason raises OnStartSharingFailed in every state, before the state
            // switch runs.
            if (!isSucceed)
            {
                OnStartSharingFailed.fire(context, sharingWindowTitle);
            }
            logger.debug("OutgoingPresentation.State == {0}, reason = {1}, type = {2}, IsOutgoingPresentation = {3}", presentationState, context.CallSession.OutgoingPresentation.reasonCode, context.CallSession.OutgoingPresentation.PresentationType, IsOutgoingPresentation);
            switch (presentationState)
            {
                // The first signal of a new share raises OnStartSharing with false; the flag stays
                // false until the active state arrives.
                case DVPresentationState.DVPS_STARTING:
                    if (IsOutgoingPresentation == false)
                    {
                        if (isSucceed)
                        {
                            OnStartSharing.fire(context, false, sharingWindowTitle);
                        }
                    }
                    break;

                case DVPresentationState.DVPS_ACTIVE:
                    // OnStartSharing with true fires only on the transition into active; later
                    // active reports just keep the flag set.
                    if (IsOutgoingPresentation == false)
                    {
                        if (isSucceed)
                        {
                            OnStartSharing.fire(context, true, sharingWindowTitle);
                        }
                    }
                    IsOutgoingPresentation = true;
                    break;

                case DVPresentationState.DVPS_INACTIVE:
                default:
                    // Clearing the flag fires OnOutgoingPresentationChanged with false, which lets
                    // a queued forced restart begin. PowerPoint tracking ends only on a successful
                    // stop, so after a failure the service is kept.
                    IsOutgoingPresentation = false;
                    if (reasonCode == DVPresentationReasonCode.DVPR_Success)
                    {
                        TerminatePowerPointService();
                    }
                    break;
            }
        }
        private void CallSession_OnIncomingPresentationState(Call pCall, DVPresentationState presentationState, DVPresentationReasonCode reasonCode)
        {
            logger.debug("IncomingPresentation.State == {0}", presentationState);
            // Only the active state counts as an incoming presentation; starting, inactive and any
            // other state clear it.
            switch (presentationState)
            {

                case DVPresentationState.DVPS_INACTIVE:
                    IsIncomingPresentation = false;
                    break;
                case DVPresentationState.DVPS_ACTIVE:
                    IsIncomingPresentation = true;
                    break;
                case DVPresentationState.DVPS_STARTING:
                    IsIncomingPresentation = false;
                    break;
                default:
                    IsIncomingPresentation = false;
                    break;
            }
        }




        /// <summary>
        /// This and the event properties below return the session's own events, so subscribers here
        /// and on the session share one handler list.
        /// </summary>
        public CustomEvent<Session> OnDurationChanged
        {
            get
            {
                return context.OnDurationChanged;
            }
        }
        public CustomEvent<Session> OnUpdatedInfo
        {
            get
            {
                return context.OnUpdatedInfo;
            }
        }

        public CustomEvent<Session, VideoReceptionStatus> OnVideoChannelStatusChanged
        {
            get
            {
                return context.OnVideoChannelStatusChanged;
            }
        }

        public CustomEvent<Session, AudioReceptionStatus> OnAudioChannelStatusChanged
        {
            get
            {
                return context.OnAudioChannelStatusChanged;
            }
        }

        public CustomEvent<Session, ReceptionStatus> OnChannelStatusChanged
        {
            get
            {
                return context.OnChannelStatusChanged;
            }
        }

        public CustomEvent<Session, bool> OnOutgoingPresentationChanged
        {
            get
            {
                return context.OnOutgoingPresentationChanged;
            }
        }

        public CustomEvent<Session, bool> OnIncomingPresentationChanged
        {
            get
            {
                return context.OnIncomingPresentationChanged;
            }
        }

        public CustomEvent<Session, bool, string> OnStartSharing
        {
            get
            {
                return context.OnStartSharing;
            }
        }

        public CustomEvent<Session, string> OnStartSharingFailed
        {
            get
            {
                return context.OnStartSharingFailed;
            }
        }



        /// <summary>
        /// Runs only when the session is established and its state is really established, then
        /// refreshes both reception statuses. A session with neither audio nor video after more
        /// than 5 counted seconds is closed. Example: with NoVideoOrAudioSession, callTimeSeconds 6
        /// closes the session and 5 does not.
        /// </summary>
        private void UpdateInnerState()
        {
            if (IsSessionEstablished && context.State.IsRealEstablished)
            {
                SetReceptionStatus(getAudioChannelStatus(), getVideoChannelStatus());
                if (ChannelStatus == ReceptionStatus.NoVideoOrAudioSession && callTimeSeconds > 5)
                {
                    logger.debug("Could not complete call. No video or audio.");
                    context.LifeCycle.Close();
                }
            }
        }

        private void callSession_OnUpdatedInfo(Call pCall)
        {
            // Listeners are notified before the reception status is refreshed, so they may still
            // see the previous status.
            OnUpdatedInfo.fire(context);
            UpdateInnerState();
        }

        private void callSession_OnCallStateChanged(Call pCall, DVCallState nState, DVCallMode nMode, DVCallMode nNextMode, DVCallReasonCode reasonCode, int sipResultCode)
        {
            // In the supported remote mode, call state changes leave reception status alone; info
            // updates still refresh it.
            if (ServiceFactory.isSupportedRemoteMode())
            {
                return;
            }
            UpdateInnerState();
        }
        bool IsSessionEstablished
        {
            get
            {
                return context.isSessionEstablished();
            }
        }
        /// <summary>
        /// No synchronizing object is set on the timer, so this handler and the OnDurationChanged
        /// listeners run on a thread-pool thread.
        /// </summary>
        private void realTimer_Elapsed(object sender, System.EventArgs e)
        {
            if (IsSessionEstablished)
            {
                callTimeSeconds++;
                OnDurationChanged.fire(context);
            }
        }
    }
}
