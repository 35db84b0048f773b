using MediaEngineLib;
using Shared.Model.Session2;

namespace Shared.Model.Conference2.Lync
{
    public static class ParticipantExtension
    {
        public static SessionStatus toSessionStatus(this DVParticipantState state)
        {
            switch (state)
            {
                case DVParticipantState.DVPS_Pending:
                    return SessionStatus.Created;
                case DVParticipantState.DVPS_Connecting:
                    return SessionStatus.Connecting;
                case DVParticipantState.DVPS_Connected:
                    return SessionStatus.InCall;
                case DVParticipantState.DVPS_Disconnecting:
                case DVParticipantState.DVPS_Disconnected:
                    return SessionStatus.Closed;
                default:
                    return SessionStatus.WithoutSession;
            }
        }

        /// <summary>
        /// Status of a conference participant: its connection state, and hold from its media state.
        /// </summary>
        public static SessionStatus toSessionStatus(this Participant participant)
        {
            SessionStatus status = participant.State.toSessionStatus();
            if (status == SessionStatus.InCall && participant.MediaState == DVParticipantMediaState.DVPMS_OnHold)
            {
                return SessionStatus.Hold;
            }
            return status;
        }

        public static MediaMode toMediaMode(this DVParticipantMediaMode mode)
        {
            switch (mode)
            {
                case DVParticipantMediaMode.DVPMM_AudioOnly:
                    return MediaMode.AudioOnly;
                case DVParticipantMediaMode.DVPMM_VideoOnly:
                    return MediaMode.VideoOnly;
                case DVParticipantMediaMode.DVPMM_AudioVideo:
                    return MediaMode.AudioVideo;
                default:
                    return MediaMode.Unknown;
            }
        }
    }
}
