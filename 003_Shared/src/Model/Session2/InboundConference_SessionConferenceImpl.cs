using System.Collections.ObjectModel;
using Shared.Common;
using Shared.Model.Common;
using Shared.Model.Conference2;

namespace Shared.Model.Session2
{
    /// <summary>
    /// Conference side of an invitation to a conference that has no call yet.
    /// </summary>
    public class InboundConference_SessionConferenceImpl : ISessionConference
    {
        private readonly Session context;
        private readonly Conference2.IConference conference;

        public InboundConference_SessionConferenceImpl(Session context, Conference2.IConference conference)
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

        public void InviteParticipants(Collection<ISimpleContact> contacts)
        {
            throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
        }

        public void AddParticipant(Session participant)
        {
            throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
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

        public void Initialize()
        {
            conference.Initialize();
        }

        public void Shutdown()
        {
            conference.Shutdown();
        }
    }
}
