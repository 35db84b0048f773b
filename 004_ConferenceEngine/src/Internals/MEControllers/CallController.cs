using MediaEngineLib;
using ConferenceEngine.Common;
using ConferenceEngine.Internals.MECommon;

namespace ConferenceEngine.Internals.MEControllers
{
    internal partial class CallController
    {
        #region Fields
        readonly Logger _Logger;
        Call _Call;
        #endregion

        #region CallController general events
        internal ICustomEvent<CallController, SessionStatus> OnStatusChanged;
        #endregion

        #region Ctor
        internal CallController(Call call)
            : this(call, false)
        {
        }

        #endregion

        #region Private methods

        void callSession_OnCallState(Call pCall, DVCallState nState, DVCallMode nMode, DVCallMode nNextMode, DVCallReasonCode reasonCode, int SIPResultCode)
        {
            if (nState == DVCallState.CS_GONE || nState == DVCallState.CS_IDLE)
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
        private DVCallState State
        {
            get
            {
                try
                {
                    if (_Call == null)
                        return DVCallState.CS_GONE;

                    return _Call.State;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return DVCallState.CS_GONE;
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
        private DVCallMode Mode
        {
            get
            {
                try
                {
                    if (_Call == null)
                        return DVCallMode.CM_SENDRECV;

                    return _Call.Mode;
                }
                catch (System.Exception exc)
                {
                    _Logger.error(exc);
                    return DVCallMode.CM_SENDRECV;
                }
            }
        }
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

        private static SessionStatus TranslateToStatus(DVCallState state, DVCallMode mode)
        {
            switch (state)
            {
                // Calling
                case DVCallState.CS_INVITING:
                case DVCallState.CS_PROCEEDING:
                case DVCallState.CS_PROGRESS:
                    return SessionStatus.Calling;
                case DVCallState.CS_INCOMING:
                    return SessionStatus.Ringing;
                case DVCallState.CS_ACCEPTING:
                case DVCallState.CS_ESTABLISHING:
                case DVCallState.CS_CANCELING:
                    return SessionStatus.Connecting;
                case DVCallState.CS_ESTABLISHED:
                case DVCallState.CS_RENEGOTIATING:
                case DVCallState.CS_RENEGOTIATING_RESUME:
                case DVCallState.CS_SENDONLY_RENEGOTIATING_HOLD:
                    if (mode == DVCallMode.CM_INACTIVE) return SessionStatus.Hold;
                    if (mode == DVCallMode.CM_RECVONLY) return SessionStatus.RemoteHold;
                    return SessionStatus.InCall;
                case DVCallState.CS_TRANSFER_ACCEPTED:
                    return SessionStatus.TransferAccepted;
                case DVCallState.CS_TRANSFER_OFFERED:
                    return SessionStatus.TransferOffered;
                case DVCallState.CS_TRANSFERRING:
                    return SessionStatus.TransferInProgress;
                default:
                    return SessionStatus.Finished;
            }
        }

        internal bool IsSelfOutgoingCall { get; private set; }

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
