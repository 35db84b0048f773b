using System.Collections.ObjectModel;
using Shared.Common;
using Shared.Model.Common;

namespace Shared.Model.Session2
{
    /// <summary>
    /// Conference side of an invitation to a conference that has no call yet: nobody can be invited or added,
    /// and the conference's events are not passed on until the invitation is accepted.
    /// </summary>
    public class InboundConference_SessionConferenceImpl : SessionConferenceImpl
    {
        public InboundConference_SessionConferenceImpl(Session context, Conference2.IConference conference)
            : base(context, conference)
        {
        }

        public override void InviteParticipants(Collection<ISimpleContact> contacts)
        {
            throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
        }

        public override void AddParticipant(Session participant)
        {
            throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
        }

        public override void Initialize()
        {
            conference.Initialize();
        }

        public override void Shutdown()
        {
            conference.Shutdown();
        }
    }
}
