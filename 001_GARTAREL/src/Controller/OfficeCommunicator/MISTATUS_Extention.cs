/*
 * Converts presence statuses between the MOCLib MISTATUS enumeration and the application's
 * ExtStatus enumeration, in both directions, through a pair of extension methods. Each of the
 * sixteen named statuses maps one-to-one to the value of the same meaning on the other side. Any
 * value not listed falls to the "unknown" member of the target type. Because both unknown members
 * fall through each other's default branch, a round trip keeps every listed status and turns
 * anything else into Unknown.
 */
using MOCLib;

namespace GARTAREL.Controller.OfficeCommunicator
{
    public static class MISTATUS_Extention
    {
        /// <summary>
        /// A plain value switch with no lookup table, so a MISTATUS member added to MOCLib but
        /// missing here comes back as ExtStatus.Unknown without raising an error.
        /// </summary>
        public static ExtStatus toExtStatus(this MOCLib.MISTATUS mistatus)
        {
            switch (mistatus)
            {
                case MOCLib.MISTATUS.MISTATUS_OFFLINE: return ExtStatus.Offline;
                case MOCLib.MISTATUS.MISTATUS_ONLINE: return ExtStatus.Online;
                case MOCLib.MISTATUS.MISTATUS_INVISIBLE: return ExtStatus.Invisible;
                case MOCLib.MISTATUS.MISTATUS_BUSY: return ExtStatus.Busy;
                case MOCLib.MISTATUS.MISTATUS_BE_RIGHT_BACK: return ExtStatus.BeRightBack;
                case MOCLib.MISTATUS.MISTATUS_IDLE: return ExtStatus.Idle;
                case MOCLib.MISTATUS.MISTATUS_AWAY: return ExtStatus.Away;
                case MOCLib.MISTATUS.MISTATUS_ON_THE_PHONE: return ExtStatus.OnThePhone;
                case MOCLib.MISTATUS.MISTATUS_OUT_TO_LUNCH: return ExtStatus.OutToLunch;
                case MOCLib.MISTATUS.MISTATUS_IN_A_MEETING: return ExtStatus.InAMeeting;
                case MOCLib.MISTATUS.MISTATUS_OUT_OF_OFFICE: return ExtStatus.OutOfOffice;
                case MOCLib.MISTATUS.MISTATUS_DO_NOT_DISTURB: return ExtStatus.DoNotDisturb;
                case MOCLib.MISTATUS.MISTATUS_IN_A_CONFERENCE: return ExtStatus.InAConference;
                case MOCLib.MISTATUS.MISTATUS_ALLOW_URGENT_INTERRUPTIONS: return ExtStatus.AllowUrgentInterruptions;
                case MOCLib.MISTATUS.MISTATUS_MAY_BE_AVAILABLE: return ExtStatus.MayBeAvailable;
                case MOCLib.MISTATUS.MISTATUS_CUSTOM: return ExtStatus.Custom;
                // Catch-all for MISTATUS_UNKNOWN and any numeric value outside the listed cases,
                // for example a raw integer cast to MISTATUS.
                default: return ExtStatus.Unknown;

            }
        }


        /// <summary>
        /// Mirror of toExtStatus, so the two switches must be edited together to keep conversions
        /// symmetric.
        /// </summary>
        public static MOCLib.MISTATUS toMISTATUS(this ExtStatus ExtStatus)
        {
            switch (ExtStatus)
            {
                case ExtStatus.Offline: return MOCLib.MISTATUS.MISTATUS_OFFLINE;
                case ExtStatus.Online: return MOCLib.MISTATUS.MISTATUS_ONLINE;
                case ExtStatus.Invisible: return MOCLib.MISTATUS.MISTATUS_INVISIBLE;
                case ExtStatus.Busy: return MOCLib.MISTATUS.MISTATUS_BUSY;
                case ExtStatus.BeRightBack: return MOCLib.MISTATUS.MISTATUS_BE_RIGHT_BACK;
                case ExtStatus.Idle: return MOCLib.MISTATUS.MISTATUS_IDLE;
                case ExtStatus.Away: return MOCLib.MISTATUS.MISTATUS_AWAY;
                case ExtStatus.OnThePhone: return MOCLib.MISTATUS.MISTATUS_ON_THE_PHONE;
                case ExtStatus.OutToLunch: return MOCLib.MISTATUS.MISTATUS_OUT_TO_LUNCH;
                case ExtStatus.InAMeeting: return MOCLib.MISTATUS.MISTATUS_IN_A_MEETING;
                case ExtStatus.OutOfOffice: return MOCLib.MISTATUS.MISTATUS_OUT_OF_OFFICE;
                case ExtStatus.DoNotDisturb: return MOCLib.MISTATUS.MISTATUS_DO_NOT_DISTURB;
                case ExtStatus.InAConference: return MOCLib.MISTATUS.MISTATUS_IN_A_CONFERENCE;
                case ExtStatus.AllowUrgentInterruptions: return MOCLib.MISTATUS.MISTATUS_ALLOW_URGENT_INTERRUPTIONS;
                case ExtStatus.MayBeAvailable: return MOCLib.MISTATUS.MISTATUS_MAY_BE_AVAILABLE;
                case ExtStatus.Custom: return MOCLib.MISTATUS.MISTATUS_CUSTOM;
                // ExtStatus.Unknown has no case of its own and lands here, which makes Unknown to
                // MISTATUS_UNKNOWN and back to Unknown a stable round trip.
                default: return MOCLib.MISTATUS.MISTATUS_UNKNOWN;
            }
        }
    }
}
