using System;
using MediaEngineLib;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model.Common;

namespace Shared.Model.Session2
{
    public abstract class SessionLifeCycleImpl : ISessionLifeCycle
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(SessionLifeCycleImpl));

        protected Session context;

        private Call subscribedCall;
        private Call previousCallSession;
        private bool isClosed;

        protected SessionLifeCycleImpl(Session context)
        {
            this.context = context;
        }

        public virtual void InitializeCallSession()
        {
            initializeCallSessionInternal();
            addCallSessionEvents();
        }

        protected virtual void initializeCallSessionInternal()
        {
            applyCallSettings();
        }

        /// <summary>
        /// Applies the default call settings (bandwidths, media modes, metadata) to the engine's call.
        /// </summary>
        protected void applyCallSettings()
        {
            try
            {
                DefCallSettings callSettings = ServiceFactory.getCallSettingsService();
                context.CallSession.MaximumReceiveBitrate = callSettings.PreferredReceiveBandwidth;
                context.CallSession.MaximumTransmitBitrate = callSettings.PreferredTransmitBandwidth;
                context.CallSession.UseRemoteOffer = callSettings.UseRemoteOffer;
                context.CallSession.AllowedAudioMode = DefCallSettings.toDVMediaMode(callSettings.AllowedMediaMode);
                context.CallSession.AllowedVideoMode = DefCallSettings.toDVMediaMode(callSettings.AllowedMediaMode);
                context.CallSession.CallInfo.MetaData = callSettings.MetaData;
                callSettings.MetaData = "";
                context.CallSession.CallInfo.SynchronizationPending = callSettings.SynchronizationPending;
            }
            catch (Exception ex)
            {
                logger.debug("Session is not initialized");
                logger.error(ex);
            }
        }

        public virtual void ReinitializeCallSession(Call meCall)
        {
            removeCallSessionEvents();
            if (context.CallSession != null && !context.CallSession.isEqual(meCall))
            {
                ClosePreviousCallSession();
                previousCallSession = context.CallSession;
            }
            context.CallSession = meCall;
            initializeCallSessionInternal();
            addCallSessionEvents();
        }

        public virtual void ClearCallSession()
        {
            removeCallSessionEvents();
            ClosePreviousCallSession();
        }

        public abstract void Detach();

        public abstract void Open();

        public abstract void Close();

        public virtual void AcceptTransfer()
        {
            try
            {
                Call transferredCall = context.CallSession.AcceptTransfer();
                context.ReInitialize(transferredCall);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.TransferError);
            }
        }

        public virtual void Transfer(ISimpleContact contact)
        {
            try
            {
                context.CallSession.Transfer(contact.Url, contact.DisplayName);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.TransferError);
            }
        }

        public virtual bool CheckNewSessionStatus(SessionStatus newStatus)
        {
            // a closed session does not come back
            if (isClosed)
            {
                return false;
            }
            isClosed = (newStatus == SessionStatus.Closed);
            return true;
        }

        public virtual EndReasonCode CallEndReasonCode
        {
            get
            {
                try
                {
                    Shared.Model.Common.ICallInfo info = context.GetCallInfo();
                    if (info != null)
                    {
                        return info.EndReasonCode;
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return EndReasonCode.Unknown;
            }
        }

        public virtual bool IsTransferSupport
        {
            get
            {
                try
                {
                    Shared.Model.Common.ICallInfo info = context.GetCallInfo();
                    return info != null && info.RemoteSupportsTransfer;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    return false;
                }
            }
        }

        public virtual long SipInviteResponseCode
        {
            get
            {
                try
                {
                    Shared.Model.Common.ICallInfo info = context.GetCallInfo();
                    if (info != null)
                    {
                        return info.SignalingInfo.SIPInviteResponseCode;
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return 0;
            }
        }

        public virtual string SipInviteResponseMessage
        {
            get
            {
                try
                {
                    Shared.Model.Common.ICallInfo info = context.GetCallInfo();
                    if (info != null)
                    {
                        return info.SignalingInfo.SIPInviteResponseMessage;
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Hangs up and removes the call this session had before it was reinitialized with another one.
        /// </summary>
        protected void ClosePreviousCallSession()
        {
            Call previous = previousCallSession;
            previousCallSession = null;
            if (previous == null || previous.isEqual(context.CallSession))
            {
                return;
            }
            try
            {
                previous.Hangup();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            try
            {
                previous.Remove();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        protected void addCallSessionEvents()
        {
            subscribedCall = context.CallSession;
            if (subscribedCall != null)
            {
                subscribedCall.OnCallState += callSession_OnCallState;
                subscribedCall.OnTransferOffered += callSession_OnTransferOffered;
            }
        }

        protected void removeCallSessionEvents()
        {
            if (subscribedCall != null)
            {
                try
                {
                    subscribedCall.OnCallState -= callSession_OnCallState;
                    subscribedCall.OnTransferOffered -= callSession_OnTransferOffered;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                subscribedCall = null;
            }
        }

        private void callSession_OnTransferOffered(Call pCall, string targetURL, string targetDisplayName)
        {
            logger.debug("callSession_OnTransferOffered {0}, {1}", targetURL, targetDisplayName);
            context.OnTransferOffer.fire(context, ContactFactory.CreateSipContact(targetURL, targetDisplayName));
        }

        private void callSession_OnCallState(Call pCall, DVCallState nState, DVCallMode nMode, DVCallMode nNextMode, DVCallReasonCode reasonCode, int sipResultCode)
        {
            if (nState != DVCallState.DVCS_FINISHED)
            {
                return;
            }
            logger.debug("callSession_OnCallState: call finished, reason={0}, sip={1}", reasonCode, sipResultCode);

            // the call is over: let the UI look at the session before it goes away, then remove it
            context.OnBeforeClosed.fire(context);
            Session session = context;
            DispatcherCall close = () =>
            {
                try
                {
                    Engine engine = ServiceFactory.getEngineService();
                    if (engine != null)
                    {
                        engine.RemoveSession(session);
                    }
                    session.Shutdown();
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            };
            close.AsyncCall();
        }
    }
}
