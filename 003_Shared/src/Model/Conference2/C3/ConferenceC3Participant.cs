using ConferenceEngine;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Common;
using Shared.Model.Session2;

namespace Shared.Model.Conference2.C3
{
    /// <summary>
    /// A participant of a C3 conference, as a call participant of the session.
    /// </summary>
    internal class ConferenceC3Participant : ICallParticipant, ISimpleContact, ICallSupported
    {
        private readonly ConferenceEngine.IParticipant participant;

        public ConferenceC3Participant(ConferenceEngine.IParticipant participant)
        {
            this.participant = participant;

            this.OnModeChanged = new CustomEvent<ICallParticipant, MediaMode, bool>();
            this.OnStatusChanged = new CustomEvent<ICallParticipant, SessionStatus>();
        }

        public ConferenceEngine.IParticipant Participant
        {
            get { return participant; }
        }

        public CustomEvent<ICallParticipant, MediaMode, bool> OnModeChanged
        {
            get;
            private set;
        }

        public CustomEvent<ICallParticipant, SessionStatus> OnStatusChanged
        {
            get;
            private set;
        }

        public void Hold()
        {
            if (participant.Hold() != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantHoldError);
            }
        }

        public void Resume()
        {
            if (participant.Resume() != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantResumeError);
            }
        }

        public void HangUp()
        {
            if (participant.HangUp() != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantHangupError);
            }
        }

        public void Mute()
        {
            if (participant.Mute() != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantMuteError);
            }
        }

        public void UnMute()
        {
            if (participant.UnMute() != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ControllerException(ControllerErrorCode.ParticipantUnMuteError);
            }
        }

        public void Release()
        {
        }

        public string DisplayName
        {
            get
            {
                string name = participant.Address != null ? participant.Address.DisplayName : null;
                return name.IsNotEmpty() ? name : Url.toContactView().ShortUrl;
            }
        }

        public string Url
        {
            get { return participant.Address != null ? participant.Address.URI : null; }
        }

        public bool IsSelf
        {
            get { return participant.IsLocalEndpoint(); }
        }

        public bool IsMuted
        {
            get { return participant.Muting; }
        }

        public SessionStatus Status
        {
            get { return participant.State.toSessionStatus(); }
        }

        public MediaMode Mode
        {
            get { return participant.Mode.toMediaMode(); }
        }

        public bool IsEqual(ISimpleContact contact)
        {
            if (Url == null || contact == null || contact.Url == null)
            {
                return false;
            }
            return Url.Equals(contact.Url);
        }

        public bool IsEqual(ICallParticipant callParticipant)
        {
            return callParticipant != null && IsEqual((ISimpleContact)callParticipant);
        }

        public bool IsHoldSupported
        {
            get { return !IsSelf; }
        }

        public bool IsResumeSupported
        {
            get { return !IsSelf; }
        }

        public bool IsHangUpSupported
        {
            get { return !IsSelf; }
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
