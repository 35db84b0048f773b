using System;
using MediaEngineLib;
using Shared.Logger;
using Shared.Model.Common;

namespace Shared.Model.Session2
{
    /// <summary>
    /// Life cycle of an incoming call: Open answers it, Close refuses (still ringing) or hangs it up.
    /// </summary>
    public class InboundSessionLifeCycleImpl : SessionLifeCycleImpl
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(InboundSessionLifeCycleImpl));

        private Call inboundCall;

        public InboundSessionLifeCycleImpl(Session context, Call inboundCall)
            : base(context)
        {
            this.inboundCall = inboundCall;
        }

        public override void InitializeCallSession()
        {
            context.CallSession = inboundCall;
            base.InitializeCallSession();
        }

        public override void ClearCallSession()
        {
            try
            {
                context.CallSession.Remove();
                base.ClearCallSession();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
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

        public override void Detach()
        {
            removeCallSessionEvents();
        }

        public override void Open()
        {
            Engine engine = ServiceFactory.getEngineService();
            context.State.Status = SessionStatus.Connecting;
            try
            {
                engine.HoldActiveSession();
            }
            catch (ControllerException ex)
            {
                logger.error(ex);
                if (ex.ErrorCode == ControllerErrorCode.CallHoldError && engine.IsActiveSessionFinished())
                {
                    logger.error("Hold a finished call");
                }
            }
            try
            {
                context.State.SetStatus(SessionStatus.InCall, true);
                context.CallSession.Answer();
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.CallAnswerError);
            }
        }
    }
}
