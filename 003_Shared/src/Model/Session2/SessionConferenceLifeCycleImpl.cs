/*
 * Session lifecycle for a conference's engine call: it binds a call given at construction as the
 * session's call session, applies the user's call settings to it, and implements opening, closing
 * and clearing. Open puts other active sessions on hold, marks the session in call and answers.
 * Close closes any earlier call session before hanging up. Failures are logged, except a failed
 * answer, which is reported as CallAnswerError.
 */
using System;
using MediaEngineLib;
using Shared.Extension;
using Shared.Logger;
using Shared.Model.Common;

namespace Shared.Model.Session2
{
    public class SessionConferenceLifeCycleImpl : SessionLifeCycleImpl 
    {
        private static Logger.Logger logger = new Logger.Logger(typeof(SessionConferenceLifeCycleImpl));
        private MediaEngineLib.Call pCall;
        
        public SessionConferenceLifeCycleImpl(Session context, MediaEngineLib.Call pCall)
            : base(context)
        {
            this.pCall = pCall;
        }
        /// <summary>
        /// Assigns the stored call before delegating, so the base initialization and everything
        /// after it see this call as context.CallSession.
        /// </summary>
        public override void InitializeCallSession()
        {
            context.CallSession = pCall;
            base.InitializeCallSession();
        }

        protected override void initializeCallSessionInternal()
        {
            try
            {
                DefCallSettings callSettings = ServiceFactory.getCallSettingsService();
                context.CallSession.MaximumReceiveBitrate = callSettings.PreferredReceiveBandwidth;
                context.CallSession.MaximumTransmitBitrate = callSettings.PreferredTransmitBandwidth;
                context.CallSession.UseRemoteOffer = callSettings.UseRemoteOffer;
                // Audio and video modes are both derived from the same AllowedMediaMode setting.
                context.CallSession.AllowedAudioMode = DefCallSettings.toDVMediaMode(callSettings.AllowedMediaMode);
                context.CallSession.AllowedVideoMode = DefCallSettings.toDVMediaMode(callSettings.AllowedMediaMode);
                context.CallSession.CallInfo.MetaData = callSettings.MetaData;
                // Metadata is consumed here: it is cleared after being copied, so it is attached
                // only to this one call session.
                callSettings.MetaData = "";
                context.CallSession.CallInfo.SynchronizationPending = callSettings.SynchronizationPending;
                SessionStatus status = context.CallSession.getSessionStatus();
                context.State.Status = status;
                context.State.IsHoldEnabled = context.CallSession.getHoldEnabled();
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the settings applied so far in place; it is
                // only logged.
                logger.debug("Session is not initialized");
                logger.error(ex);
            }
        }

        public override void ClearCallSession()
        {
            try
            {
                // The engine call is removed before the base clears its state. If Remove throws,
                // the base clear is skipped and the exception is only logged.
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
                context.CallSession.Hangup();
            }
            catch (Exception ex)
            {
                logger.debug("Exception at Hangup method");
                logger.error(ex);
            }
        }
        
        /// <summary>
        /// Intentionally empty: this lifecycle has nothing to detach.
        /// </summary>
        public override void Detach()
        {
        }

        /// <summary>
        /// Status becomes Connecting first. A failure to hold the active session is logged and
        /// ignored. Only ControllerException is caught there, and holding a finished session is
        /// called out separately in the log.
        /// </summary>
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
                // Status is set to InCall before answering. If Answer throws, the caller gets
                // CallAnswerError.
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
