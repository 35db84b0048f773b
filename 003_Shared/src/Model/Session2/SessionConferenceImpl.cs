using System.Collections.ObjectModel;
using Shared.Common;
using Shared.Events;
using Shared.Model.Common;
using Shared.Model.Conference2;

namespace Shared.Model.Session2
{
    /// <summary>
    /// The conference side of a session whose call belongs to a conference: wraps the conference
    /// and passes its events on to the session.
    /// </summary>
    public class SessionConferenceImpl : ISessionConference
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(SessionConferenceImpl));

        private readonly Session context;
        protected readonly IConference conference;

        public SessionConferenceImpl(Session context, IConference conference)
        {
            this.context = context;
            this.conference = conference;
        }

        public bool IsConference
        {
            get { return true; }
        }

        public ConferenceActivityStatus State
        {
            get { return conference.State; }
        }

        public bool IsSupportMutualHold
        {
            get { return conference.IsSupportMutualHold; }
        }

        public ICallParticipant[] CallParticipans
        {
            get { return conference.Participants; }
        }

        public ConferenceEndReasonCode EndReasonCode
        {
            get { return conference.EndReasonCode; }
        }

        public string Uri
        {
            get { return conference.URI; }
        }

        public virtual void InviteParticipants(Collection<ISimpleContact> contacts)
        {
            conference.InviteParticipants(contacts);
        }

        public virtual void AddParticipant(Session participant)
        {
            participant.LifeCycle.Detach();
            conference.AddParticipant(participant.CallSession);
        }

        public bool IsAllMuted
        {
            get { return conference.IsAllMuted; }
        }

        public void MuteAll()
        {
            conference.MuteAll();
        }

        public void UnMuteAll()
        {
            conference.UnmuteAll();
        }

        public virtual void Initialize()
        {
            logger.debug("Initialize {0}", conference.ID);
            conference.Initialize();

            conference.OnCallParticipantModeChanged += conference_OnCallParticipantModeChanged;
            conference.OnCallParticipantStatusChanged += conference_OnCallParticipantStatusChanged;
            conference.OnConferenceNewParticipant += conference_OnConferenceNewParticipant;
            conference.OnConferenceParticipantLeft += conference_OnConferenceParticipantLeft;
            conference.OnParticipantsChanged += conference_OnParticipantsChanged;
            conference.OnConferenceAddParticipantFailed += conference_OnConferenceAddParticipantFailed;
            conference.OnConferenceHoldParticipantFailed += conference_OnConferenceHoldParticipantFailed;
            conference.OnConferenceResumeParticipantFailed += conference_OnConferenceResumeParticipantFailed;
            conference.OnConferenceHangupParticipantFailed += conference_OnConferenceHangupParticipantFailed;

            context.OnIsConferenceChanged.fire(context, true);
            context.OnConferenceParticipantsChanged.fire(context, CallParticipans);
        }

        public virtual void Shutdown()
        {
            logger.debug("Shutdown {0}", conference.ID);
            conference.OnCallParticipantModeChanged -= conference_OnCallParticipantModeChanged;
            conference.OnCallParticipantStatusChanged -= conference_OnCallParticipantStatusChanged;
            conference.OnConferenceNewParticipant -= conference_OnConferenceNewParticipant;
            conference.OnConferenceParticipantLeft -= conference_OnConferenceParticipantLeft;
            conference.OnParticipantsChanged -= conference_OnParticipantsChanged;
            conference.OnConferenceAddParticipantFailed -= conference_OnConferenceAddParticipantFailed;
            conference.OnConferenceHoldParticipantFailed -= conference_OnConferenceHoldParticipantFailed;
            conference.OnConferenceResumeParticipantFailed -= conference_OnConferenceResumeParticipantFailed;
            conference.OnConferenceHangupParticipantFailed -= conference_OnConferenceHangupParticipantFailed;

            conference.Shutdown();
        }

        private void conference_OnCallParticipantModeChanged(ICallParticipant participant, MediaMode mode, bool isMuted)
        {
            context.OnCallParticipantModeChanged.fire(context, participant, mode, isMuted);
        }

        private void conference_OnCallParticipantStatusChanged(ICallParticipant participant, SessionStatus status)
        {
            context.OnCallParticipantStatusChanged.fire(context, participant, status);
        }

        private void conference_OnConferenceNewParticipant(ICallParticipant participant)
        {
            context.OnConferenceNewParticipant.fire(context, participant);
            context.OnConferenceParticipantsChanged.fire(context, CallParticipans);
        }

        private void conference_OnConferenceParticipantLeft(ICallParticipant participant)
        {
            context.OnConferenceParticipantLeft.fire(context, participant);
            context.OnConferenceParticipantsChanged.fire(context, CallParticipans);
        }

        private void conference_OnParticipantsChanged(ICallParticipant[] participants)
        {
            context.OnConferenceParticipantsChanged.fire(context, participants);
        }

        private void conference_OnConferenceAddParticipantFailed(ISimpleContact contact, bool isRequestInitiator, ControllerErrorCode error)
        {
            context.OnConferenceAddParticipantFailed.fire(context, contact, isRequestInitiator, error);
        }

        private void conference_OnConferenceHoldParticipantFailed(ICallParticipant participant, bool isRequestInitiator)
        {
            context.OnConferenceHoldParticipantFailed.fire(context, participant, isRequestInitiator);
        }

        private void conference_OnConferenceResumeParticipantFailed(ICallParticipant participant, bool isRequestInitiator)
        {
            context.OnConferenceResumeParticipantFailed.fire(context, participant, isRequestInitiator);
        }

        private void conference_OnConferenceHangupParticipantFailed(ICallParticipant participant, bool isRequestInitiator)
        {
            context.OnConferenceHangupParticipantFailed.fire(context, participant, isRequestInitiator);
        }
    }
}
