using System;
using MediaEngineLib;
using Shared.Common;
using Shared.Model;

namespace Shared.Model.Session2
{
    public static class SessionExtension
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(SessionExtension));

        /// <summary>
        /// Is video negotiated in the session's call?
        /// </summary>
        public static bool IsVideoCall(this Session session)
        {
            MediaMode mode = session.getMediaMode();
            return mode == MediaMode.AudioVideo || mode == MediaMode.VideoOnly;
        }

        public static string getCallID(this Session session)
        {
            return session.CallSession != null ? session.CallSession.CallID : null;
        }

        /// <summary>
        /// Media mode negotiated in the session's call; Unknown while the call is not established.
        /// </summary>
        public static MediaMode getMediaMode(this Session session)
        {
            try
            {
                Call call = session.CallSession;
                if (call == null || !session.isSessionEstablished())
                {
                    return MediaMode.Unknown;
                }
                if (call.HasVideo != 0)
                {
                    return call.AllowAudio != 0 ? MediaMode.AudioVideo : MediaMode.VideoOnly;
                }
                return MediaMode.AudioOnly;
            }
            catch (Exception ex)
            {
                logger.error(ex);
                return MediaMode.Unknown;
            }
        }

        public static bool isEmergencyCall(this Session session)
        {
            ISimpleContact contact = session.State.Contact;
            if (contact == null || contact.Url == null)
            {
                return false;
            }
            return ServiceFactory.getEngineService().GetEmergencyNumber(contact.Url) != null;
        }

        public static bool isSessionEstablished(this Session session)
        {
            SessionStatus status = session.State.Status;
            return status == SessionStatus.InCall ||
                status == SessionStatus.Hold ||
                status == SessionStatus.RemoteHold ||
                status == SessionStatus.Mutation;
        }

        public static bool isSessionRinging(this Session session)
        {
            SessionStatus status = session.State.Status;
            return status == SessionStatus.Ringing ||
                status == SessionStatus.Calling ||
                status == SessionStatus.Connecting;
        }
    }
}
