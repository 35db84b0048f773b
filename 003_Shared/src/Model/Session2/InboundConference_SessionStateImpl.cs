using MediaEngineLib;
using Shared.Common;
using Shared.Events;
using Shared.Model.Common;
using Shared.Model.Conference2;

namespace Shared.Model.Session2
{
    /// <summary>
    /// State of an invitation to a conference that has no call yet: its status follows the conference.
    /// </summary>
    public class InboundConference_SessionStateImpl : ISessionState
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(InboundConference_SessionStateImpl));

        private readonly Session context;
        private readonly Conference2.IConference conference;

        private SessionStatus status = SessionStatus.Ringing;
        private MediaMode preferredMode = MediaMode.Unknown;
        private bool isCallAutoEscalationEnabled = true;

        public InboundConference_SessionStateImpl(Session context, Conference2.IConference conference)
        {
            this.context = context;
            this.conference = conference;
        }

        public SessionStatus Status
        {
            get { return status; }
            set
            {
                logger.debug("InboundConference_SessionStateImpl::set_Status, value=={0} ", value);
                if (!context.LifeCycle.CheckNewSessionStatus(value))
                {
                    return;
                }
                SetStatus(value, true);
            }
        }

        public void SetStatus(SessionStatus newStatus, bool skeepChecking)
        {
            if (!skeepChecking && !context.LifeCycle.CheckNewSessionStatus(newStatus))
            {
                return;
            }
            if (status == newStatus)
            {
                return;
            }
            status = newStatus;
            context.OnStatusChanged.fire(context, status);
            ServiceFactory.getEngineService().OnSessionStatusChanged.fire(context, status);
        }

        public bool IsHoldEnabled
        {
            get { return false; }
            set { }
        }

        public ISimpleContact Contact
        {
            get { return conference.InvitationContact; }
        }

        public MediaMode PreferredMode
        {
            get { return preferredMode; }
            set { preferredMode = value; }
        }

        public bool IsVideoSendingPaused
        {
            get { return false; }
            set { }
        }

        public bool IsRealEstablished
        {
            get { return false; }
        }

        public bool IsCallAutoEscalationEnabled
        {
            get { return isCallAutoEscalationEnabled; }
            set { isCallAutoEscalationEnabled = value; }
        }

        public void OfferMediaMode(MediaMode mode, DVMediaMode videomode, bool bLocalOffer)
        {
            preferredMode = mode;
        }

        public void Hold()
        {
            throw new ControllerException(ControllerErrorCode.CallHoldError);
        }

        public void Resume()
        {
            throw new ControllerException(ControllerErrorCode.CallResumeError);
        }

        public void SendDtmfTone(DtmfTone tone)
        {
            throw new ControllerException(ControllerErrorCode.DTMFSendError);
        }

        public void Initialize()
        {
            conference.OnStateChanged += conference_OnStateChanged;
        }

        public void Shutdown()
        {
            conference.OnStateChanged -= conference_OnStateChanged;
        }

        private void conference_OnStateChanged(ConferenceActivityStatus state, ConferenceEngineError error)
        {
            logger.debug("conference_OnStateChanged {0}, {1}", state, error);
            switch (state)
            {
                case ConferenceActivityStatus.InitializationPending:
                case ConferenceActivityStatus.Initializing:
                case ConferenceActivityStatus.AcceptPending:
                    Status = SessionStatus.Ringing;
                    break;
                case ConferenceActivityStatus.Accepting:
                case ConferenceActivityStatus.Connecting:
                    Status = SessionStatus.Connecting;
                    break;
                case ConferenceActivityStatus.Finished:
                case ConferenceActivityStatus.Invalid:
                    Status = SessionStatus.Closed;
                    break;
                default:
                    break;
            }
        }
    }
}
