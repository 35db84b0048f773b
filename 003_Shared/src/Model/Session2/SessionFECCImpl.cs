/*
 * Wraps a call's far-end camera control manager so a session can ask which camera axes are
 * available and send pan, tilt and zoom commands. The constructor caches the session's call, reads
 * its manager and subscribes to the call's FECC state updates. Each update re-reads the manager
 * and raises the session's FECC state event, so listeners should re-check the Is...Enable
 * properties at that point. Release must be called to unsubscribe; after it the manager is null,
 * every command does nothing and every query returns false. Errors from the media engine are
 * logged and never passed on to callers.
 */
using System;
using Shared.Events;
using Shared.Extension;
using MediaEngineLib;

namespace Shared.Model.Session2
{
    partial class SessionFECCImpl : ISessionFECC
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(SessionFECCImpl));
        private readonly Session Context;

        /// <summary>
        /// Null when the call offered no readable manager or after Release; every command and query
        /// checks it first.
        /// </summary>
        private IFECCManager Manager;
        private byte VideoSourceID;
        private Call callSession;

        public SessionFECCImpl(Session context)
        {
            Context = context;
            callSession = context.CallSession;
            if (callSession != null)
            {
                try
                {
                    // Reading the manager can throw; the failure is logged and Manager stays null.
                    // The state handler below is still attached, so a manager that appears later
                    // is picked up.
                    Manager = callSession.FECCManager;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                callSession.OnUpdatedFECCState += call_OnUpdatedFECCState;
            }
        }

        internal void Release()
        {
            if (callSession != null)
            {
                try
                {
                    // Unsubscribing before the reference is dropped stops the call from firing
                    // into a released object.
                    callSession.OnUpdatedFECCState -= call_OnUpdatedFECCState;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                callSession = null;
            }
            Manager = null;
        }

        private void call_OnUpdatedFECCState(Call pCall)
        {
            try
            {
                // The manager is read from the session's current call, not from pCall, so it
                // follows whatever call the session holds now.
                if (Context != null && Context.CallSession != null)
                {
                    Manager = Context.CallSession.FECCManager;
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            // The event fires even when re-reading the manager failed, so listeners still refresh.
            OnUpdatedState.fire(Context);
        }

        public CustomEvent<Session> OnUpdatedState
        {
            get
            {
                return Context.OnUpdateFECCState;
            }
        }
        public bool IsEnable
        {
            get
            {
                // True when at least one axis is supported. Each check catches its own errors, so
                // a failing query counts as false instead of throwing.
                return IsZoomEnable || IsPanEnable || IsTiltEnable;
            }
        }

        public bool IsZoomEnable
        {
            get
            {
                try
                {
                    return Manager != null && Manager.IsZoomSupported(VideoSourceID);
                }
                catch (Exception ex)
                {
                    logger.warn("zoom unsupported: " + ex);
                    return false;
                }
            }
        }
        public bool IsPanEnable
        {
            get
            {
                try
                {
                    return Manager != null && Manager.IsPanSupported(VideoSourceID);
                }
                catch (Exception ex)
                {
                    logger.warn("pan unsupported: " + ex);
                    return false;
                }
            }
        }
        public bool IsTiltEnable
        {
            get
            {
                try
                {
                    return Manager != null && Manager.IsTiltSupported(VideoSourceID);
                }
                catch (Exception ex)
                {
                    logger.warn("tilt unsupported: " + ex);
                    return false;
                }
            }
        }

        public void Execute(FECCCommand command)
        {
            if (Manager == null)
                return;
            try
            {
                // Sends a single discrete step. Start and Stop below instead bracket a continuous
                // movement and are meant to be called as a pair.
                Manager.SendCommandPTZF((byte)command.getDVFECCCommand(), 0);
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }
        public void Start(FECCCommand command)
        {
            Execute(command, true);
        }
        public void Stop(FECCCommand command)
        {
            Execute(command, false);
        }

        /// <summary>
        /// Start and Stop map a command to the same byte, so a Stop is expected to pass the same
        /// command its Start used.
        /// </summary>
        private void Execute(FECCCommand command, bool isStart)
        {
            if (Manager == null)
                return;
            byte val = (byte)command.getDVFECCCommand();
            try
            {
                if (isStart)
                {
                    Manager.SendCommandPTZFStart(val);
                }
                else
                {
                    Manager.SendCommandPTZFStop(val);
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// These wrappers each send one discrete step through Execute(FECCCommand).
        /// </summary>
        public void PanLeft()
        {
            Execute(FECCCommand.PanLeft);
        }
        public void PanRight()
        {
            Execute(FECCCommand.PanRight);
        }
        public void TiltUp()
        {
            Execute(FECCCommand.TiltUp);
        }
        public void TiltDown()
        {
            Execute(FECCCommand.TiltDown);
        }
        public void ZoomIn()
        {
            Execute(FECCCommand.ZoomIn);
        }
        public void ZoomOut()
        {
            Execute(FECCCommand.ZoomOut);
        }
    }
}
