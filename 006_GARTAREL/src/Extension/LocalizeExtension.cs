using Shared.Model;
using Shared.Model.Common;
using CommonResources = GARTAREL.Properties.Resources;
using Resources = GARTAREL.Properties.Resources;
using Session2 = Shared.Model.Session2;

namespace GARTAREL.Extension
{
    public static class LocalizeExtension
    {
        public static string getLocalizedMessage(this string keyname)
        {
            if (keyname == null) return "";

            return Resources.ResourceManager.GetString(keyname, Resources.Culture);
        }

        public static string getLocalizedMessage(this SIPRegistrationReasonCode code)
        {
            return getLocalizedMessage("SIPRegistrationReasonCode_", code.ToString());
        }

        public static string getLocalizedMessage(this SIPRegistrationState state)
        {
            return getLocalizedMessage("SIPRegistrationState_", state.ToString());
        }
        // ICE extensions

        public static string getLocalizedMessage(this FirewallType type)
        {
            return getLocalizedMessage("FirewallType_", type.ToString());
        }

        public static string getLocalizedMessage(this FirewallTraversalState state)
        {
            return getLocalizedMessage("FirewallTraversalState_", state.ToString());
        }

        public static string getLocalizedMessage(this FirewallTraversalReasonCode code)
        {
            return getLocalizedMessage("FirewallTraversalReasonCode_", code.ToString());
        }

        // LDAP extensions

        public static string getLocalizedMessage(this LDAP_Status status)
        {
            return getLocalizedMessage("LDAP_Status_", status.ToString());
        }

        //NewCall DenyCodes extensions

        public static string getLocalizedMessage(this NewCallAllowedReasonCode code)
        {
            return getLocalizedMessage("NewCallAllowedReasonCode_", code.ToString());
        }


        public static string getLocalizedMessage(this Shared.Model.History.TimePoints code)
        {
            return getLocalizedMessage("CallHistory_Group_", (code.ToString()));
        }

        public static string getLocalizedMessage(this GARTAREL.Controller.Manager.ValidationError code)
        {
            switch (code)
            {
                case GARTAREL.Controller.Manager.ValidationError.FillRequiredFields:
                    return CommonResources.Warning_WarningFields;

                case GARTAREL.Controller.Manager.ValidationError.InvalidContactAddress:
                    return Properties.BrandStrings.Error_ContactAddress;

                case GARTAREL.Controller.Manager.ValidationError.InvalidContactGroup:
                    return CommonResources.Error_ContactGroup;

                case GARTAREL.Controller.Manager.ValidationError.InvalidContactName:
                    return CommonResources.Error_ContactName;

                case GARTAREL.Controller.Manager.ValidationError.InvalidProfileName:
                    return CommonResources.Error_ProfileName;

                case GARTAREL.Controller.Manager.ValidationError.CheckFieldsValues:
                    return CommonResources.Warning_CheckFieldsValues;

                case Controller.Manager.ValidationError.InvalidRingtoneFile:
                    return CommonResources.Warning_InvalidRingtoneFile;

                case GARTAREL.Controller.Manager.ValidationError.ContactGroupNameAlreadyExist:
                    return Properties.Resources.Error_ContactGroupExist;

                default:
                    return string.Empty;
            }
        }

        public static string getLocalizedMessage(this Shared.Model.Common.ResolutionConstraintType type)
        {
            return getLocalizedMessage("ResolutionConstraintType_", type.ToString());
        }

        public static string getLocalizedMessage(this Shared.Model.Common.ControllerErrorCode code)
        {
            switch (code)
            {
                case Shared.Model.Common.ControllerErrorCode.UNABLE_TO_GET_USER_COUNTRY:
                case Shared.Model.Common.ControllerErrorCode.UNABLE_TO_GET_USER_RESOLUTION:
                case Shared.Model.Common.ControllerErrorCode.UNABLE_TO_GET_ACTUAL_REMOTE_CAPS:
                case Shared.Model.Common.ControllerErrorCode.UNABLE_TO_PARSE_USER_DEFINED_RESOLUTION:
                case Shared.Model.Common.ControllerErrorCode.UNABLE_TO_GET_DEFAULT_RESOLUTION:
                case Shared.Model.Common.ControllerErrorCode.UNABLE_TO_GET_DEFAULT_COUNTRY:
                case Shared.Model.Common.ControllerErrorCode.LINE_NOT_SELECTED:
                case Shared.Model.Common.ControllerErrorCode.INIT_VP_ENGINE:
                case Shared.Model.Common.ControllerErrorCode.SEND_MESSAGE_FAILED:
                case Shared.Model.Common.ControllerErrorCode.SEND_MESSAGE_FAILED_DURING_TERMINATE:
                case Shared.Model.Common.ControllerErrorCode.EPC_DEVICE_NOT_FOUND:
                case Shared.Model.Common.ControllerErrorCode.CALL_DURATION_IS_NOT_INIT:
                case Shared.Model.Common.ControllerErrorCode.INCOMING_SHARING_ALREADY_STARTED:
                case Shared.Model.Common.ControllerErrorCode.STOP_READ_PRESENTATION_FAILED_NOT_READING:
                case Shared.Model.Common.ControllerErrorCode.STOP_READ_PRESENTATION_FAILED_NOT_OPENED:
                case Shared.Model.Common.ControllerErrorCode.STOP_READ_PRESENTATION_FAILED_SDK_ERROR:
                case Shared.Model.Common.ControllerErrorCode.END_SHARING_FOR_REMOTE_FAILED_NULL_SESSION:
                case Shared.Model.Common.ControllerErrorCode.END_SHARING_FOR_LOCAL_FAILED_NULL_SESSION:
                case Shared.Model.Common.ControllerErrorCode.ASK_FOR_TRANSFER_FAILED:
                case Shared.Model.Common.ControllerErrorCode.ACCEPT_ASK_FOR_TRANSFER_NULL_SESSION:
                case Shared.Model.Common.ControllerErrorCode.ACCEPT_ASK_FOR_TRANSFER_NULL_TRANSFER:
                case Shared.Model.Common.ControllerErrorCode.OFFER_TRANSFER_FAILED_DUE_TO_CLOUD:
                case Shared.Model.Common.ControllerErrorCode.SET_CAMERA_QOS_FAILED:
                case Shared.Model.Common.ControllerErrorCode.PLAY_SILENCE_FAILED:
                case Shared.Model.Common.ControllerErrorCode.ANSWER_INCOMING_CALL_FAILED_NULL_SESSION_OR_STATUS:
                case Shared.Model.Common.ControllerErrorCode.ANSWER_INCOMING_CALL_FAILED_SESSION_CREATION:
                case Shared.Model.Common.ControllerErrorCode.ANSWER_INCOMING_CALL_FAILED_SESSION_STATE_RESTORE:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEE_FAILED_ACTIVE_CONFERENCE_ALREADY_EXISTS:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEE_FAILED:
                case Shared.Model.Common.ControllerErrorCode.REMOVE_ATTENDEE_FROM_CONFERENCE_FAIL:
                case Shared.Model.Common.ControllerErrorCode.OCCUPY_CAMERA_AFTER_CONFERENCE_FAIL:
                case Shared.Model.Common.ControllerErrorCode.CREATE_CONFERENCE_FAILED:
                case Shared.Model.Common.ControllerErrorCode.SET_CONFERENCE_OWNER_READY_FAILED:
                case Shared.Model.Common.ControllerErrorCode.SET_SIP_CONFERENCE_URI_ERROR:
                case Shared.Model.Common.ControllerErrorCode.ANSWER_VIDEOQUALITY_REQUEST_ERROR:
                case Shared.Model.Common.ControllerErrorCode.SET_PREFERRED_DISPLAY_MODE_ERROR:
                case Shared.Model.Common.ControllerErrorCode.END_BROADCAST_USER_PRESENTATION_FAILED:
                case Shared.Model.Common.ControllerErrorCode.START_CONFERENCE_PLATFORM_FAILED:
                case Shared.Model.Common.ControllerErrorCode.CREATE_CONFERENCE_SESSION_FAILED:
                case Shared.Model.Common.ControllerErrorCode.CREATE_CONFERENCE_SESSION_INVALID_PARAMS:
                case Shared.Model.Common.ControllerErrorCode.ATTENDEE_SESSION_CREATION_FAILED:
                case Shared.Model.Common.ControllerErrorCode.SET_CONFERENCE_RESOLUTION_ERROR:
                case Shared.Model.Common.ControllerErrorCode.BROADCAST_PRESENTATION_ALREADY_ACTIVE:
                case Shared.Model.Common.ControllerErrorCode.BROADCAST_PRESENTATION_NOT_ACTIVE:
                case Shared.Model.Common.ControllerErrorCode.GET_CONFERENCE_USER_INFO_ERROR:
                case Shared.Model.Common.ControllerErrorCode.GET_CONFERENCE_USER_INFO_INVALID_USER_ID:
                case Shared.Model.Common.ControllerErrorCode.STOP_SERVICES_FOR_CONFERENCE_INVALID_SESSION_ID:
                case Shared.Model.Common.ControllerErrorCode.GET_CONFERENCE_CONSUMERS_LIST_ERROR:
                case Shared.Model.Common.ControllerErrorCode.GET_CONFERENCE_USER_VIDEO_SIZE_ERROR:
                case Shared.Model.Common.ControllerErrorCode.TOP_VISIBLE_STREAM_CHANGE_ERROR:
                case Shared.Model.Common.ControllerErrorCode.TOP_VISIBLE_STREAM_INVALID_STREAM_ID:
                case Shared.Model.Common.ControllerErrorCode.SET_REMOTE_WM_PARAMETERS_ERROR:
                case Shared.Model.Common.ControllerErrorCode.GET_REMOTE_WB_PARAMETERS_ERROR:
                case Shared.Model.Common.ControllerErrorCode.STOP_CONFERENCE_PLATFORM_FAILED:
                case Shared.Model.Common.ControllerErrorCode.WARNING_SHARING_ALREADY_STOPPED:
                case Shared.Model.Common.ControllerErrorCode.ATTENDEE_EXISTS_IN_CONFERENCE:
                case Shared.Model.Common.ControllerErrorCode.ATTENDEE_ALREADY_DROPPED:
                case Shared.Model.Common.ControllerErrorCode.ATTENDEE_DROPPED_BY_TIMER:
                case Shared.Model.Common.ControllerErrorCode.CLOSED_CONFERENCE_BY_REMOTE:
                case Shared.Model.Common.ControllerErrorCode.CLOSED_ATTENDEE_BY_REMOTE:
                case Shared.Model.Common.ControllerErrorCode.CLOSED_BY_CONFERENCE_OWNER:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEES_FAILED_NO_SERVICE_MODE_IS_ACTIVE:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEES_FAILED_INVITED_USERS_NOT_EXIST:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEES_FAILED_INVITE_HIMSELF:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEES_FAILED_USER_IS_OFFLINE:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEES_FAILED_USER_INVITED_HIMSELF:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEES_FAILED_CONFERENCE_ATTENDEE_NOT_EXIST:
                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEES_FAILED_CONFERENCE_INIT_ERROR:
                case Shared.Model.Common.ControllerErrorCode.WARNING_CANT_SEND_ANSWER_MONITORING:
                case Shared.Model.Common.ControllerErrorCode.DEACTIVATION_FAILED_LOGOUT_RUNNING:
                case Shared.Model.Common.ControllerErrorCode.DEACTIVATION_FAILED_RESTORE_RUNNING:
                case Shared.Model.Common.ControllerErrorCode.INIT_WHITEBOARD_FAILED:
                case Shared.Model.Common.ControllerErrorCode.TRANSFER_PRESENTATION_BECAUSE_OF_STOP_WHITEBOARD:
                case Shared.Model.Common.ControllerErrorCode.STOP_WHITEBOARD_BECAUSE_OF_CANT_RUN_CURRENT_TASK:
                case Shared.Model.Common.ControllerErrorCode.STOP_WHITEBOARD_BECAUSE_OF_CANT_SEND_SYNC_DATA:
                case Shared.Model.Common.ControllerErrorCode.STOP_WHITEBOARD_SUCCESSFUL:
                    return getLocalizedMessage("Warning_", code.ToString());

                case Shared.Model.Common.ControllerErrorCode.EMPTY_REMOTE_CERTIFICATE_INFO:
                    return Resources.EmptyRemoteCertificateInfo;

                case Shared.Model.Common.ControllerErrorCode.ADD_ATTENDEE_TO_CONFERENCE_FAILED_INVALID_ID:
                case Shared.Model.Common.ControllerErrorCode.INVALID_SIP_ID:
                    return Properties.BrandStrings.Error_ContactAddress;

                case Shared.Model.Common.ControllerErrorCode.CONFERENCE_DOES_NOT_EXIST:
                    return Resources.Controller_RemoteNotAllowed;

                case Shared.Model.Common.ControllerErrorCode.REMOTE_NOT_APPROVED_TO_START_CONFERENCE:
                    return Resources.Controller_LocalNotAllowed;

                case Shared.Model.Common.ControllerErrorCode.PURIS_STATUS_NOT_CONNECTED:
                    return Properties.BrandStrings.Tab_RemoteNotConnected;

                case Shared.Model.Common.ControllerErrorCode.PURIS_STATUS_DISCONNECTED:
                    return Properties.BrandStrings.Tab_RemoteDisconnected;

                case Shared.Model.Common.ControllerErrorCode.PURIS_STATUS_RMEP_MISMATCH:
                    return Properties.BrandStrings.Tab_RemoteRmepMismatch;

                case Shared.Model.Common.ControllerErrorCode.PURIS_STATUS_INITIALIZATION_PENDING:
                    return Properties.BrandStrings.Tab_RemoteInitializationPending;

                case Shared.Model.Common.ControllerErrorCode.PURIS_STATUS_MORE_THAN_ONE_SESSION:
                    return Properties.BrandStrings.Tab_RemoteMoreThanOneSession;

                case Shared.Model.Common.ControllerErrorCode.DUAL_MEHOST_DEV_NOT_FOUND:
                    return Properties.BrandStrings.Tab_MEHostNotFound;

                default:
                    return getLocalizedMessage(null, code.ToString());
            }
        }

        public static string getLocalizedMessage(this Shared.Model.Common.ConferenceEngineError code)
        {
            switch (code)
            {
                case ConferenceEngineError.CEE_PARAM_NOT_SPECIFIED:
                case ConferenceEngineError.PROVIDER_CREATION_FAIL:
                case ConferenceEngineError.CEE_CREATE_CONFERENCE_FAIL:
                case ConferenceEngineError.CEE_INVALID_PARAM:
                case ConferenceEngineError.CEE_INVALID_CERT:
                case ConferenceEngineError.CEE_CALL_FAIL:
                case ConferenceEngineError.CEE_UNREGISTERED:
                case ConferenceEngineError.CEE_FAIL_SEND_DOC_TO_SERVER:
                case ConferenceEngineError.CEE_ERR_FILE_UPLOAD_FORBIDDEN:
                case ConferenceEngineError.CEE_ERR_FILE_UPLOAD_FAIL:
                    return getLocalizedMessage("Warning_", code.ToString());

                case ConferenceEngineError.CEE_FAIL_CREATE_CONFERENCE:
                    return Resources.Warning_ConferenceCreateFailed;

                default:
                    return Resources.Warning_CEE_UNKNOWN_ERROR;
            }
        }

        public static string getLocalizedMessage(this GARTAREL.Controller.Manager.ContactErrorCode code)
        {
            switch (code)
            {
                case Controller.Manager.ContactErrorCode.ContactInDNDMode:
                    return getLocalizedMessage("Warning_", code.ToString());

                default:
                    return CommonResources.Warning_Error;
            }
        }
        // Firewall

        public static string getLocalizedMessage(this FirewallState state)
        {
            return getLocalizedMessage("FirewallState_", state.ToString());
        }

        // Notifications

        public static string getLocalizedNotificationMessage(this SIPRegistrationState state)
        {
            return getLocalizedMessage("SIPRegistrationStateNotification_", state.ToString());
        }
        private static string getLocalizedMessage(string prefix, string keyname)
        {
            var finalKey = (prefix ?? "") + keyname;

            var value = Properties.BrandStrings.GetString(finalKey);

            return value ?? keyname;
        }

        public static string getLocalizedMessage(this Session2.ReceptionStatus code)
        {
            switch ((Session2.ReceptionStatus)code)
            {
                case Session2.ReceptionStatus.REJECTED:
                case Session2.ReceptionStatus.ABORTED:
                case Session2.ReceptionStatus.FORWARDED:
                case Session2.ReceptionStatus.AUTHENTICATING:
                case Session2.ReceptionStatus.APPROVAL:
                case Session2.ReceptionStatus.LINERESERVATION:
                case Session2.ReceptionStatus.MASTERHUB:
                case Session2.ReceptionStatus.QOS_FAIL:
                case Session2.ReceptionStatus.BUSY:
                case Session2.ReceptionStatus.TIMER:
                case Session2.ReceptionStatus.REMOTE_TERMINATE_NO_ANSWER:
                case Session2.ReceptionStatus.REMOTE_TERMINATE_DO_NOT_DISTURB:
                case Session2.ReceptionStatus.OWNER_TERMINATE:
                    return getLocalizedMessage("ReceptionStatus_", ((Session2.ReceptionStatus)code).ToString());

                default:
                    return Resources.Warning_Error;
            }
        }
    }
}
