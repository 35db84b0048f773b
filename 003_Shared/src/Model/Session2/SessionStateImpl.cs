/*
 * Tracks and drives the call state and media state of one Session on top of the engine Call
 * object. Initialize must run first: it subscribes to the call's state and info callbacks and to
 * the session's really-established event, and Shutdown removes those handlers. Engine callbacks
 * turn call state into Status, hold availability and the real-established flag. The
 * preferred-mode, hold and video-pausing members write the call's allowed audio and video flags
 * and can start a background reinvite. The events it fires belong to the Session, so this class
 * keeps values and caches but no subscriber lists.
 */
using System;
using System.Linq;
using System.Threading;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model.Common;
using MediaEngineLib;

namespace Shared.Model.Session2 {
    public class SessionStateImpl : ISessionState {
        static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(SessionStateImpl));

        /// <summary>
        /// Owning session. Most members read context.CallSession directly rather than the
        /// callSession field below, so they still reach the call after Shutdown clears that field.
        /// </summary>
        private Session context;

        /// <summary>
        /// Call captured in Initialize, kept so Shutdown can detach exactly the handlers attached
        /// there.
        /// </summary>
        private Call callSession;

        private bool isHoldEnabled;

        /// <summary>
        /// Last status accepted by the setter or SetStatus. Change detection compares against this,
        /// not against the engine-derived statusCache.
        /// </summary>
        private SessionStatus status;
        /// <summary>
        /// Last value given to the Mode setter, used only for change detection and separate from
        /// modeCache, which the getter returns.
        /// </summary>
        private MediaMode mode;

        /// <summary>
        /// Mode the user asked for. Unknown means no preference, and
        /// PreferredMode_OnSessionReallyEstablished skips re-offering in that case.
        /// </summary>
        private MediaMode _PreferredMode = MediaMode.Unknown;

        /// <summary>
        /// Armed whenever a new mode is offered, then checked and cleared once by
        /// checkPreferredModeResult on the next really-established transition.
        /// </summary>
        private bool isVerifyNextEstablishedCallMode = false;

        /// <summary>
        /// Last reported video-receiving pause state, null until the first InCall update so that
        /// the first evaluation always fires the event.
        /// </summary>
        private bool? _IsVideoReceivingPausedCache;
        private bool isCallAutoEscalationEnabled = true;
        private bool isCallRealEstablished = false;

        public SessionStateImpl(Session thisSession) {
            this.context = thisSession;
        }

        /// <summary>
        /// If the session has no CallSession yet, the call callbacks are not attached and Shutdown
        /// later skips detaching them. The really-established handler is attached in either case.
        /// </summary>
        public void Initialize() {
            this.callSession = this.context.CallSession;
            if (this.callSession != null) {
                this.callSession.OnCallState += callSession_OnCallState;
                this.callSession.OnUpdatedInfo += callSession_OnUpdatedInfo;
            }
            this.context.OnReallyEstablishedChanged.EventHandler += PreferredMode_OnSessionReallyEstablished;
        }

        public void Shutdown() {
            this.context.OnReallyEstablishedChanged.EventHandler -= PreferredMode_OnSessionReallyEstablished;
            if (this.callSession != null) {
                try {
                    this.callSession.OnCallState -= callSession_OnCallState;
                    this.callSession.OnUpdatedInfo -= callSession_OnUpdatedInfo;
                } catch (Exception ex) {
                    logger.error(ex);
                }
                this.callSession = null;
            }
        }

        /// <summary>
        /// The event fires only on an actual change, so repeated engine callbacks with the same
        /// hold availability stay silent.
        /// </summary>
        public bool IsHoldEnabled {
            get { return this.isHoldEnabled; }
            set {
                if (this.isHoldEnabled == value) {
                    return;
                }
                this.isHoldEnabled = value;
                this.OnHoldEnabledChanged.fire(this.context, value);
            }
        }

        public ISimpleContact Contact {
            get {
                return this.context.CallSession.getContactItem();
            }
        }

        private SessionStatus? statusCache = default(SessionStatus?);
        /// <summary>
        /// The getter asks the engine once and caches the answer. The setter first lets LifeCycle
        /// veto the transition, and a refused status is dropped without any event.
        /// </summary>
        public SessionStatus Status {
            get {
                if (!statusCache.HasValue) {
                    statusCache = this.context.CallSession.getSessionStatus();
                }
                return statusCache.Value;
            }
            set {
                logger.debug("SessionStateImpl::set_Status, value=={0} ", value);
                bool checkResult = this.context.LifeCycle.CheckNewSessionStatus(value);

                if (!checkResult) {
                    return;
                }

                if (this.status == value) {
                    return;
                }
                // The cache is cleared rather than set, so the next read asks the engine again
                // instead of returning the value just assigned.
                statusCache = default(SessionStatus?);
                this.status = value;
                this.OnStatusChanged.fire(this.context, this.status);
                ServiceFactory.getEngineService().OnSessionStatusChanged.fire(this.context, status);
            }
        }

        /// <summary>
        /// Differs from the Status setter in two ways: skeepChecking true bypasses the lifecycle
        /// check, and the cache is set to newStatus, so reads return it until a later setter call
        /// clears the cache.
        /// </summary>
        public void SetStatus(SessionStatus newStatus, bool skeepChecking) {
            logger.debug("SessionStateImpl::SetStatus, value=={0} ", newStatus);
            if (!skeepChecking) {
                bool checkResult = this.context.LifeCycle.CheckNewSessionStatus(newStatus);
                if (!checkResult) {
                    return;
                }
            }
            if (this.status == newStatus) {
                return;
            }
            statusCache = newStatus;
            this.status = newStatus;
            this.OnStatusChanged.fire(this.context, this.status);
            ServiceFactory.getEngineService().OnSessionStatusChanged.fire(this.context, this.status);
        }

        private MediaMode? modeCache = default(MediaMode?);
        /// <summary>
        /// An Unknown answer from the session is returned but not cached, so each read asks again
        /// until a known mode appears. A known mode stays cached until callSession_OnUpdatedInfo
        /// clears modeCache. The setter never touches that cache.
        /// </summary>
        public MediaMode Mode {
            get {
                if (!modeCache.HasValue) {
                    MediaMode mode = this.context.getMediaMode();
                    if (mode == MediaMode.Unknown) {
                        return mode;
                    }
                    modeCache = mode;
                }
                return modeCache.Value;
            }
            set {
                if (this.mode != value) {
                    this.mode = value;
                    this.OnModeChanged.fire(this.context, this.mode);
                }
            }
        }

        /// <summary>
        /// Setter order: store the mode and arm verification. For AudioOnly, reset outgoing video
        /// to ANYMODE without an extra reinvite (forceSet true). Then write the offer flags and
        /// start a single reinvite.
        /// </summary>
        public MediaMode PreferredMode {
            get {
                return _PreferredMode;
            }

            set {
                logger.debug("set_PreferredMode {0}", value);
                _PreferredMode = value;
                isVerifyNextEstablishedCallMode = true;
                if (value == MediaMode.AudioOnly) {
                    SetVideoSendingPaused(false, true);
                }

                OfferMediaMode(value);
                ReinviteAsync();
            }
        }

        /// <summary>
        /// Derived from the call's allowed video mode: paused when it is SENDONLY or INACTIVE.
        /// </summary>
        public bool IsVideoSendingPaused {
            get {
                DVMediaMode mode = context.CallSession.AllowedVideoMode;
                return mode == DVMediaMode.DVMM_SENDONLY || mode == DVMediaMode.DVMM_INACTIVE;
            }

            set {
                logger.debug("set_IsVideoSendingPaused {0}", value);
                SetVideoSendingPaused(value, false);
            }
        }

        /// <summary>
        /// True maps to INACTIVE and false to ANYMODE. With forceSet false, the current Mode is
        /// re-offered, verification is armed and a reinvite is started. With forceSet true, only
        /// the allowed mode is written. The event fires in both cases, even when nothing changed.
        /// </summary>
        private void SetVideoSendingPaused(bool value, bool forceSet) {
            DVMediaMode newMode = value ? DVMediaMode.DVMM_INACTIVE : DVMediaMode.DVMM_ANYMODE;
            logger.debug("set_SetVideoSendingPaused {0}", newMode);
            this.context.CallSession.AllowedVideoMode = newMode;

            if (!forceSet) {
                isVerifyNextEstablishedCallMode = true;
                OfferMediaMode(this.Mode);
                ReinviteAsync();
            }

            this.OnVideoSendingPausedChanged.fire(this.context, value);
        }

        public bool IsVideoReceivingPaused {
            get {
                return context.CallSession.VideoMode == DVMediaMode.DVMM_RECVONLY;
            }
        }

        /// <summary>
        /// For a two-party call, the allow flags come straight from the mode: AudioVideo gives
        /// audio 1 and video 1, AudioOnly gives 1 and 0, VideoOnly gives 0 and 1, and Unknown gives
        /// 0 and 0. Conference calls go through SetConferenceVideoMode with SENDRECV and removal
        /// permitted, and its result is ignored here.
        /// </summary>
        private void OfferMediaMode(MediaMode mode) {
            logger.debug("OfferMediaMode {0}", mode);
            if (!this.context.Conference.IsConference) {
                this.context.CallSession.AllowAudio = (mode == MediaMode.AudioOnly || mode == MediaMode.AudioVideo) ? 1 : 0;
                this.context.CallSession.AllowVideo = (mode == MediaMode.VideoOnly || mode == MediaMode.AudioVideo) ? 1 : 0;
            } else {
                SetConferenceVideoMode(mode, DVMediaMode.DVMM_SENDRECV, true);
            }
        }

        /// <summary>
        /// Does nothing when both the allowed video mode and Mode already match. Otherwise the
        /// third argument is passed on as SetConferenceVideoMode's bRemoteOffer, and a reinvite
        /// starts only when that call reports a change.
        /// </summary>
        public void OfferMediaMode(MediaMode mode, DVMediaMode videomode, bool bLocalOffer) {
            logger.debug("OfferMediaMode {0}, {1}, {2}", mode, videomode, bLocalOffer);
            if (context.CallSession.AllowedVideoMode != videomode || mode != Mode) {
                if (SetConferenceVideoMode(mode, videomode, bLocalOffer))
                    ReinviteAsync();
            }
        }

        /// <summary>
        /// Only two cases change anything. Adding video applies when the call has none (HasVideo 0)
        /// and the mode includes video; it ORs OFFERTOSEND into the given video mode. Removing
        /// video applies when the call has video (HasVideo 1), the mode is AudioOnly and
        /// bRemoteOffer is true. Every other combination, including HasVideo values other than 0
        /// and 1, returns false.
        /// </summary>
        private bool SetConferenceVideoMode(MediaMode mode, DVMediaMode videomode, bool bRemoteOffer) {
            logger.debug("SetConferenceVideoMode {0}, {1}, {2}", mode, videomode, bRemoteOffer);
            bool isChanged = false;

            if (context.CallSession.HasVideo == 0) {
                if (mode == MediaMode.VideoOnly || mode == MediaMode.AudioVideo) {
                    context.CallSession.AllowVideo = 1;
                    context.CallSession.AllowedVideoMode = videomode | DVMediaMode.DVMM_OFFERTOSEND;
                    isChanged = true;
                }
            } else if (context.CallSession.HasVideo == 1) {
                if (mode == MediaMode.AudioOnly) {
                    if (bRemoteOffer) {
                        context.CallSession.AllowVideo = 0;
                        context.CallSession.AllowedVideoMode = DVMediaMode.DVMM_INACTIVE;
                        isChanged = true;
                    }
                }
            }

            return isChanged;
        }

        /// <summary>
        /// Runs once per armed offer. It fires OnPreferredModeRejected when AudioVideo or VideoOnly
        /// was preferred but the established call is not a video call. An audio-only preference is
        /// not reported as rejected.
        /// </summary>
        private void checkPreferredModeResult() {
            logger.debug("checkPreferredModeResult {0}", isVerifyNextEstablishedCallMode);

            if (!isVerifyNextEstablishedCallMode) {
                return;
            }

            isVerifyNextEstablishedCallMode = false;
            bool isVideoCall = SessionExtension.IsVideoCall(this.context);
            bool isProvidedPreferredVideoMode = (this._PreferredMode == MediaMode.AudioVideo || this._PreferredMode == MediaMode.VideoOnly);

            if (isProvidedPreferredVideoMode && !isVideoCall) {
                this.context.OnPreferredModeRejected.fire(this.context, this._PreferredMode);
            }
        }

        /// <summary>
        /// A reinvite is attempted only in InCall, Hold or RemoteHold, read through the cached
        /// Status getter. It runs on a new thread so the caller is not blocked by the retry sleeps
        /// in ReinviteSync.
        /// </summary>
        private void ReinviteAsync() {
            SessionStatus localStatus = this.Status;
            if (localStatus == SessionStatus.InCall || localStatus == SessionStatus.Hold || localStatus == SessionStatus.RemoteHold) {
                logger.debug(@"ReinviteAsync started");
                Thread thread = new Thread(ReinviteSync);
                thread.Start();
            } else {
                logger.debug(@"ReinviteAsync skipped: status=={0}", localStatus);
            }
        }

        /// <summary>
        /// Makes up to 5 attempts 500 ms apart, about 2.5 s in total. Each attempt happens only
        /// while IsRealEstablished is true and returns on the first success. A throwing Reinvite is
        /// logged and tried again on the next pass.
        /// </summary>
        private void ReinviteSync() {
            for (int i = 0; i < 5; i++) {
                logger.debug(@"ReinviteSync, i=={0}", i);
                if (this.IsRealEstablished) {
                    logger.debug(@"Reinvite started");
                    try {
                        this.context.CallSession.Reinvite();
                        logger.debug(@"Reinvite finished");
                        return;
                    } catch (Exception ex) {
                        logger.debug(@"Reinvite failed");
                        logger.error(ex);
                    }
                }
                Thread.Sleep(500);
            }
            logger.debug(@"Reinvite skipped: status=={0}", this.Status);
        }

        /// <summary>
        /// On becoming really established, the preferred mode's flags are written again (without a
        /// reinvite) before the result is checked, so the check sees the offer applied to the new
        /// call state.
        /// </summary>
        private void PreferredMode_OnSessionReallyEstablished(Session sender, bool isReallyEstablished) {
            logger.debug("PreferredMode_OnSessionReallyEstablished {0}", isReallyEstablished);

            if (!isReallyEstablished) {
                return;
            }

            if (sender.State.PreferredMode != MediaMode.Unknown) {
                OfferMediaMode(sender.State.PreferredMode);
            }

            checkPreferredModeResult();
        }

        /// <summary>
        /// Called by Hold: the current Mode overwrites the preferred mode so that Resume re-offers
        /// the same mode.
        /// </summary>
        private void PreferredMode_SaveCurrentMode() {
            _PreferredMode = Mode;
            isVerifyNextEstablishedCallMode = true;
            OfferMediaMode(Mode);
        }

        private void PreferredMode_RestoreSavedMode() {
            isVerifyNextEstablishedCallMode = true;
            OfferMediaMode(_PreferredMode);
        }

        /// <summary>
        /// When auto-escalation is enabled and the call itself is not video but any conference
        /// participant uses AudioVideo or VideoOnly, offers AudioVideo with SENDRECV. That path
        /// reinvites only if video was actually added.
        /// </summary>
        public void EscalateConferenceCheck() {
            logger.debug("EscalateConferenceCheck, {0}", isCallAutoEscalationEnabled);

            if (!IsCallAutoEscalationEnabled) {
                return;
            }

            bool isVideoCall = SessionExtension.IsVideoCall(this.context);
            bool isSomeonePreferedVideo = this.context.Conference.CallParticipans.Any(p => p.Mode == MediaMode.AudioVideo || p.Mode == MediaMode.VideoOnly);
            logger.debug("EscalateConferenceCheck 2, {0}, {1}", isVideoCall, isSomeonePreferedVideo);

            if (!isVideoCall && isSomeonePreferedVideo) {
                this.context.State.OfferMediaMode(MediaMode.AudioVideo, DVMediaMode.DVMM_SENDRECV, false);
            }
        }

        /// <summary>
        /// A change fires OnReallyEstablishedChanged, which drives
        /// PreferredMode_OnSessionReallyEstablished. The flag also gates the attempts in
        /// ReinviteSync.
        /// </summary>
        public bool IsRealEstablished {
            get {
                return this.isCallRealEstablished;
            }

            set {
                if (value != isCallRealEstablished) {
                    isCallRealEstablished = value;

                    context.OnReallyEstablishedChanged.fire(this.context, this.isCallRealEstablished);
                }
            }
        }

        public void RealEstablished_Check(DVCallState nState, DVCallMode nMode, DVCallReasonCode reasonCode) {
            // Counts as established only in ACTIVE or either hold mode. For example, ESTABLISHED
            // with ACTIVE_NO_MEDIA gives false.
            this.IsRealEstablished = nState == DVCallState.DVCS_ESTABLISHED && (nMode == DVCallMode.DVCM_ACTIVE || nMode == DVCallMode.DVCM_LOCAL_HOLD || nMode == DVCallMode.DVCM_REMOTE_HOLD);
        }

        public bool IsCallAutoEscalationEnabled {
            get {
                return this.isCallAutoEscalationEnabled;
            }
            set {
                logger.debug("set_IsCallAutoEscalationEnabled, {0}, {1}", isCallAutoEscalationEnabled, value);
                this.isCallAutoEscalationEnabled = value;
            }
        }

        /// <summary>
        /// A failure in saving the mode or in the engine hold is logged and rethrown as
        /// ControllerException with CallHoldError, without the inner exception.
        /// </summary>
        public void Hold() {
            try {
                PreferredMode_SaveCurrentMode();
                this.context.CallSession.Hold();
            } catch (Exception ex) {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.CallHoldError);
            }
        }

        /// <summary>
        /// Audio output volume is restored first, then the saved preferred mode is offered, then
        /// the engine resumes. Any failure becomes CallResumeError.
        /// </summary>
        public void Resume() {
            MediaController media = ServiceFactory.getMediaService();
            try {
                media.RestoreAudioOutputVolume();
                PreferredMode_RestoreSavedMode();
                this.context.CallSession.Resume();
            } catch (Exception ex) {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.CallResumeError);
            }
        }

        public void SendDtmfTone(DtmfTone tone) {
            this.context.CallSession.SendDTMFTone(tone.toDTMFDigit());
        }

        /// <summary>
        /// Each event property returns the Session's own event, so subscribers attach to the
        /// session rather than to this object.
        /// </summary>
        public CustomEvent<Session, SessionStatus> OnStatusChanged {
            get {
                return this.context.OnStatusChanged;
            }
        }

        public CustomEvent<Session, MediaMode> OnModeChanged {
            get {
                return this.context.OnModeChanged;
            }
        }

        public CustomEvent<Session, bool> OnVideoSendingPausedChanged {
            get {
                return this.context.OnVideoSendingPausedChanged;
            }
        }

        public CustomEvent<Session, bool> OnVideoReceivingPausedChanged {
            get {
                return this.context.OnVideoReceivingPausedChanged;
            }
        }

        public CustomEvent<Session, bool> OnHoldEnabledChanged {
            get {
                return this.context.OnHoldEnabledChanged;
            }
        }

        public CustomEvent<Session, bool> OnIsConferenceChanged {
            get {
                return this.context.OnIsConferenceChanged;
            }
        }

        /// <summary>
        /// Audio input is unmuted when the call moves from active-without-media towards active.
        /// Hold availability and Status are then set through context.State, so the lifecycle check
        /// still applies. After that come the transfer and hold failure checks and the
        /// real-established update, in that order.
        /// </summary>
        private void callSession_OnCallState(Call pCall, DVCallState nState, DVCallMode nMode, DVCallMode nNextMode, DVCallReasonCode reasonCode, int sipResultCode) {
            logger.debug("callSession_OnCallState State={0}, Mode={1}, NextMode={2}, ReasonCode={3}", nState, nMode, nNextMode, reasonCode);
            MediaController media = ServiceFactory.getMediaService();

            if (nState == DVCallState.DVCS_MODE_OFFERING && nMode == DVCallMode.DVCM_ACTIVE_NO_MEDIA && nNextMode == DVCallMode.DVCM_ACTIVE) {
                media.AudioInputUnMute();
            }

            this.context.State.IsHoldEnabled = CallExtension.getHoldEnabled(nState, nMode);
            this.context.State.Status = nState.TranslateStatus(nMode);

            this.checkTransferFailed(nState, nMode, reasonCode);
            this.CheckHoldFailed(nState, nMode, reasonCode);
            RealEstablished_Check(nState, nMode, reasonCode);

            if (this.context.State.Status == SessionStatus.InCall) {
                // In InCall, every state callback also refreshes the mode and video-receiving
                // state, not only the engine's info updates.
                callSession_OnUpdatedInfo(null);
            }
        }

        /// <summary>
        /// Ignored while on either hold. Otherwise the cached mode is dropped, a fresh mode read is
        /// queued through DispatcherCall, and in InCall the video-receiving state is re-evaluated.
        /// </summary>
        private void callSession_OnUpdatedInfo(Call pCall) {
            if (this.Status == SessionStatus.Hold || this.Status == SessionStatus.RemoteHold) {
                return;
            }

            modeCache = default(MediaMode?);
            DispatcherCall call = new DispatcherCall(this.callSession_OnUpdatedInfoAsync);
            call.AsyncCall();

            if (this.Status == SessionStatus.InCall) {
                callSession_UpdateVideoReceivingState();
            }
        }

        private void callSession_OnUpdatedInfoAsync() {
            // Going through the Mode setter means OnModeChanged fires only when the mode differs
            // from the last value assigned.
            this.Mode = this.context.getMediaMode();
        }

        /// <summary>
        /// All three must match: one of the listed states, one of the listed modes, and a transfer
        /// refer-failed, busy or timeout reason.
        /// </summary>
        private void checkTransferFailed(DVCallState nState, DVCallMode nMode, DVCallReasonCode reasonCode) {
            bool isFailedState = nState == DVCallState.DVCS_ESTABLISHED || nState == DVCallState.DVCS_FINISHED || nState == DVCallState.DVCS_MODE_OFFERING || nState == DVCallState.DVCS_INVALID;
            bool isFailedMode = nMode == DVCallMode.DVCM_ACTIVE_NO_MEDIA || nMode == DVCallMode.DVCM_LOCAL_HOLD || nMode == DVCallMode.DVCM_IDLE || nMode == DVCallMode.DVCM_REMOTE_HOLD || nMode == DVCallMode.DVCM_ACTIVE;
            bool isFailedByReason = reasonCode == DVCallReasonCode.DVCRC_TransferReferFailed
                 || reasonCode == DVCallReasonCode.DVCRC_TransferBusy
                 || reasonCode == DVCallReasonCode.DVCRC_TransferReferTimeout;

            if (isFailedState && isFailedMode && isFailedByReason) {
                this.context.OnTransferFailed.fire(this.context);
            }
        }

        /// <summary>
        /// Reported when the call is still ESTABLISHED and ACTIVE with an invite timeout, invite
        /// failure or unknown reason.
        /// </summary>
        private void CheckHoldFailed(DVCallState nState, DVCallMode nMode, DVCallReasonCode reasonCode) {
            bool isFailedState = nState == DVCallState.DVCS_ESTABLISHED;
            bool isFailedMode = nMode == DVCallMode.DVCM_ACTIVE;
            bool isFailedByReason = reasonCode == DVCallReasonCode.DVCRC_InviteTimeout
                 || reasonCode == DVCallReasonCode.DVCRC_Unknown
                 || reasonCode == DVCallReasonCode.DVCRC_InviteFailed;

            if (isFailedState && isFailedMode && isFailedByReason) {
                this.context.OnHoldFailed.fire(this.context);
            }
        }

        /// <summary>
        /// Receiving counts as paused when the call's video mode is RECVONLY. The event fires on
        /// the first evaluation and afterwards only when the value changes.
        /// </summary>
        private void callSession_UpdateVideoReceivingState() {
            bool newState = this.IsVideoReceivingPaused;

            if (newState != _IsVideoReceivingPausedCache || !_IsVideoReceivingPausedCache.HasValue) {
                _IsVideoReceivingPausedCache = newState;
                OnVideoReceivingPausedChanged.fire(this.context, _IsVideoReceivingPausedCache.Value);
            }
        }
    }
}
