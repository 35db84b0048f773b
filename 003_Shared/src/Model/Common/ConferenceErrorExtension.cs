using ConferenceEngine;
using MediaEngineLib;

namespace Shared.Model.Common
{
    public static class ConferenceErrorExtension
    {
        public static ConferenceEngineError getConferenceEngineError(this ConferenceEngine.ConferenceEngineError code)
        {
            var mappingError = code;
            switch (mappingError)
            {
                case ConferenceEngine.ConferenceEngineError.CEE_OK:                          return ConferenceEngineError.CEE_OK;

                case ConferenceEngine.ConferenceEngineError.CEE_WRONG_PARAMETERS:            return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                case ConferenceEngine.ConferenceEngineError.CEE_ALERT_TIME_EXPIRED:          return ConferenceEngineError.CEE_ALERT_TIME_EXPIRED;
                case ConferenceEngine.ConferenceEngineError.CEE_BLOCKED:                     return ConferenceEngineError.CEE_BLOCKED;
                case ConferenceEngine.ConferenceEngineError.CEE_BUSY:                        return ConferenceEngineError.CEE_BUSY;
                case ConferenceEngine.ConferenceEngineError.CEE_CALL_CANCELED:               return ConferenceEngineError.CEE_CALL_CANCELED;
                case ConferenceEngine.ConferenceEngineError.CEE_CALL_NOT_ANSWERED:           return ConferenceEngineError.CEE_CALL_NOT_ANSWERED;
                case ConferenceEngine.ConferenceEngineError.CEE_DESTINATION_NOT_OBTAINABLE:  return ConferenceEngineError.CEE_DESTINATION_NOT_OBTAINABLE;
                case ConferenceEngine.ConferenceEngineError.CEE_INCOMPATIBLE_DESTINATION:    return ConferenceEngineError.CEE_INCOMPATIBLE_DESTINATION;
                case ConferenceEngine.ConferenceEngineError.CEE_TIMEOUT:                     return ConferenceEngineError.CEE_TIMEOUT;
                case ConferenceEngine.ConferenceEngineError.CEE_CAPACITY_OVERFLOW:           return ConferenceEngineError.CEE_CAPACITY_OVERFLOW;
                case ConferenceEngine.ConferenceEngineError.CEE_RESOURCES_NOT_AVAILABLE:     return ConferenceEngineError.CEE_RESOURCES_NOT_AVAILABLE;
                case ConferenceEngine.ConferenceEngineError.CEE_BAD_URI:                     return ConferenceEngineError.CEE_BAD_URI;
                case ConferenceEngine.ConferenceEngineError.CEE_CONFERENCE_TERMINATED:       return ConferenceEngineError.CEE_CONFERENCE_TERMINATED;
                case ConferenceEngine.ConferenceEngineError.CEE_UNABLE_TO_CONNECT_TO_CC:     return ConferenceEngineError.CEE_UNABLE_TO_CONNECT_TO_CC;
                case ConferenceEngine.ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED:       return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
                case ConferenceEngine.ConferenceEngineError.CEE_UNKNOWN_ERROR:               return ConferenceEngineError.CEE_UNKNOWN_ERROR;
                case ConferenceEngine.ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE:       return ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE;
                case ConferenceEngine.ConferenceEngineError.CEE_LISTENER_ALREADY_EXISTS:     return ConferenceEngineError.CEE_LISTENER_ALREADY_EXISTS;
                case ConferenceEngine.ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE: return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE;
                case ConferenceEngine.ConferenceEngineError.CEE_ALREADY_INVITED:             return ConferenceEngineError.CEE_ALREADY_INVITED;
            }

            return ConferenceEngineError.CEE_UNKNOWN_ERROR;
        }

        public static ConferenceEngineError getConferenceEngineError(this DVConferenceConnectionReasonCode code)
        {
            var status = code;
            switch (status)
            {
                case DVConferenceConnectionReasonCode.DVCCRC_SUCCESS:
                case DVConferenceConnectionReasonCode.DVCCRC_EXISTING_PARTICIPANT:
                    return ConferenceEngineError.CEE_OK;
                case DVConferenceConnectionReasonCode.DVCCRC_INTERNAL_ERROR:
                case DVConferenceConnectionReasonCode.DVCCRC_CONTENT_NEGOTIATION_FAILED:
                case DVConferenceConnectionReasonCode.DVCCRC_ADDRESS_NOT_FOUND:
                case DVConferenceConnectionReasonCode.DVCCRC_ADDRESS_INCOMPLETE:
                case DVConferenceConnectionReasonCode.DVCCRC_FILTERED:
                case DVConferenceConnectionReasonCode.DVCCRC_ADDRESS_NOT_ALLOWED:
                case DVConferenceConnectionReasonCode.DVCCRC_UNAVAILABLE:
                case DVConferenceConnectionReasonCode.DVCCRC_UNACCEPTABLE:
                case DVConferenceConnectionReasonCode.DVCCRC_UNRESOLVABLE:
                case DVConferenceConnectionReasonCode.DVCCRC_TIMEOUT:
                case DVConferenceConnectionReasonCode.DVCCRC_REDIRECTION_FAILED:
                case DVConferenceConnectionReasonCode.DVCCRC_FORWARDING_FAILED:
                case DVConferenceConnectionReasonCode.DVCCRC_PARTIAL_FAILURE:
                case DVConferenceConnectionReasonCode.DVCCRC_CONFERENCE_CALL_CAPACITY_EXCEEDED:
                case DVConferenceConnectionReasonCode.DVCCRC_CONFERENCE_PARTICIPANT_CAPACITY_EXCEEDED:
                case DVConferenceConnectionReasonCode.DVCCRC_RESOURCES_UNAVAILABLE:
                case DVConferenceConnectionReasonCode.DVCCRC_CALL_PARTY_NOT_FOUND:
                case DVConferenceConnectionReasonCode.DVCCRC_CALL_PARTY_EXISTS:
                case DVConferenceConnectionReasonCode.DVCCRC_MISSING_PRIMARY_CALL_LEG:
                case DVConferenceConnectionReasonCode.DVCCRC_INVALID_INPUT:
                case DVConferenceConnectionReasonCode.DVCCRC_PEER_INTERWORKING_ERROR:
                case DVConferenceConnectionReasonCode.DVCCRC_OTHER_ERROR:
                case DVConferenceConnectionReasonCode.DVCCRC_NOT_IMPLEMENTED_YET:
                case DVConferenceConnectionReasonCode.DVCCRC_INVALID_CONFERENCE_ID:
                case DVConferenceConnectionReasonCode.DVCCRC_WRONG_STATE:
                case DVConferenceConnectionReasonCode.DVCCRC_DESTINATION_NOT_OBTAINABLE:
                case DVConferenceConnectionReasonCode.DVCCRC_INVALID_ADDRESS:
                case DVConferenceConnectionReasonCode.DVCCRC_INCOMPATIBLE_ADDRESS:
                case DVConferenceConnectionReasonCode.DVCCRC_INVITATION_CANCELLED:
                    return ConferenceEngineError.CEE_UNKNOWN_ERROR;
                case DVConferenceConnectionReasonCode.DVCCRC_PEER_RESPONSE_TIMEOUT:
                case DVConferenceConnectionReasonCode.DVCCRC_PEER_RESPONSE_TRANSPORT_FAILURE:
                    return ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE;
                case DVConferenceConnectionReasonCode.DVCCRC_WRONG_PARAMETER:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                case DVConferenceConnectionReasonCode.DVCCRC_INVALID_CALL_CONTROL_URI:
                    return ConferenceEngineError.CEE_UNABLE_TO_CONNECT_TO_CC;
                case DVConferenceConnectionReasonCode.DVCCRC_CANCELED:
                    return ConferenceEngineError.CEE_CALL_CANCELED;
                case DVConferenceConnectionReasonCode.DVCCRC_ALREADY_INVITED:
                    return ConferenceEngineError.CEE_ALREADY_INVITED;
                case DVConferenceConnectionReasonCode.DVCCRC_USER_BLOCKED:
                    return ConferenceEngineError.CEE_BLOCKED;
                case DVConferenceConnectionReasonCode.DVCCRC_BAD_URL:
                    return ConferenceEngineError.CEE_BAD_URI;
                case DVConferenceConnectionReasonCode.DVCCRC_INVITATION_TIMED_OUT:
                    return ConferenceEngineError.CEE_ALERT_TIME_EXPIRED;
                case DVConferenceConnectionReasonCode.DVCCRC_INCONSISTENT_CONFERENCE_STATE:
                case DVConferenceConnectionReasonCode.DVCCRC_INCONSISTENT_PARTICIPANT_STATE:
                case DVConferenceConnectionReasonCode.DVCCRC_FOCUS_IDENTITY_NOT_KNOWN:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                case DVConferenceConnectionReasonCode.DVCCRC_TOO_BUSY:
                    return ConferenceEngineError.CEE_CAPACITY_OVERFLOW;
                case DVConferenceConnectionReasonCode.DVCCRC_OUT_OF_MEMORY:
                    return ConferenceEngineError.CEE_RESOURCES_NOT_AVAILABLE;
                case DVConferenceConnectionReasonCode.DVCCRC_INTERNAL_MEDIA_INITIALIZATION_ERROR:
                case DVConferenceConnectionReasonCode.DVCCRC_USER_MEDIA_INITIALIZATION_ERROR:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                case DVConferenceConnectionReasonCode.DVCCRC_INTERNAL_MEDIA_TERMINATION_ERROR:
                    return ConferenceEngineError.CEE_UNKNOWN_ERROR;
                case DVConferenceConnectionReasonCode.DVCCRC_NOT_SUPPORTED_BY_FOCUS:
                    return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
                case DVConferenceConnectionReasonCode.DVCCRC_CONFERENCE_EXISTS:
                case DVConferenceConnectionReasonCode.DVCCRC_INVALID_CONTENT_TYPE:
                case DVConferenceConnectionReasonCode.DVCCRC_UNSUPPORTED_SERVICE:
                case DVConferenceConnectionReasonCode.DVCCRC_REQUEST_HANDLED_BY_ANOTHER_CALL_CONTROL:
                case DVConferenceConnectionReasonCode.DVCCRC_ADDRESS_MAX_TRUNK_NUM_REACHED:
                case DVConferenceConnectionReasonCode.DVCCRC_INVALID_CALL_HANDLER_MODE:
                case DVConferenceConnectionReasonCode.DVCCRC_LOCAL_WIRELESS_LOST:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                default:
                    return ConferenceEngineError.CEE_UNKNOWN_ERROR;
            }
        }
    }
}
