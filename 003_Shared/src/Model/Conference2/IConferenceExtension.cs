using Shared.Model.Session2;

namespace Shared.Model.Conference2
{
    public static class IConferenceExtension
    {
        /// <summary>
        /// Whether the conference side of a session still belongs to a running conference.
        /// </summary>
        public static bool IsConferenceAlive(ISessionConference conference)
        {
            if (conference == null || !conference.IsConference)
            {
                return false;
            }
            ConferenceActivityStatus state = conference.State;
            return state != ConferenceActivityStatus.Finished && state != ConferenceActivityStatus.Invalid;
        }

        /// <summary>
        /// Whether the conference is an invitation (e.g. the escalation of a call into a conference)
        /// that waits to be accepted by the user.
        /// </summary>
        public static bool IsUpInviteConference(IConference conference)
        {
            return conference != null && conference.State == ConferenceActivityStatus.AcceptPending;
        }
    }
}
