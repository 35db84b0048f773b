/*
 * Translates error codes from two sources into the single ConferenceEngineError enumeration that
 * the rest of this code works with. One overload maps the conference engine's own
 * ConferenceEngineError member by member, with one renaming. The other collapses the much larger
 * DVConferenceConnectionReasonCode set into a few broad results. Both fall back to
 * CEE_UNKNOWN_ERROR for any value they do not list, so unlisted source values never throw here but
 * lose their detail.
 */
using ConferenceEngine;
using MediaEngineLib;

namespace Shared.Model.Common
{
    public static class ConferenceErrorExtension
    {
        /// <summary>
        /// Maps each listed source member to a target member explicitly by name rather than by
        /// casting, so the result does not depend on the numeric values of either enumeration.
        /// </summary>
        public static ConferenceEngineError getConferenceEngineError(this ConferenceEngine.ConferenceEngineError code)
        {
            var mappingError = code;
            switch (mappingError)
            {
                // Every case in this switch except the last returns the member with the same name
                // as its source.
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
                // Calling oneself is reported as CEE_ALREADY_INVITED, the only case here whose
                // result has a different name from its source.
                case ConferenceEngine.ConferenceEngineError.CEE_CALL_TO_SELF:                return ConferenceEngineError.CEE_ALREADY_INVITED;
            }

            // Reached for any source value not listed above, such as a member added to the source
            // enumeration, which then surfaces as CEE_UNKNOWN_ERROR.
            return ConferenceEngineError.CEE_UNKNOWN_ERROR;
        }

        /// <summary>
        /// Folds connection reason codes into conference errors; many distinct reasons share one
        /// result, so the mapping cannot be reversed.
        /// </summary>
        public static ConferenceEngineError getConferenceEngineError(this DVConferenceConnectionReasonCode code)
        {
            var status = code;
            switch (status)
            {
                // Joining as an existing participant is treated as success alongside
                // DVCCRC_Success; both return CEE_OK.
                case DVConferenceConnectionReasonCode.DVCCRC_Success:
                case DVConferenceConnectionReasonCode.DVCCRC_ExistingParticipant:
                    return ConferenceEngineError.CEE_OK;
                // This long group of failures, from generic errors to address, capacity and state
                // problems, all collapses to CEE_UNKNOWN_ERROR, so a caller cannot tell them apart
                // by the result; for example DVCCRC_MaxMeetingSizeExceeded gives CEE_UNKNOWN_ERROR
                // while DVCCRC_TooBusy below gives CEE_CAPACITY_OVERFLOW.
                case DVConferenceConnectionReasonCode.DVCCRC_Err:
                case DVConferenceConnectionReasonCode.DVCCRC_ContentNegotiationFailed:
                case DVConferenceConnectionReasonCode.DVCCRC_AddressNotFound:
                case DVConferenceConnectionReasonCode.DVCCRC_AddressIncomplete:
                case DVConferenceConnectionReasonCode.DVCCRC_Filtered:
                case DVConferenceConnectionReasonCode.DVCCRC_AddressNotAllowed:
                case DVConferenceConnectionReasonCode.DVCCRC_Unavailable:
                case DVConferenceConnectionReasonCode.DVCCRC_Unacceptable:
                case DVConferenceConnectionReasonCode.DVCCRC_Unresolvable:
                case DVConferenceConnectionReasonCode.DVCCRC_Timeout:
                case DVConferenceConnectionReasonCode.DVCCRC_RedirectionFailed:
                case DVConferenceConnectionReasonCode.DVCCRC_ForwardingFailed:
                case DVConferenceConnectionReasonCode.DVCCRC_PartialFailure:
                case DVConferenceConnectionReasonCode.DVCCRC_ConferenceCallCapacityExceeded:
                case DVConferenceConnectionReasonCode.DVCCRC_MaxMeetingSizeExceeded:
                case DVConferenceConnectionReasonCode.DVCCRC_ResourcesUnavailable:
                case DVConferenceConnectionReasonCode.DVCCRC_CallPartyNotFound:
                case DVConferenceConnectionReasonCode.DVCCRC_CallPartyExists:
                case DVConferenceConnectionReasonCode.DVCCRC_MissingPrimaryCallLeg:
                case DVConferenceConnectionReasonCode.DVCCRC_InvalidInput:
                case DVConferenceConnectionReasonCode.DVCCRC_PeerInterworkingError:
                case DVConferenceConnectionReasonCode.DVCCRC_OtherFailure:
                case DVConferenceConnectionReasonCode.DVCCRC_NotImplementedYet:
                case DVConferenceConnectionReasonCode.DVCCRC_InvalidConferenceId:
                case DVConferenceConnectionReasonCode.DVCCRC_WrongState:
                // DVCCRC_DestinationNotObtainable and DVCCRC_IncompatibleAddress belong to this
                // unknown group, and this overload never returns CEE_DESTINATION_NOT_OBTAINABLE or
                // CEE_INCOMPATIBLE_DESTINATION.
                case DVConferenceConnectionReasonCode.DVCCRC_DestinationNotObtainable:
                case DVConferenceConnectionReasonCode.DVCCRC_InvalidAddress:
                case DVConferenceConnectionReasonCode.DVCCRC_IncompatibleAddress:
                case DVConferenceConnectionReasonCode.DVCCRC_Err_IncomingInviteCanceled:
                    return ConferenceEngineError.CEE_UNKNOWN_ERROR;
                // Peer response timeouts and transport failures both count as SIP transport
                // failures, unlike DVCCRC_Timeout above, which is unknown.
                case DVConferenceConnectionReasonCode.DVCCRC_PeerResponseTimeout:
                case DVConferenceConnectionReasonCode.DVCCRC_PeerResponseTransportFailure:
                    return ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE;
                // Each reason from here to DVCCRC_InvitationTimedOut maps to its own specific
                // result, for example DVCCRC_BadUrl to CEE_BAD_URI and DVCCRC_InvitationTimedOut
                // to CEE_ALERT_TIME_EXPIRED.
                case DVConferenceConnectionReasonCode.DVCCRC_WrongParameter:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                case DVConferenceConnectionReasonCode.DVCCRC_InvalidCallControlUri:
                    return ConferenceEngineError.CEE_UNABLE_TO_CONNECT_TO_CC;
                case DVConferenceConnectionReasonCode.DVCCRC_Canceled:
                    return ConferenceEngineError.CEE_CALL_CANCELED;
                case DVConferenceConnectionReasonCode.DVCCRC_AlreadyInvited:
                    return ConferenceEngineError.CEE_ALREADY_INVITED;
                case DVConferenceConnectionReasonCode.DVCCRC_UserBlocked:
                    return ConferenceEngineError.CEE_BLOCKED;
                case DVConferenceConnectionReasonCode.DVCCRC_BadUrl:
                    return ConferenceEngineError.CEE_BAD_URI;
                case DVConferenceConnectionReasonCode.DVCCRC_InvitationTimedOut:
                    return ConferenceEngineError.CEE_ALERT_TIME_EXPIRED;
                // Conference state, participant state and focus identity problems are reported as
                // wrong parameters; this overload never returns CEE_INCONSISTENT_CONFERENCE_STATE.
                case DVConferenceConnectionReasonCode.DVCCRC_InconsistentConferenceState:
                case DVConferenceConnectionReasonCode.DVCCRC_InconsistentParticipantState:
                case DVConferenceConnectionReasonCode.DVCCRC_FocusIdentityNotKnown:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                // Capacity and memory pressure keep separate results: TooBusy gives
                // CEE_CAPACITY_OVERFLOW and OutOfMemory gives CEE_RESOURCES_NOT_AVAILABLE.
                case DVConferenceConnectionReasonCode.DVCCRC_TooBusy:
                    return ConferenceEngineError.CEE_CAPACITY_OVERFLOW;
                case DVConferenceConnectionReasonCode.DVCCRC_OutOfMemory:
                    return ConferenceEngineError.CEE_RESOURCES_NOT_AVAILABLE;
                // Media initialization errors count as wrong parameters, while the termination
                // error just below counts as unknown.
                case DVConferenceConnectionReasonCode.DVCCRC_InternalMediaInitializationError:
                case DVConferenceConnectionReasonCode.DVCCRC_UserMediaInitializationError:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                case DVConferenceConnectionReasonCode.DVCCRC_InternalMediaTerminationError:
                    return ConferenceEngineError.CEE_UNKNOWN_ERROR;
                // Only DVCCRC_NotSupportedByFocus yields CEE_SERVICE_NOT_SUPPORTED;
                // DVCCRC_ServiceNotSupported below yields CEE_WRONG_PARAMETERS.
                case DVConferenceConnectionReasonCode.DVCCRC_NotSupportedByFocus:
                    return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
                // This last group, which includes a conference that already exists and a lost
                // local wireless link, is reported as CEE_WRONG_PARAMETERS.
                case DVConferenceConnectionReasonCode.DVCCRC_ConferenceExistsAlready:
                case DVConferenceConnectionReasonCode.DVCCRC_InvalidContentType:
                case DVConferenceConnectionReasonCode.DVCCRC_ServiceNotSupported:
                case DVConferenceConnectionReasonCode.DVCCRC_RequestHandledByAnotherCallControl:
                case DVConferenceConnectionReasonCode.DVCCRC_AddressMaxTrunkNumReached:
                case DVConferenceConnectionReasonCode.DVCCRC_InvalidCallHandlerMode:
                case DVConferenceConnectionReasonCode.DVCCRC_LocalWirelessLost:
                    return ConferenceEngineError.CEE_WRONG_PARAMETERS;
                // Any reason code not named above, including numeric values outside the
                // enumeration's members, gives CEE_UNKNOWN_ERROR.
                default:
                    return ConferenceEngineError.CEE_UNKNOWN_ERROR;
            }
        }
    }
}
