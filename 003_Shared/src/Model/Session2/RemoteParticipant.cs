/*
 * Represents the other party of a two-party call session. Hold, resume and hang-up act on the
 * shared session's state and life cycle. Mute and unmute change the local speaker output rather
 * than anything at the remote end. Both session status changes and call info updates are followed
 * and re-fired as participant events and as the session's participant events. Release must be
 * called to drop both subscriptions. Status is given from the remote side's view, with Hold and
 * RemoteHold swapped, and name and address come from the call's contact item.
 */
using System;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Common;
using MediaEngineLib;

namespace Shared.Model.Session2 {
    internal partial class RemoteParticipant : ICallParticipant, ISimpleContact, ICallSupported {
        private Session session;
        private Call callSession;
		public CustomEvent<ICallParticipant, MediaMode, bool> OnModeChanged { get; set; }
		public CustomEvent<ICallParticipant, SessionStatus> OnStatusChanged { get; set; }

        public RemoteParticipant(Session session)
        {
            this.session = session;
            OnModeChanged = new CustomEvent<ICallParticipant, MediaMode, bool>();
            OnStatusChanged = new CustomEvent<ICallParticipant, SessionStatus>();
            _Mode = session.getMediaMode();
            // The status subscription is made unconditionally, while the call update subscription
            // below depends on the session having a call.
            session.OnStatusChanged.EventHandler += Session_OnStatusChanged;
            callSession = session.CallSession;
            if (callSession != null)
            {
                callSession.OnUpdatedInfo += callSession_OnUpdatedInfoAsync;
            }
        }

        public void Release()
        {
            // Both subscriptions made in the constructor are undone here; the call part is skipped
            // when there was no call or it was already released.
            session.OnStatusChanged.EventHandler -= Session_OnStatusChanged;
            if (callSession != null)
            {
                callSession.OnUpdatedInfo -= callSession_OnUpdatedInfoAsync;
                callSession = null;
            }
        }
        
        /// <summary>
        /// Ignores the passed status and re-reads Status, so listeners get the swapped view; for
        /// example, a session change to Hold is reported as RemoteHold.
        /// </summary>
        private void Session_OnStatusChanged(Session sender, SessionStatus _status)
        {
            OnStatusChanged.fire(this, Status);
            session.OnCallParticipantStatusChanged.fire(session, this, Status);
        }

        /// <summary>
        /// Translates any exception into ParticipantHoldError, whereas Resume and HangUp translate
        /// only ControllerException and let others through.
        /// </summary>
        public void Hold()
        {
            try
            {
                session.State.Hold();
            }
			catch (Exception ex) {
                throw new ControllerException(ControllerErrorCode.ParticipantHoldError);
            }
        }

        public void Resume()
        {
            try
            {
                session.State.Resume();
            }
            catch (ControllerException ex)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantResumeError);
            }
        }
        
        public void HangUp()
        {
            try
            {
                // Hanging up the remote party closes the whole session's life cycle.
                session.LifeCycle.Close();
            }
            catch (ControllerException ex)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantHangupError);
            }
        }

        /// <summary>
        /// Mutes by setting the output volume to 0, passing the current AudioOutputVolume as the
        /// second argument. UnMute then calls RestoreAudioOutputVolume rather than setting a level
        /// itself.
        /// </summary>
        public void Mute()
        {
            try
            {
                ServiceFactory.getMediaService().SetAudioOutputVolume(0, ServiceFactory.getMediaService().AudioOutputVolume);
            	OnModeChanged.fire(this, _Mode, true);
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
                ServiceFactory.getMediaService().RestoreAudioOutputVolume();

                OnModeChanged.fire(this, _Mode, false);
            }
            catch (ControllerException ex)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantUnMuteError);
            }
        }

        public bool IsSelf
        {
            get { return false; }
        }

        /// <summary>
        /// Reads the media service's AudioOutputMute flag, not the volume level that Mute changes.
        /// </summary>
        public bool IsMuted
        {
			get {
				return ServiceFactory.getMediaService().AudioOutputMute;
            }
        }

        /// <summary>
        /// Example: after the local user holds the call the session reports Hold, and this returns
        /// RemoteHold; a session in RemoteHold returns Hold; all other statuses pass through.
        /// </summary>
        public SessionStatus Status
        {
			get {
				if (session.State.Status == SessionStatus.Hold) {
					return SessionStatus.RemoteHold;
				}
				if (session.State.Status == SessionStatus.RemoteHold) {
					return SessionStatus.Hold;
				}
				return session.State.Status;
			}
        }

        private void callSession_OnUpdatedInfoAsync(Call pCall)
        {
            DispatcherCall call = new DispatcherCall(callSession_OnUpdatedInfo);
            DispatcherCallExtension.AsyncCall(call);
        }

		/// <summary>
		/// Same rule as the local side: updates during either kind of hold are dropped, and events
		/// fire only when the media mode actually changed.
		/// </summary>
		private void callSession_OnUpdatedInfo() {
			if (session.State.Status == SessionStatus.RemoteHold || session.State.Status == SessionStatus.Hold) {
				return;
			}
            MediaMode mediamode = session.getMediaMode();
            if (_Mode != mediamode) {
                _Mode = mediamode;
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
        /// Reads session.CallSession on every access rather than the cached callSession, so it
        /// still answers after Release. It returns null when there is no contact item, with no
        /// further fallbacks.
        /// </summary>
        public string DisplayName {
            get {
                ISimpleContact remoteContact = session.CallSession.getContactItem();
                
                if (remoteContact != null) {
                    if (!string.IsNullOrEmpty(remoteContact.DisplayName))
                        return remoteContact.DisplayName;
                    return remoteContact.toContactView().ShortUrl;
                }
                return null;
            }
        }

        /// <summary>
        /// Null when the call has no contact item, which makes IsEqual return false for this
        /// participant.
        /// </summary>
        public string Url {
            get {
                ISimpleContact remoteContact = session.CallSession.getContactItem();
                if (remoteContact == null) {
                    return null;
                }
                return remoteContact.Url;
            }
        }

        /// <summary>
        /// Exact string comparison of URLs; false when either URL is null.
        /// </summary>
        public bool IsEqual(ISimpleContact contact)
        {
            if (Url == null || contact.Url == null) {
                return false;
            }
            return Url.Equals(contact.Url);
        }
        
        public bool IsEqual(ICallParticipant callParticipant)
        {
            return IsEqual((ISimpleContact)callParticipant);
        }

        /// <summary>
        /// All five capability flags are true for the remote side.
        /// </summary>
        public bool IsHoldSupported
        {
            get { return true; }
        }

        public bool IsResumeSupported
        {
            get { return true;}
        }

        public bool IsHangUpSupported
        {
            get { return true;}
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
