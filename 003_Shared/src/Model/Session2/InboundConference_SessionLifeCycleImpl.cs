using System;
using MediaEngineLib;
using Shared.Common;
using Shared.Model.Common;

namespace Shared.Model.Session2
{
    /// <summary>
    /// Life cycle of an invitation to a conference that has no call yet:
    /// Open accepts the invitation and turns the session into a conference call session, Close rejects it.
    /// </summary>
    public class InboundConference_SessionLifeCycleImpl : ISessionLifeCycle
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(InboundConference_SessionLifeCycleImpl));

        private readonly Session context;
        private readonly Conference2.IConference conference;
        private bool isClosed;

        public InboundConference_SessionLifeCycleImpl(Session context, Conference2.IConference conference)
        {
            this.context = context;
            this.conference = conference;
        }

        public void InitializeCallSession()
        {
            // an invitation has no call until it is accepted
        }

        public void ReinitializeCallSession(Call meCall)
        {
            logger.debug("ReinitializeCallSession: the invitation {0} has no call to replace", conference.ID);
        }

        public void ClearCallSession()
        {
        }

        public void Detach()
        {
        }

        public void Open()
        {
            Engine engine = ServiceFactory.getEngineService();
            try
            {
                engine.HoldActiveSession();
            }
            catch (ControllerException ex)
            {
                logger.error(ex);
            }
            try
            {
                conference.Accept();
                context.ReInitialize(conference.ConferenceCall, conference, context.State.PreferredMode);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.CallAnswerError);
            }
        }

        public void Close()
        {
            try
            {
                conference.Reject();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            context.State.Status = SessionStatus.Closed;
        }

        public void AcceptTransfer()
        {
            throw new ControllerException(ControllerErrorCode.TransferError);
        }

        public void Transfer(ISimpleContact contact)
        {
            throw new ControllerException(ControllerErrorCode.TransferError);
        }

        public bool CheckNewSessionStatus(SessionStatus newStatus)
        {
            if (isClosed)
            {
                return false;
            }
            isClosed = (newStatus == SessionStatus.Closed);
            return true;
        }

        public EndReasonCode CallEndReasonCode
        {
            get { return EndReasonCode.StillActive; }
        }

        public bool IsTransferSupport
        {
            get { return false; }
        }

        public long SipInviteResponseCode
        {
            get { return 0; }
        }

        public string SipInviteResponseMessage
        {
            get { return null; }
        }
    }
}
