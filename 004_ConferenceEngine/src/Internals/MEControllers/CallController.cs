/*
 * Wraps one media-engine Call. It forwards the call's state callbacks as SessionStatus values
 * through OnStatusChanged and signals CallsController.CallEnded when the call reaches FINISHED or
 * IDLE. Its property reads fall back to defaults (empty string, Finished or active mode) when the
 * call is null or the read throws, and Invite, Answer and Transfer report success as a bool
 * instead of throwing. cleanup detaches the callbacks and drops the call, after which reads return
 * their defaults and actions return false.
 */
using MediaEngineLib;
using ConferenceEngine.Common;
using ConferenceEngine.Internals.MECommon;

namespace ConferenceEngine.Internals.MEControllers
{
    internal partial class CallController
    {
        #region Fields
        readonly Logger _Logger;
        /// <summary>
        /// Set to null by cleanup; members check it before use.
        /// </summary>
        Call _Call;
        #endregion

        #region CallController general events
        internal ICustomEvent<CallController, SessionStatus> OnStatusChanged;
        #endregion

        #region Ctor
        /// <summary>
        /// Defaults isSelfOutgoingCall to false.
        /// </summary>
        internal CallController(Call call)
            : this(call, false)
        {
        }

        internal CallController(Call call, bool isSelfOutgoingCall)
        {
            _Logger = new Logger(this);
            _Call = call;
            IsSelfOutgoingCall = isSelfOutgoingCall;
            OnStatusChanged = CustomEventFactory.CreateCustomEvent<CallController, SessionStatus>();
            _Call.OnCallState += callSession_OnCallState;
            _Call.OnUpdatedInfo += callSession_OnUpdatedInfo;
        }

        /// <summary>
        /// Detaches the call callbacks first, then releases OnStatusChanged and drops the call. A
        /// failure while detaching is logged and does not stop the rest.
        /// </summary>
        internal void cleanup()
        {
            if (_Call != null)
            {
                try
                {
                    _Call.OnCallState -= callSession_OnCallState;
                    _Call.OnUpdatedInfo -= callSession_OnUpdatedInfo;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                }
            }
            OnStatusChanged.cleanup();
            _Call = null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// CallEnded fires before OnStatusChanged, so its subscribers learn of the end first. Both
        /// FINISHED and IDLE translate to Finished in the status event.
        /// </summary>
        void callSession_OnCallState(Call pCall, DVCallState nState, DVCallMode nMode, DVCallMode nNextMode, DVCallReasonCode reasonCode, int SIPResultCode)
        {
            if (nState == DVCallState.DVCS_FINISHED || nState == DVCallState.DVCS_IDLE)
            {
                CallsController.CallEnded.fire(this);
            }
            OnStatusChanged.fire(this, TranslateToStatus(nState, nMode));
        }

        void callSession_OnUpdatedInfo(Call pCall)
        {

        }

        #endregion

        #region Private properties
        /// <summary>
        /// Reports FINISHED when there is no call or the read throws.
        /// </summary>
        private DVCallState State
        {
            get
            {
                try
                {
                    if (_Call == null)
                        return DVCallState.DVCS_FINISHED;

                    return _Call.State;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return DVCallState.DVCS_FINISHED;
                }
            }
        }
        #endregion

        #region Internal properties
        internal Call Call
        {
            get
            {
                try
                {
                    return _Call;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return null;
                }
            }
        }

        internal string RemoteContact
        {
            get
            {
                try
                {
                    if (_Call == null)
                        return "";

                    return _Call.CallInfo.RemoteContact;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return "";
                }
            }
        }

        internal string RemoteURI
        {
            get
            {
                try
                {
                    if (_Call == null)
                        return "";

                    // Converts the remote URL to SIP form and returns its compact text; a failure
                    // anywhere in that chain yields an empty string.
                    return _Call.CallInfo.RemoteURL.toSIP().CompactUrl;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return "";
                }
            }
        }

        internal string CallID
        {
            get
            {
                try
                {
                    if (_Call == null)
                        return "";

                    return _Call.CallID;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return "";
                }
            }
        }
        /// <summary>
        /// Falls back to DVCM_ACTIVE, which TranslateToStatus treats as neither hold mode.
        /// </summary>
        private DVCallMode Mode
        {
            get
            {
                try
                {
                    if (_Call == null)
                        return DVCallMode.DVCM_ACTIVE;

                    return _Call.Mode;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return DVCallMode.DVCM_ACTIVE;
                }
            }
        }
        /// <summary>
        /// Finished when there is no call. Otherwise State and Mode are read separately, so each
        /// falls back to its own default if its read fails.
        /// </summary>
        internal SessionStatus SessionStatus
        {
            get
            {
                if (_Call == null)
                    return SessionStatus.Finished;

                return TranslateToStatus(State, Mode);
            }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Only established and mode-negotiation states look at the mode. For example,
        /// DVCS_MODE_OFFERING with DVCM_REMOTE_HOLD gives RemoteHold, with DVCM_LOCAL_HOLD gives
        /// Hold, and with any other mode gives InCall. Every state not listed, including IDLE and
        /// FINISHED, gives Finished.
        /// </summary>
        private static SessionStatus TranslateToStatus(DVCallState state, DVCallMode mode)
        {
            switch (state)
            {
                // Calling
                case DVCallState.DVCS_CALL_INVITING:
                case DVCallState.DVCS_CALL_PREPARING:
                case DVCallState.DVCS_CALL_RINGING:
                    return SessionStatus.Calling;
                case DVCallState.DVCS_RECV_RINGING:
                    return SessionStatus.Ringing;
                case DVCallState.DVCS_RECV_ACCEPTING:
                case DVCallState.DVCS_RECV_PREPARING:
                case DVCallState.DVCS_CANCELING:
                    return SessionStatus.Connecting;
                case DVCallState.DVCS_ESTABLISHED:
                case DVCallState.DVCS_MODE_OFFERING:
                case DVCallState.DVCS_MODE_REPLYING:
                case DVCallState.DVCS_MODE_PREPARING:
                    if (mode == DVCallMode.DVCM_LOCAL_HOLD) return SessionStatus.Hold;
                    if (mode == DVCallMode.DVCM_REMOTE_HOLD) return SessionStatus.RemoteHold;
                    return SessionStatus.InCall;
                case DVCallState.DVCS_TRANSFER_ACCEPTED:
                    return SessionStatus.TransferAccepted;
                case DVCallState.DVCS_TRANSFER_OFFERED:
                    return SessionStatus.TransferOffered;
                case DVCallState.DVCS_TRANSFER_IN_PROGRESS:
                    return SessionStatus.TransferInProgress;
                default:
                    return SessionStatus.Finished;
            }
        }

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        internal bool IsSelfOutgoingCall { get; private set; }

        /// <summary>
        /// Returns false when there is no call or when Invite throws; true only means the call took
        /// the request without throwing.
        /// </summary>
        internal bool Invite()
        {
            try
            {
                if (_Call == null)
                    return false;
                _Call.Invite();
                return true;
            }
            catch (System.Exception exc)
            {
                _Logger.error(exc);
                return false;
            }
        }

        internal bool Answer()
        {
            try
            {
                if (_Call == null)
                    return false;
                _Call.Answer();
                return true;
            }
            catch (System.Exception exc)
            {
                _Logger.error(exc);
                return false;
            }
        }

        /// <summary>
        /// Same contract as Invite, passing the new URI and display name through to the call.
        /// </summary>
        internal bool Transfer(string newURI, string newDisplayName)
        {
            try
            {
                if (_Call == null)
                    return false;
                _Call.Transfer(newURI, newDisplayName);
                return true;
            }
            catch (System.Exception exc)
            {
                _Logger.error(exc);
                return false;
            }
        }

        /// <summary>
        /// Unlike the other readers, this checks for a null call before the try; both paths give an
        /// empty string.
        /// </summary>
        internal string RemoteDisplayName
        {
            get
            {
                if (_Call == null)
                    return "";
                try
                {
                    return _Call.CallInfo.RemoteDisplayName;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return "";
                }
            }
        }
        #endregion
    }
}
