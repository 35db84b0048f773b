using System;
using Shared.Model.Common;

namespace Shared.Model.Session2
{
    /// <summary>
    /// View of an invitation to a conference that has no call yet: nothing to show or share until it is accepted.
    /// </summary>
    public class InboundConference_SessionViewImpl : ISessionView
    {
        private readonly Session context;
        private readonly Conference2.IConference conference;
        private SessionFECCImpl feccManager;

        public InboundConference_SessionViewImpl(Session context, Conference2.IConference conference)
        {
            this.context = context;
            this.conference = conference;
        }

        public NetworkInfo NetworkHealth
        {
            get { return null; }
        }

        public Certificate RemoteCertificate
        {
            get { return null; }
        }

        public IntPtr VideoWindow { get; set; }

        public IntPtr DualVideoWindow { get; set; }

        public TimeSpan CallDuration
        {
            get { return TimeSpan.Zero; }
        }

        public ISessionFECC CameraControl
        {
            get
            {
                if (feccManager == null)
                {
                    feccManager = new SessionFECCImpl(context);
                }
                return feccManager;
            }
        }

        public IntPtr CapturedWindow
        {
            get { return IntPtr.Zero; }
        }

        public ReceptionStatus ChannelStatus
        {
            get { return ReceptionStatus.Unknown; }
        }

        public bool IsOutgoingPresentation
        {
            get { return false; }
        }

        public bool IsIncomingPresentation
        {
            get { return false; }
        }

        public void StartDataSharing(IntPtr hwnd, string title)
        {
            throw new ControllerException(ControllerErrorCode.StartDataSharingFailed);
        }

        public void StopDataSharing()
        {
        }

        public bool IsWindowSharable(IntPtr hwnd)
        {
            return false;
        }

        public void Initialize()
        {
        }

        public void Shutdown()
        {
            if (feccManager != null)
            {
                feccManager.Release();
                feccManager = null;
            }
        }
    }
}
