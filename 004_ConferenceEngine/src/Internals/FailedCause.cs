/*
 * Builds the failure record handed to listeners: a conference engine error, a SIP error and
 * correlator data. One constructor sorts a SIP result code into SIP error families. Another maps a
 * CSTA event cause onto engine errors, and the third takes an engine error directly. Only the SIP
 * constructor can set a SIP error other than SEC_OK; the other two always set SEC_OK.
 */
using CSTALib;
using ConferenceEngine.Internals.MEControllers;

namespace ConferenceEngine.Internals
{
    internal class FailedCause : IFailedCause
    {
        internal FailedCause(CSTASessionController.SipResultCode sipResultCode, ICorrelatorData correlatorData)
        {
            // Every SIP result is reported under CEE_SIP_TRANSPORT_FAILURE, even when the code
            // falls in the success range and SipError ends as SEC_OK.
            this.Cause = ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE;
            this.correlatorData = correlatorData;
            // This check runs first, so out-of-range values such as 42 or 700 become
            // SEC_GENERAL_FAILURE. The later branches then only see 100 to 599, and each of those
            // values lands in exactly one branch.
            if ((int)sipResultCode < 100
            || 600 <= (int)sipResultCode)
            {
                this.SipError = SIPErrorCode.SEC_GENERAL_FAILURE;
                return;
            }
            // For example 503 becomes SEC_INTERNAL_ERROR; every 5xx code is treated alike.
            if ((int)sipResultCode < 600
                        && 500 <= (int)sipResultCode)
            {
                this.SipError = SIPErrorCode.SEC_INTERNAL_ERROR;
                return;
            }
            if (400 <= (int)sipResultCode && (int)sipResultCode < 500)
            {
                // Only the listed client errors get their own SIP error; any other 4xx value
                // becomes SEC_OTHER_ERROR.
                switch (sipResultCode)
                {
                    case CSTASessionController.SipResultCode.LOWEST_CLIENT_ERROR:
                        this.SipError = SIPErrorCode.SEC_BAD_REQUEST;
                        return;
                    case CSTASessionController.SipResultCode.CLIERR_UNAUTHORIZED:
                        this.SipError = SIPErrorCode.SEC_UNAUTHORIZED;
                        return;
                    case CSTASessionController.SipResultCode.CLIERR_FORBIDDEN:
                        this.SipError = SIPErrorCode.SEC_FORBIDDEN;
                        return;
                    case CSTASessionController.SipResultCode.CLIERR_NOT_FOUND:
                        this.SipError = SIPErrorCode.SEC_NOT_FOUND;
                        return;
                    case CSTASessionController.SipResultCode.CLIERR_NOT_ACCEPTABLE:
                        this.SipError = SIPErrorCode.SEC_NOT_ACCEPTABLE;
                        return;
                    case CSTASessionController.SipResultCode.CLIERR_BUSY_HERE:
                        this.SipError = SIPErrorCode.SEC_BUSY_HERE;
                        return;
                    case CSTASessionController.SipResultCode.CLIERR_REQUEST_TERMINATED:
                        this.SipError = SIPErrorCode.SEC_REQUEST_TERMINATED;
                        return;
                    case CSTASessionController.SipResultCode.CLIERR_NOT_ACCEPTABLE_HERE:
                        this.SipError = SIPErrorCode.SEC_NOT_ACCEPTABLE_HERE;
                        return;
                    default:
                        this.SipError = SIPErrorCode.SEC_OTHER_ERROR;
                        return;
                }
            }
            // Any 3xx code, such as 302, is reported only as SEC_REDIRECTION.
            if (300 <= (int)sipResultCode && (int)sipResultCode < 400)
            {
                this.SipError = SIPErrorCode.SEC_REDIRECTION;
                return;
            }
            // Provisional and success codes, such as 180 or 200, report SEC_OK.
            if (100 <= (int)sipResultCode && (int)sipResultCode < 300)
            {
                this.SipError = SIPErrorCode.SEC_OK;
            }
        }

        internal FailedCause(EventCause cause, ICorrelatorData correlatorData)
        {
            this.correlatorData = correlatorData;
            // Any cause not listed below becomes CEE_UNKNOWN_ERROR.
            switch (cause)
            {
                case EventCause.alertTimeExpired:
                    this.Cause = ConferenceEngineError.CEE_ALERT_TIME_EXPIRED;
                    break;
                case EventCause.blocked:
                    this.Cause = ConferenceEngineError.CEE_BLOCKED;
                    break;
                case EventCause.busy:
                    this.Cause = ConferenceEngineError.CEE_BUSY;
                    break;
                case EventCause.callCancelled:
                    this.Cause = ConferenceEngineError.CEE_CALL_CANCELED;
                    break;
                case EventCause.callNotAnswered:
                    this.Cause = ConferenceEngineError.CEE_CALL_NOT_ANSWERED;
                    break;
                case EventCause.destNotObtainable:
                    this.Cause = ConferenceEngineError.CEE_DESTINATION_NOT_OBTAINABLE;
                    break;
                case EventCause.incompatibleDestination:
                    this.Cause = ConferenceEngineError.CEE_INCOMPATIBLE_DESTINATION;
                    break;
                case EventCause.timeout:
                    this.Cause = ConferenceEngineError.CEE_TIMEOUT;
                    break;
                case EventCause.capacityOverflow:
                    this.Cause = ConferenceEngineError.CEE_CAPACITY_OVERFLOW;
                    break;
                case EventCause.resourcesNotAvailable:
                    this.Cause = ConferenceEngineError.CEE_RESOURCES_NOT_AVAILABLE;
                    break;
                case EventCause.badURI:
                    this.Cause = ConferenceEngineError.CEE_BAD_URI;
                    break;
                default:
                    this.Cause = ConferenceEngineError.CEE_UNKNOWN_ERROR;
                    break;
            }
            this.SipError = SIPErrorCode.SEC_OK;
        }

        /// <summary>
        /// Used when the outcome already has an engine error, for example CEE_OK after a successful
        /// monitor response.
        /// </summary>
        internal FailedCause(ConferenceEngineError cause, ICorrelatorData correlatorData)
        {
            this.Cause = cause;
            this.SipError = SIPErrorCode.SEC_OK;
            this.correlatorData = correlatorData;
        }

        public ConferenceEngineError Cause { get; private set; }

        public SIPErrorCode SipError { get; private set; }
        /// <summary>
        /// Passed through unchanged from whichever constructor built this record.
        /// </summary>
        public ICorrelatorData correlatorData { get; private set; }
    }
}
