/*
 * Represents the user's own side of a two-party call session as a call participant. Status comes
 * straight from the shared session. Display name and address come from the engine's current user,
 * then SIP settings, then network settings. Mute and UnMute switch the media service's microphone
 * mute and raise OnModeChanged, while hold, resume and hang-up always throw. The constructor
 * subscribes to the call's OnUpdatedInfo, and Release must be called to detach; updates run
 * asynchronously and raise mode events only when the session's media mode differs from the cached
 * one.
 */
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model.Common;
using MediaEngineLib;

namespace Shared.Model.Session2 {
    internal partial class LocalParticipant : ICallParticipant, ISimpleContact, ICallSupported {
        /// <summary>
        /// Session whose state and media mode this participant reflects; it also carries the
        /// session-level participant events fired on a mode change.
        /// </summary>
        private Session session;
        /// <summary>
        /// Call captured at construction so Release unsubscribes from the same instance it
        /// subscribed to; null if the session had no call or after Release.
        /// </summary>
        private Call callSession;
		public CustomEvent<ICallParticipant, MediaMode, bool> OnModeChanged { get; set; }
		public CustomEvent<ICallParticipant, SessionStatus> OnStatusChanged { get; set; }

        public LocalParticipant(Session session)
        {
            this.session = session;
            OnModeChanged = new CustomEvent<ICallParticipant, MediaMode, bool>();
            OnStatusChanged = new CustomEvent<ICallParticipant, SessionStatus>();
            // Seeds the cached mode, so the first call update raises an event only if the
            // session's mode has moved away from this starting value.
            _Mode = session.getMediaMode();
            callSession = session.CallSession;
            // Without a call there is no update subscription, and Mode keeps the value read above
            // for the life of this object.
            if (callSession != null)
            {
                callSession.OnUpdatedInfo += callSession_OnUpdatedInfoAsync;
            }
        }

        public void Release()
        {
            // The null check makes a second Release do nothing.
            if (callSession != null)
            {
                callSession.OnUpdatedInfo -= callSession_OnUpdatedInfoAsync;
                callSession = null;
            }
        }
        
        /// <summary>
        /// Always throws, in line with IsHoldSupported returning false; callers should check the
        /// ICallSupported flags before calling Hold, Resume or HangUp.
        /// </summary>
        public void Hold()
        {
            throw new ControllerException(ControllerErrorCode.ParticipantHoldError);
        }

        public void Resume()
        {
            throw new ControllerException(ControllerErrorCode.ParticipantResumeError);
        }
        
        public void HangUp()
        {
            throw new ControllerException(ControllerErrorCode.ParticipantHangupError);
        }

        /// <summary>
        /// Mutes the microphone (AudioInputMute), not the speaker. Only a ControllerException is
        /// translated into ParticipantMuteError; other exceptions pass through unchanged.
        /// </summary>
        public void Mute()
        {
            try
            {
                ServiceFactory.getMediaService().AudioInputMute = true;

                // Fired only after the mute flag was set without error, and it carries the
                // unchanged current Mode with true.
                OnModeChanged.fire(this, Mode, true);
            }
            catch (ControllerException ex)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantMuteError);
            }
        }

        public void UnMute()
        {
            try
            {
                ServiceFactory.getMediaService().AudioInputMute = false;

                OnModeChanged.fire(this, Mode, false);
            }
            catch (ControllerException ex)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantUnMuteError);
            }
        }

        /// <summary>
        /// Always true; SessionPersonImpl uses this to leave the local side out of MuteAll,
        /// UnMuteAll and IsAllMuted.
        /// </summary>
        public bool IsSelf
        {
            get { return true; }
        }

        /// <summary>
        /// Read live from the media service on each access, so it also reflects a mute set
        /// elsewhere.
        /// </summary>
        public bool IsMuted
        {
			get {
				return ServiceFactory.getMediaService().AudioInputMute;
            }
        }

        /// <summary>
        /// Passes the session status through unchanged, whereas RemoteParticipant swaps Hold and
        /// RemoteHold.
        /// </summary>
        public SessionStatus Status
        {
            get
            {
                return session.State.Status;
            }
        }

        /// <summary>
        /// Ignores the passed call and queues callSession_OnUpdatedInfo through
        /// DispatcherCallExtension.AsyncCall instead of running it inline.
        /// </summary>
        private void callSession_OnUpdatedInfoAsync(Call pCall)
        {
            DispatcherCall call = new DispatcherCall(callSession_OnUpdatedInfo);
            DispatcherCallExtension.AsyncCall(call);
        }

		private void callSession_OnUpdatedInfo()
        {
            // While the session is on hold either way, updates are dropped and _Mode is left
            // alone, so a mode change during hold is reported on the first update after it.
            if (session.State.Status == SessionStatus.RemoteHold || session.State.Status == SessionStatus.Hold)
                return;
            MediaMode mediamode = session.getMediaMode();
            if (_Mode != mediamode) {
                _Mode = mediamode;
                // The participant event fires first, then the session event, both with the new
                // mode and the current microphone mute.
                OnModeChanged.fire(this, _Mode, IsMuted);
                session.OnCallParticipantModeChanged.fire(session, this, _Mode, IsMuted);
            }
        }

        private MediaMode _Mode;
        public MediaMode Mode
        {
            get { return _Mode; }
        }

        /// <summary>
        /// Resolution order: current user's display name, current user's short URL, SIP settings
        /// display name, then the short URL of Url.
        /// </summary>
        public string DisplayName
        {
            get
            {
                ISimpleContact currentContact = ServiceFactory.getEngineService().CurrentUser;

                if (currentContact != null)
                {
                    if (!string.IsNullOrEmpty(currentContact.DisplayName))
                        return currentContact.DisplayName;
                    return currentContact.toContactView().ShortUrl;
                }
				// Logged on every read while no current user is set, because nothing here caches
				// the result.
				Logger.Logger.Info(this, "ServiceFactory.getEngineService().CurrentUser isn't specified at startup");
                var text = ServiceFactory.getSIPSettingsService().DisplayName;
                if (!text.IsNullOrEmpty()) {
                    return text;
                }
				return Url.toContactView().ShortUrl;
            }
        }

        /// <summary>
        /// Current user's URL first; otherwise the SIP URI, but only while registered; otherwise
        /// the network contact URL, which may itself be null.
        /// </summary>
        public string Url
        {
            get { 
                ISimpleContact currentContact = ServiceFactory.getEngineService().CurrentUser;
                if (currentContact != null) {
                    return currentContact.Url;
                }
				Logger.Logger.Info(this, "ServiceFactory.getEngineService().CurrentUser isn't specified at startup");
                string url = null;
                var sipData = ServiceFactory.getSIPSettingsService();
                if (sipData.IsRegistered) {
                    url = sipData.SIPURI;
                }
                // Also covers a registered account whose SIPURI is empty.
                if (url.IsNullOrEmpty()) {
                    url = ServiceFactory.getNetworkSettingsService().ContactURL;
                }
                return url;
            }
        }

        /// <summary>
        /// Exact string comparison of URLs. Returns false when either side is null, so two
        /// participants without a URL are never equal.
        /// </summary>
        public bool IsEqual(ISimpleContact contact)
        {
            if (Url == null || contact.Url == null) {
                return false;
            }
            return Url.Equals(contact.Url);
        }

        /// <summary>
        /// Relies on the participant also being an ISimpleContact; the cast throws
        /// InvalidCastException otherwise.
        /// </summary>
        public bool IsEqual(ICallParticipant callParticipant)
        {
            return IsEqual((ISimpleContact)callParticipant);
        }

        /// <summary>
        /// Only mute and unmute are reported as supported for the local side.
        /// </summary>
        public bool IsHoldSupported
        {
            get { return false; }
        }

        public bool IsResumeSupported
        {
            get { return false;}
        }

        public bool IsHangUpSupported
        {
            get { return false;}
        }

        public bool IsMuteSupported
        {
            get { return true; }
        }

        public bool IsUnmuteSupported
        {
            get { return true; }
        }
    }
}
