/*
 * Capability flags saying which call-control actions a participant offers; ICallParticipant
 * carries them next to its Hold, Resume, HangUp, Mute and UnMute methods.
 */
using System;

namespace Shared.Common
{
    public interface ICallSupported
    {
        Boolean IsHoldSupported
        {
            get;
        }

        Boolean IsResumeSupported
        {
            get;
        }

        Boolean IsHangUpSupported
        {
            get;
        }

        Boolean IsMuteSupported
        {
            get;
        }

        Boolean IsUnmuteSupported
        {
            get;
        }

        
    }
}
