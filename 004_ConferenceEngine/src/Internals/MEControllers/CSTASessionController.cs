/*
 * Wraps one CSTA session. The constructor subscribes to the session's callbacks. Each callback
 * logs its request, response or state change and re-fires it through an internal event, whose
 * handler parses the XML into CSTAAction objects and raises success, failure or transport-error
 * events for subscribers. Outgoing commands are built as CSTA objects, checked against the session
 * state, serialized to XML by SendCommand and sent on the session. Incoming CSTA events are
 * acknowledged automatically, while other requests are left for the subscriber to consume or
 * reject. cleanup detaches everything, hangs up a still-valid session and drops it, after which
 * Status reports Invalid and commands return early.
 */
using System;
using System.Text.RegularExpressions;

using MediaEngineLib;
using ConferenceEngine.Common;
using ConferenceEngine.Internals.CSTASerializer;
using ConferenceEngine.Internals.MECommon;
using CSTALib;
using System.Runtime.InteropServices;



namespace ConferenceEngine.Internals.MEControllers
{
    internal class CSTASessionController
    {
        #region Enums

        /// <summary>
        /// Controller-side view of the session state. TranslateState maps each library state to one
        /// of these, and any unmapped state becomes Invalid.
        /// </summary>
        internal enum CSTASessionStatus
        {
            Invalid = 0,
            Idle = 1,
            Inviting = 2,
            Receiving = 3,
            Established = 4,
            Finished = 5,
        }

        /// <summary>
        /// SIP response codes grouped by class. The LOWEST_*, MIN_ALLOWED and MAX_ALLOWED members
        /// are aliases that share a value with a real code, so LOWEST_CLIENT_ERROR is 400 and
        /// LOWEST_SERVER_ERROR is 500; a logged name for such a value may show either alias.
        /// </summary>
        internal enum SipResultCode
        {
            MIN_ALLOWED = INFO_TRYING,              // Lowest value allowed

            // Informational 1xx
            LOWEST_INFORMATIONAL = INFO_TRYING,     // Lowest value in this class
            INFO_TRYING = 100,
            INFO_RINGING = 180,
            INFO_FORWARDING = 181,
            INFO_QUEUED = 182,
            INFO_PROGRESS = 183,

            // Success 2xx
            LOWEST_SUCCESS = SUCCESS_OK,            // Lowest value in this class
            SUCCESS_OK = 200,
            SUCCESS_ACCEPTED = 202,

            // Redirection 3xx
            LOWEST_REDIRECTION = REDIR_MULTIPLE_CHOICES,    // Lowest value in this class
            REDIR_MULTIPLE_CHOICES = 300,
            REDIR_MOVED_PERMANENTLY = 301,
            REDIR_MOVED_TEMPORARILY = 302,
            REDIR_USE_PROXY = 305,
            REDIR_ALTERNATIVE_SERVICE = 380,

            // Client failure 4xx
            LOWEST_CLIENT_ERROR = CLIERR_BAD_REQUEST,   // Lowest value in this class
            CLIERR_BAD_REQUEST = 400,
            CLIERR_UNAUTHORIZED = 401,
            CLIERR_PAYMENT_REQUIRED = 402,
            CLIERR_FORBIDDEN = 403,
            CLIERR_NOT_FOUND = 404,
            CLIERR_METHOD_NOT_ALLOWED = 405,
            CLIERR_NOT_ACCEPTABLE = 406,
            CLIERR_PROXY_AUTH_REQUIRED = 407,
            CLIERR_REQUEST_TIMEOUT = 408,
            CLIERR_CONFLICT = 409,
            CLIERR_GONE = 410,
            CLIERR_LENGTH_REQUIRED = 411,
            CLIERR_ENTITY_TOO_LARGE = 413,
            CLIERR_URI_TOO_LARGE = 414,
            CLIERR_UNSUPPORTED_MEDIA_TYPE = 415,
            CLIENT_UNSUPPORTED_URI_SCHEME = 416,
            CLIERR_BAD_EXTENSION = 420,
            CLIERR_EXTENSION_REQUIRED = 421,
            CLIERR_INTERVAL_TOO_BRIEF = 423,
            CLIERR_TEMPORARILY_UNAVAILABLE = 480,
            CLIERR_CALL_LEG_NONEXISTENT = 481,
            CLIERR_LOOP_DETECTED = 482,
            CLIERR_TOO_MANY_HOPS = 483,
            CLIERR_ADDRESS_INCOMPLETE = 484,
            CLIERR_AMBIGUOUS = 485,
            CLIERR_BUSY_HERE = 486,
            CLIERR_REQUEST_TERMINATED = 487,
            CLIERR_NOT_ACCEPTABLE_HERE = 488,
            CLIERR_BAD_EVENT = 489,

            // Server failure 5xx
            LOWEST_SERVER_ERROR = SRVERR_INTERNAL_ERROR,    // Lowest value in this class
            SRVERR_INTERNAL_ERROR = 500,
            SRVERR_NOT_IMPLEMENTED = 501,
            SRVERR_BAD_GATEWAY = 502,
            SRVERR_SERVICE_UNAVAILABLE = 503,
            SRVERR_SERVER_TIMEOUT = 504,
            SRVERR_VERSION_NOT_SUPPORTED = 505,

            // Global failure 6xx
            LOWEST_FAILURE = FAIL_BUSY_EVERYWHERE,      // Lowest value in this class
            FAIL_BUSY_EVERYWHERE = 600,
            FAIL_DECLINE = 603,
            FAIL_DOES_NOT_EXIST_ANYWHERE = 604,
            FAIL_NOT_ACCEPTABLE = 606,
            MAX_ALLOWED = 699          // Highest value allowed
        };
        #endregion


        #region Fields
        readonly Logger _Logger;
        /// <summary>
        /// Device URI of this side, sent as the initiating device in MakeConnection.
        /// </summary>
        readonly string _URI;
        /// <summary>
        /// Cached call identifier, filled lazily by CallID on its first successful read from the
        /// session.
        /// </summary>
        string _CallID;
        /// <summary>
        /// The wrapped session; cleanup sets it to null, after which state checks fail and commands
        /// return early.
        /// </summary>
        CSTASession _Session;
        /// <summary>
        /// Optional extensions; StartMonitor attaches monitor extensions only when this and its
        /// notifications are both non-null.
        /// </summary>
        SydenixExtensions _extensions;
        #endregion

        #region Internal events

        /// <summary>
        /// Second-stage events. The session callbacks log and fire these, and the constructor
        /// attaches the parsing handlers onInternalRequest, onInternalResponse and
        /// onInternalSessionState to them.
        /// </summary>
        readonly ICustomEvent<int, string> OnInternalRequest;
        readonly ICustomEvent<int, string, string> OnInternalResponse;
        readonly ICustomEvent<CSTASession, CSTASessionState, DVCSTAReasonCode> OnInternalSessionState;

        #endregion

        #region Controller general events
        /// <summary>
        /// Events raised after parsing; subscribers receive parsed actions, error codes, SIP codes
        /// or translated statuses rather than raw XML.
        /// </summary>
        internal ICustomEvent<CSTASessionStatus> OnCSTASessionStateChanged;
        internal ICustomEvent<FailedEvent> OnFailedEvent;
        internal ICustomEvent<CSTAErrorCode, CSTACommand> OnFailedResponse;
        internal ICustomEvent<CSTAAction> OnRequest;
        internal ICustomEvent<SipResultCode> OnSIPTransportError;
        internal ICustomEvent<CSTAAction> OnSuccessEvent;
        internal ICustomEvent<CSTAAction, CSTAAction> OnSuccessResponse;

        #endregion

        #region Ctor

        /// <summary>
        /// isNewSession only seeds NeedCSTASessionReplacement; the session is subscribed to at
        /// once, so the controller reacts to callbacks from the moment construction ends.
        /// </summary>
        internal CSTASessionController(CSTASession session, SydenixExtensions extensions, string uri, bool isNewSession)
        {
            _Logger = new Logger(this);
            _Session = session;
            _extensions = extensions;
            _URI = uri;
            NeedCSTASessionReplacement = isNewSession;

            OnInternalRequest = CustomEventFactory.CreateCustomEvent<int, string>();
            OnInternalResponse = CustomEventFactory.CreateCustomEvent<int, string, string>();
            OnInternalSessionState = CustomEventFactory.CreateCustomEvent<CSTASession, CSTASessionState, DVCSTAReasonCode>();
            OnCSTASessionStateChanged = CustomEventFactory.CreateCustomEvent<CSTASessionStatus>();
            OnFailedEvent = CustomEventFactory.CreateCustomEvent<FailedEvent>();
            OnFailedResponse = CustomEventFactory.CreateCustomEvent<CSTAErrorCode, CSTACommand>();
            OnRequest = CustomEventFactory.CreateCustomEvent<CSTAAction>();
            OnSIPTransportError = CustomEventFactory.CreateCustomEvent<SipResultCode>();
            OnSuccessEvent = CustomEventFactory.CreateCustomEvent<CSTAAction>();
            OnSuccessResponse = CustomEventFactory.CreateCustomEvent<CSTAAction, CSTAAction>();

            OnInternalRequest.EventHandler += onInternalRequest;
            OnInternalResponse.EventHandler += onInternalResponse;
            OnInternalSessionState.EventHandler += onInternalSessionState;

            // Session callbacks are attached last, after every event and internal handler exists,
            // so any callback arriving from here on finds the full chain in place.
            _Session.OnCSTASessionState += session_OnCSTASessionState;
            _Session.OnIncomingRequest += session_OnRequest;
            _Session.OnIncomingRequestTimeout += session_OnSendResponseTimeout;
            _Session.OnIncomingResponseFailure += session_OnSIPFailedResponseReceived;
            _Session.OnIncomingResponse += session_OnResponse;
        }

        /// <summary>
        /// Tears down in order. It detaches the session callbacks first, so the hangup below is not
        /// dispatched through this controller, and hangs up only while IsValid. It then releases
        /// all events and drops the session. A failure while detaching or hanging up is logged and
        /// does not stop the event cleanup.
        /// </summary>
        internal void cleanup()
        {
            if (_Session != null)
            {
                try
                {
                    _Session.OnCSTASessionState -= session_OnCSTASessionState;
                    _Session.OnIncomingRequest -= session_OnRequest;
                    _Session.OnIncomingRequestTimeout -= session_OnSendResponseTimeout;
                    _Session.OnIncomingResponseFailure -= session_OnSIPFailedResponseReceived;
                    _Session.OnIncomingResponse -= session_OnResponse;
                    if (IsValid)
                    {
                        _Session.Hangup();
                    }
                }
                catch (Exception exc)
                {
                    _Logger.error(exc);
                }
            }
            OnInternalRequest.cleanup();
            OnInternalResponse.cleanup();
            OnInternalSessionState.cleanup();
            OnCSTASessionStateChanged.cleanup();
            OnFailedEvent.cleanup();
            OnFailedResponse.cleanup();
            OnRequest.cleanup();
            OnSIPTransportError.cleanup();
            OnSuccessEvent.cleanup();
            OnSuccessResponse.cleanup();
            // With the session gone, Status reads Invalid and every command or incoming message
            // guarded by CheckSessionState returns early.
            _Session = null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gate for most commands and for incoming messages. It returns true only when a session
        /// exists and is ESTABLISHED. Otherwise it logs at fatal level with the current state, or
        /// Session = NULL, and returns false.
        /// </summary>
        private bool CheckSessionState()
        {
            if (_Session == null || _Session.State != CSTASessionState.CSSS_ESTABLISHED)
            {
                _Logger.fatal("inconsistant session state! " + (_Session != null ? _Session.State.ToString() : "Session = NULL"));
                return false; ;
            }
            return true;
        }

        /// <summary>
        /// Maps library states one to one; for example, CSSS_RECEIVING gives Receiving. Any state
        /// not listed gives Invalid, which IsValid treats as unusable.
        /// </summary>
        private static CSTASessionStatus TranslateState(CSTASessionState state)
        {
            switch (state)
            {
                case CSTASessionState.CSSS_IDLE:
                    return CSTASessionStatus.Idle;
                case CSTASessionState.CSSS_INVITING:
                    return CSTASessionStatus.Inviting;
                case CSTASessionState.CSSS_ESTABLISHED:
                    return CSTASessionStatus.Established;
                case CSTASessionState.CSSS_FINISHED:
                    return CSTASessionStatus.Finished;
                case CSTASessionState.CSSS_RECEIVING:
                    return CSTASessionStatus.Receiving;
                default:
                    return CSTASessionStatus.Invalid;
            }
        }
        /// <summary>
        /// Set only by the constructor from isNewSession; nothing in this class changes it later.
        /// </summary>
        internal bool NeedCSTASessionReplacement { get; private set; }

        /// <summary>
        /// Reads a version number from the remote contact of the session's call. It returns null
        /// when the session, call, call info or contact is null, when reading them throws, or when
        /// no version number follows the marker.
        /// </summary>
        internal int? GetConferenceAPIVersion()
        {
            int? result = null;

            string remoteContact;
            try
            {
                if (_Session == null
                    || _Session.Call == null
                    || _Session.Call.CallInfo == null
                    || _Session.Call.CallInfo.RemoteContact == null)
                {
                    return result;
                }
                remoteContact = _Session.Call.CallInfo.RemoteContact;
            }
            catch (Exception)
            {
                return result;
            }

            // The match is case-insensitive, and the greedy .+ needs at least one character before
            // the marker and lands on its last occurrence. For example, a contact ending in
            // confapi.v12;tag yields 12, while a contact that begins directly with the marker does
            // not match.
            Regex r = new Regex(@".+com\.sydenix\.confapi\.v(\d+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (!r.IsMatch(remoteContact))
                return result;

            Match m = r.Match(remoteContact);
            int t;
            // TryParse fails on digit runs too long for int, for example twenty digits, and result
            // stays null.
            if (m.Groups[1].Success && int.TryParse(m.Groups[1].Value, out t))
                result = t;



            return result;
        }

        /// <summary>
        /// Caches the session's call ID on the first successful read. If the read throws, including
        /// when the session is null, the error is logged, the cached value is returned (possibly
        /// null), and the next call tries again. A cached value survives cleanup.
        /// </summary>
        internal string CallID
        {
            get
            {
                try
                {
                    if (_CallID == null)
                    {
                        _CallID = _Session.CallID;
                    }
                }
                catch (Exception e)
                {
                    _Logger.error(e);
                }
                return _CallID;
            }
        }

        /// <summary>
        /// Invalid when there is no session; otherwise the translated live state.
        /// </summary>
        internal CSTASessionStatus Status
        {
            get
            {
                if (_Session != null)
                    return TranslateState(_Session.State);

                return CSTASessionStatus.Invalid;
            }
        }

        /// <summary>
        /// Evaluates Status twice, so the session state is queried twice. Idle, Inviting, Receiving
        /// and Established count as valid.
        /// </summary>
        internal bool IsValid
        {
            get
            {
                return Status != CSTASessionStatus.Invalid && Status != CSTASessionStatus.Finished;
            }
        }

        /// <summary>
        /// Runs for each response received on the session. Request and response XML are both parsed
        /// under the same ID, and if either fails to parse, the error is logged and no event fires.
        /// A response whose command is a CSTAErrorCode fires OnFailedResponse with the request
        /// re-parsed as a plain command. Any other response fires OnSuccessResponse with the
        /// request and response actions.
        /// </summary>
        private void onInternalResponse(int responseID, string request, string response)
        {
            // Responses that arrive once the session is no longer ESTABLISHED are dropped after a
            // fatal log.
            if (!CheckSessionState())
                return;

            CSTAAction responseAction;
            CSTAAction requestAction;
            try
            {
                responseAction = new CSTAAction(response, responseID);
                requestAction = new CSTAAction(request, responseID);
            }
            catch (Exception exc)
            {
                _Logger.error("CSTAAction object instantiation failed: " + exc);
                return;
            }

            // Only the type of the response command decides failure; any command other than
            // CSTAErrorCode is treated as success.
            if (responseAction.Command is CSTAErrorCode)
            {
                _Logger.debug("FAIL CSTAErrorCode. REQUEST: " + (request ?? "") + ", Response = " + response);
                CSTACommand cstaCommandRequest = CSTASerializer.Serializer.GetCSTACommand(request);
                OnFailedResponse.fire(responseAction.Command as CSTAErrorCode, cstaCommandRequest);
            }
            else
            {
                OnSuccessResponse.fire(requestAction, responseAction);
            }
        }

        /// <summary>
        /// Runs for each incoming request. Unparseable requests are rejected with 501. Requests
        /// flagged as events are acknowledged through ConsumeRequest, then dispatched as
        /// OnFailedEvent for a FailedEvent or as OnSuccessEvent otherwise. All other requests go to
        /// OnRequest unanswered, so the subscriber must call ConsumeRequest or RejectRequest for
        /// them.
        /// </summary>
        private void onInternalRequest(int requestID, string request)
        {
            if (!CheckSessionState())
                return;

            CSTAAction action;
            try
            {
                action = new CSTAAction(request, requestID);
            }
            catch (Exception exc)
            {
                _Logger.error("CSTAAction object instantiation failed: " + exc);
                // The rejection goes straight to the session here instead of through
                // RejectRequest, since no CSTAAction exists to pass.
                _Session.RejectRequest(requestID, (int)SipResultCode.SRVERR_NOT_IMPLEMENTED);
                return;
            }

            if (action.IsEvent)
            {
                // The acknowledgment is sent before any subscriber runs, so an event is answered
                // no matter what the handlers do.
                ConsumeRequest(action);
                if (action.Command is FailedEvent)
                {
                    _Logger.debug("FAIL FailedEvent. REQUEST: " + (request ?? ""));
                    OnFailedEvent.fire(action.Command as FailedEvent);
                }
                else
                {
                    OnSuccessEvent.fire(action);
                }
            }
            else
            {
                OnRequest.fire(action);
            }
        }

        /// <summary>
        /// Always reports the translated status first. Only a Finished state with a non-success
        /// reason also fires OnSIPTransportError, with the reason mapped to a SIP code. For
        /// example, DVARC_InviteTimeout gives 408, DVARC_InviteRejected 603,
        /// DVARC_ServerUnavailable 400, and DVARC_TrunkBusy or DVARC_Unknown 500. Reasons not
        /// listed fire nothing further. Any exception inside the try is logged and swallowed.
        /// </summary>
        private void onInternalSessionState(CSTASession pSession, CSTASessionState newState, DVCSTAReasonCode reasonCode)
        {
            try
            {
                CSTASessionStatus newStatus = CSTASessionController.TranslateState(newState);
                this.OnCSTASessionStateChanged.fire(newStatus);
                if (newStatus == CSTASessionStatus.Finished && reasonCode != DVCSTAReasonCode.DVARC_Success)
                {
                    switch (reasonCode)
                    {
                        case DVCSTAReasonCode.DVARC_NoConnection:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.CLIERR_LOOP_DETECTED); break;
                        case DVCSTAReasonCode.DVARC_BadMethod:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.CLIERR_NOT_FOUND); break;
                        case DVCSTAReasonCode.DVARC_InviteRejected:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.FAIL_DECLINE); break;
                        case DVCSTAReasonCode.DVARC_InviteTimeout:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.CLIERR_REQUEST_TIMEOUT); break;
                        case DVCSTAReasonCode.DVARC_DNSLookupFailed:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.CLIERR_NOT_FOUND); break;
                        case DVCSTAReasonCode.DVARC_ServerUnavailable:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.LOWEST_CLIENT_ERROR); break;
                        case DVCSTAReasonCode.DVARC_TrunkBusy:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.LOWEST_SERVER_ERROR); break;
                        case DVCSTAReasonCode.DVARC_Unknown:
                            this.OnSIPTransportFailure(null, CSTASessionController.SipResultCode.LOWEST_SERVER_ERROR); break;
                    }
                }
            }
            catch (Exception ex)
            {
                _Logger.error(ex);
            }
        }

        /// <summary>
        /// Common path for transport-level failures. The request text is used only in the debug log
        /// and may be null, as it is for failures derived from session state.
        /// </summary>
        private void OnSIPTransportFailure(string request, SipResultCode sipResultCode)
        {
            this._Logger.debug("FAILED SIP REQUEST: "
                + (request ?? "")
                + ", sipResultCode = "
                + sipResultCode);

            this.OnSIPTransportError.fire(sipResultCode);
        }

        /// <summary>
        /// Logs the new state with a millisecond timestamp, then hands off to
        /// onInternalSessionState through the internal event.
        /// </summary>
        private void session_OnCSTASessionState(CSTASession pCSTASession, CSTASessionState newState, DVCSTAReasonCode reasonCode)
        {
            _Logger.info(Environment.NewLine + CallID + " STATE CHANGED: " + newState + ", reasonCode=" + reasonCode + " " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
            OnInternalSessionState.fire(pCSTASession, newState, reasonCode);
        }

        /// <summary>
        /// Logs the raw request before parsing, so unparseable XML still appears in the log.
        /// </summary>
        private void session_OnRequest(CSTASession pCSTASession, int requestID, string request)
        {
            _Logger.info(Environment.NewLine + CallID + " EVENT: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
            _Logger.info(request);
            OnInternalRequest.fire(requestID, request);
        }

        /// <summary>
        /// A timeout reported for an incoming request is surfaced as a 408 transport error.
        /// </summary>
        private void session_OnSendResponseTimeout(CSTASession pCSTASession, int requestID, string request)
        {
            OnSIPTransportFailure(request, SipResultCode.CLIERR_REQUEST_TIMEOUT);
        }

        /// <summary>
        /// The raw SIP code is cast without a range check, so a code with no named member, for
        /// example 499, passes through as its number.
        /// </summary>
        private void session_OnSIPFailedResponseReceived(CSTASession pCSTASession, int requestID, string request, int sipResultCode)
        {
            OnSIPTransportFailure(request, (SipResultCode)sipResultCode);
        }

        /// <summary>
        /// Logs the raw response, then passes the original request and the response on for parsing
        /// under the same ID.
        /// </summary>
        private void session_OnResponse(CSTASession pCSTASession, int responseID, string request, string response)
        {
            _Logger.info(Environment.NewLine + CallID + " RESPONSE: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
            _Logger.info(response);
            OnInternalResponse.fire(responseID, request, response);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Acknowledges a request by sending a response with a null body for its ID. Null or empty
        /// actions are ignored, as are calls while the session is not ESTABLISHED. A failure while
        /// sending is logged, not thrown.
        /// </summary>
        internal void ConsumeRequest(CSTAAction action)
        {
            if (action == null || action.IsEmpty) return;
            try
            {
                if (!CheckSessionState())
                    return;

                _Session.SendResponse(action.ID, null);
            }
            catch (Exception exc)
            {
                _Logger.error("ConsumeEventRequest failed:");
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Rejects a request with the given SIP code, under the same guards and error handling as
        /// ConsumeRequest.
        /// </summary>
        internal void RejectRequest(CSTAAction action, SipResultCode code)
        {
            if (action == null || action.IsEmpty) return;
            try
            {
                if (!CheckSessionState())
                    return;

                _Session.RejectRequest(action.ID, (int)code);
            }
            catch (Exception exc)
            {
                _Logger.error("RejectRequest failed:");
                _Logger.error(exc);
            }
        }

        internal void ConsumeResponse(CSTAAction action)
        {
            try
            {
                if (action == null || action.IsEmpty || !CheckSessionState())
                    return;

            }
            catch (Exception exc)
            {
                _Logger.error("ConsumeResponse failed:");
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Shared send path for every outgoing command. It serializes the command to XML, logs it
        /// with the call ID and time, and sends it on the session. This method checks only for a
        /// null session, so each caller does its own state check. CSTA, COM and other exceptions
        /// are logged and swallowed, so callers cannot tell whether the send succeeded; the reply
        /// comes back through onInternalResponse.
        /// </summary>
        private void SendCommand(CSTACommand command)
        {
            _Logger.debug("Sending... " + command.ToString());
            try
            {
                if (_Session == null)
                {
                    _Logger.fatal("inconsistant session state! _Session == null");
                    return;
                }
                string xmlString = CSTASerializer.Serializer.GetXmlString(command);
                _Logger.info(Environment.NewLine + CallID + " REQUEST: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
                _Logger.info(xmlString);
                _Session.SendRequest(xmlString);
            }
            catch (CstaException exc)
            {
                _Logger.error("CSTAErrorCode: " + exc.ErrorCode);
                _Logger.error(exc);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Unlike the other commands, this one gates on IsValid rather than ESTABLISHED, so a
        /// status request can also go out while the session is Idle, Inviting or Receiving.
        /// </summary>
        internal void RequestSysStatus()
        {
            try
            {
                if (!IsValid)
                {
                    _Logger.fatal("inconsistant session state! " + (_Session != null ? _Session.State.ToString() : "Session = NULL"));
                    return;
                }
                SendCommand(new RequestSystemStatus());
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Requests the feature list; the answer is raised through OnSuccessResponse or
        /// OnFailedResponse.
        /// </summary>
        internal void GetSupportedFeatures()
        {
            try
            {
                if (!CheckSessionState())
                    return;

                SendCommand(new GetCSTAFeatures());
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Builds a MakeConnection initiated from this controller's URI without prompting, carrying
        /// the correlator data. The device count and duration are sent as decimal strings, so 5
        /// becomes "5". The duration is left out entirely when null.
        /// </summary>
        internal void MakeConnection(CorrelatorDataPrivate data, uint initialDevicesCount, uint? duration)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                MakeConnection command = new MakeConnection
                {
                    initiatingDevice = new DeviceID { Value = _URI },
                    autoOriginate = AutoOriginate.doNotPrompt,
                    maxDevices = initialDevicesCount.ToString(),
                    correlatorData = new CorrelatorData { Item = data }
                };
                if (duration.HasValue)
                    command.duration = duration.Value.ToString();

                SendCommand(command);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }
        /// <summary>
        /// Clears one connection, identified by the call ID together with the local device URI.
        /// </summary>
        internal void ClearConnection(string callId, string uri, CorrelatorDataPrivate data)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                ClearConnection command = new ClearConnection
                {
                    connectionToBeCleared = new ConnectionID
                    {
                        Items = new object[] 
                        { 
                            callId,
                            new LocalDeviceID { Value = uri } 
                        }
                    },
                    correlatorData = new CorrelatorData { Item = data }
                };

                SendCommand(command);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }
        /// <summary>
        /// Starts a device-type monitor on the conference URI, with monitorTypeSpecified set so
        /// that the type is sent.
        /// </summary>
        internal void StartMonitor(string conferenceSIPURI)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                MonitorStart command = new MonitorStart()
                {
                    monitorType = MonitorType.device,
                    monitorTypeSpecified = true,
                    monitorObject = new MonitorObject()
                    {
                        Item = new DeviceID()
                        {
                            Value = conferenceSIPURI
                        }
                    },
                };
                // Notification extensions are added only when configured; otherwise the command
                // goes out without extensions.
                if (_extensions != null && _extensions.notifications != null)
                {
                    command.extensions = ExtensionsFactory.GetMonitorExtensions(_extensions.notifications);
                }
                SendCommand(command);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Stops the monitor whose cross-reference ID is monitorID.
        /// </summary>
        internal void StopMonitor(string monitorID)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                MonitorStop command = new MonitorStop()
                {
                    monitorCrossRefID = monitorID
                };

                SendCommand(command);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Places a call from the conference device to uri without prompting, with the correlator
        /// data attached.
        /// </summary>
        internal void MakeCall(string conferenceID, string uri, CorrelatorDataPrivate data)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                MakeCall message = new MakeCall
                {
                    autoOriginate = AutoOriginate.doNotPrompt,
                    calledDirectoryNumber = new DeviceID { Value = uri },
                    callingDevice = new DeviceID { Value = conferenceID },
                    correlatorData = new CorrelatorData { Item = data }
                };
                SendCommand(message);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// HoldCall and RetrieveCall identify the connection the same way ClearConnection does: the
        /// call ID plus the local device URI.
        /// </summary>
        internal void HoldCall(string callID, string uri)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                var command = new HoldCall
                {
                    callToBeHeld = new ConnectionID
                    {
                        Items = new object[] { callID, new LocalDeviceID { Value = uri } }
                    }
                };
                SendCommand(command);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }
        internal void RetrieveCall(string callID, string uri)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                var command = new RetrieveCall
                {
                    callToBeRetrieved = new ConnectionID
                    {
                        Items = new object[] { callID, new LocalDeviceID { Value = uri } }
                    }
                };
                SendCommand(command);
            }
            catch (COMException exc)
            {
                _Logger.error(exc);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }
        /// <summary>
        /// Sets speaker mute on the conference device; the call ID is carried in the
        /// auditoryApparatus field.
        /// </summary>
        internal void SpeakerMute(string callID, string conferenceUri, bool muteOn)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                SetSpeakerMute command = new SetSpeakerMute()
                {
                    device = new DeviceID() { Value = conferenceUri },
                    auditoryApparatus = callID,
                    speakerMuteOn = muteOn
                };
                SendCommand(command);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        /// <summary>
        /// Turns do-not-disturb on or off for the conference device.
        /// </summary>
        internal void SetDoNotDisturb(string conferenceUri, bool doNotDisturb)
        {
            try
            {
                if (!CheckSessionState())
                    return;
                SetDoNotDisturb command = new SetDoNotDisturb()
                {
                    device = new DeviceID() { Value = conferenceUri },
                    doNotDisturbOn = doNotDisturb
                };
                SendCommand(command);
            }
            catch (Exception exc)
            {
                _Logger.error(exc);
            }
        }

        #endregion
    }
}
