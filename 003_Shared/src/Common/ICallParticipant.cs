/*
 * Describes one party in a call. It inherits display name, URL and equality from ISimpleContact
 * and the capability flags from ICallSupported. It adds self, mute, session status and media mode,
 * events for status and mode changes, and the call-control actions.
 */
using System;

using Shared.Model.Session2;
using Shared.Events;

namespace Shared.Common
{
	public interface ICallParticipant : ISimpleContact, ICallSupported
    {
        Boolean IsSelf
        {
            get;
        }

        Boolean IsMuted
        {
            get;
        }

        SessionStatus Status
        {
            get;
        }

        MediaMode Mode
        {
            get;
        }
		
        CustomEvent<ICallParticipant, SessionStatus> OnStatusChanged
        {
            get;
        }
		
        CustomEvent<ICallParticipant, MediaMode, bool> OnModeChanged
        {
            get;
        }

        void Hold();

        void Resume();

        void HangUp();

        void Mute();

        void UnMute();

        void Release();

        Boolean IsEqual(ICallParticipant callParticipant);
    }
}
