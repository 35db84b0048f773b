/*
 * Adapts an engine Participant to the shared participant and contact interfaces, tied to the
 * conference that owns it. Hold, Resume and HangUp report failures by firing that conference's
 * failure methods. Mute and UnMute throw a ControllerException instead. Identity, display and
 * state come from the participant's URI, name and state fields. The Is...Supported properties each
 * test one bit of the participant's AllowedActions mask.
 */
using System;
using Shared.Common;
using MediaEngineLib;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Common;
using Shared.Model.Session2;

namespace Shared.Model.Conference2.Lync
{
    internal class ConferenceLyncParticipant : ICallParticipant, ISimpleContact, ICallSupported
    {
        /// <summary>
        /// The engine participant. It is internal, so other classes in the assembly can reach or
        /// replace it.
        /// </summary>
        internal Participant participant;
        private readonly ConferenceLyncImpl conference;

        public ConferenceLyncParticipant(Participant participant, ConferenceLyncImpl conference)
        {
            this.participant = participant;
            this.conference = conference;

            // Both events are created here, so handlers can subscribe right after construction.
            // The setters allow them to be replaced.
            this.OnModeChanged = new CustomEvent<ICallParticipant, MediaMode, bool>();
            this.OnStatusChanged = new CustomEvent<ICallParticipant, SessionStatus>();
        }

        public CustomEvent<ICallParticipant, MediaMode, bool> OnModeChanged
        {
            get;
            set;
        }

        public CustomEvent<ICallParticipant, SessionStatus> OnStatusChanged
        {
            get;
            set;
        }

        public void Hold()
        {
            try
            {
                // Hold and Resume act only on the local participant. For anyone else they do
                // nothing and fire no failure, so the caller gets no feedback.
                if (participant.IsSelf)
                {
                    participant.Hold();
                }
            }
            catch(Exception)
            {
                // An engine exception becomes a failure notification on the owning conference
                // instead of propagating. The exception details are discarded.
                conference.Fire_OnConferenceHoldParticipantFailed(this, true);
            }
        }

        public void Resume()
        {
            try
            {
                if (participant.IsSelf)
                {
                    participant.Resume();
                }
            }
            catch(Exception)
            {
                conference.Fire_OnConferenceResumeParticipantFailed(this, true);
            }
        }

        public void HangUp()
        {
            try
            {
                // Unlike Hold and Resume, HangUp is sent for any participant, self or not.
                participant.Hangup();
            }
            catch(Exception)
            {
                conference.Fire_OnConferenceHangupParticipantFailed(this, true);
            }
        }

        public void Mute()
        {
            try
            {
                participant.Mute();
            }
            catch(Exception)
            {
                // Mute and UnMute raise a ControllerException with their own error code, so
                // callers must catch it. The original exception is not kept.
                throw new ControllerException(ControllerErrorCode.ParticipantMuteError);
            }
        }

        public void UnMute()
        {
            try
            {
                participant.Unmute();
            }
            catch(Exception)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantUnMuteError);
            }
        }

        /// <summary>
        /// Release does nothing; nothing in this class needs freeing.
        /// </summary>
        public void Release()
        {
        }

        public string DisplayName
        {
            // An empty DisplayName falls back to the ShortUrl of the participant's URI, so a
            // nameless participant shows its short address.
            get { return (participant.DisplayName.IsNotEmpty() ? participant.DisplayName : participant.URI.toContactView().ShortUrl); }
        }
        
        public string Url
        {
            get { return (participant.URI); }
        }

        public bool IsSelf
        {
            get { return (participant.IsSelf); }
        }

        public bool IsMuted
        {
            get { return (GetIsMuted()); }
        }

        public SessionStatus Status
        {
            get { return (participant.toSessionStatus()); }
        }

        public MediaMode Mode
        {
            get { return (participant.MediaMode.toMediaMode()); }
        }

        public bool IsEqual(ISimpleContact contact)
        {
            // Two contacts are equal only if both URLs are non-null and match exactly with string
            // Equals, which is case-sensitive. Two null URLs count as not equal.
            if (this.Url == null || contact.Url == null)
            {
                return (false);
            }
            return (Url.Equals(contact.Url));
        }

        public bool IsEqual(ICallParticipant callParticipant)
        {
            return (callParticipant != null && IsEqual((ISimpleContact)callParticipant));
        }

        /// <summary>
        /// Same URL rule as above, applied to a raw engine participant. A null argument returns
        /// false.
        /// </summary>
        public bool IsEqual(Participant callParticipant) {
           if (callParticipant == null) {
                return (false);
            }
            if (Url == null || callParticipant.URI == null) {
                return (false);
            }
            return (Url.Equals(callParticipant.URI));
        }

        private bool GetIsMuted()
        {
            // Reports muted only while connected. A muted media state on a participant in any
            // other state reads as not muted.
            return ((participant.State == DVParticipantState.DVPS_Connected) &&
                    (participant.MediaState == DVParticipantMediaState.DVPMS_Muted));
        }

        public bool IsHoldSupported
        {
            // Each capability tests one bit of AllowedActions: 0x01 hold, 0x02 resume, 0x04
            // hang-up, 0x08 mute, 0x10 unmute. For example, a mask of 0x05 gives true for hold and
            // hang-up and false for the rest.
            get { return ((participant.AllowedActions & 0x01) != 0x00); }
        }

        public bool IsResumeSupported
        {
            get { return ((participant.AllowedActions & 0x02) != 0x00); }
        }

        public bool IsHangUpSupported
        {
            get { return ((participant.AllowedActions & 0x04) != 0x00); }
        }

        public bool IsMuteSupported
        {
            get { return ((participant.AllowedActions & 0x08) != 0x00); }
        }

        public bool IsUnmuteSupported
        {
            get { return ((participant.AllowedActions & 0x10) != 0x00); }
        }
    }
}
