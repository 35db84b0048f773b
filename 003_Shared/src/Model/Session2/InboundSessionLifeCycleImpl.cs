using System;
using MediaEngineLib;
using Shared.Logger;

namespace Shared.Model.Session2
{
    /// <summary>
    /// Life cycle of an incoming call: Open answers it (as for any existing call), Close refuses (still ringing)
    /// or hangs it up.
    /// </summary>
    public class InboundSessionLifeCycleImpl : SessionConferenceLifeCycleImpl
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(InboundSessionLifeCycleImpl));

        public InboundSessionLifeCycleImpl(Session context, Call inboundCall)
            : base(context, inboundCall)
        {
        }

        protected override void initializeCallSessionInternal()
        {
            applyCallSettings();
        }

        public override void Close()
        {
            try
            {
                ClosePreviousCallSession();
                DVCallState state = context.CallSession.State;
                if (state == DVCallState.DVCS_RECV_RINGING || state == DVCallState.DVCS_RECV_PREPARING)
                {
                    context.CallSession.Refuse();
                }
                else
                {
                    context.CallSession.Hangup();
                }
            }
            catch (Exception ex)
            {
                logger.debug("Exception at Refuse/Hangup method");
                logger.error(ex);
            }
        }
    }
}
