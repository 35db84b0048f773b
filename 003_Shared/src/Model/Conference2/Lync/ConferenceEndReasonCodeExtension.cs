using System.Windows;
using System.Management;

using Shared.Model.Common;
using Shared.Common;
using Shared.Extension;
using Shared.Events;
using Shared.Logger;
using Shared.Model.Session2;

namespace Shared.Model.Conference2.Lync
{
	public static class ConferenceEndReasonCodeExtension
	{
		public static ConferenceEndReasonCode ConvertToConferenceEndReasonCode(this MediaEngineLib.DVConferenceConnectionReasonCode endReasonCode)
		{
			switch (endReasonCode)
			{
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Success:
					return ConferenceEndReasonCode.Success;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err:
					return ConferenceEndReasonCode.Err;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_IncomingInviteAcceptFailed:
					return ConferenceEndReasonCode.Err_IncomingInviteAcceptFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_AddUserFailed:
					return ConferenceEndReasonCode.Err_AddUserFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_ConferenceInfoSubscriptionFailed:
					return ConferenceEndReasonCode.Err_ConferenceInfoSubscriptionFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_OutgoingInviteFailed:
					return ConferenceEndReasonCode.Err_OutgoingCallFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_CallLocalHoldFailedDuringDualTransfer:
					return ConferenceEndReasonCode.Err_CallLocalHoldFailedDuringDualTransfer;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_ObtainingConferenceProvisioningDataFailed:
					return ConferenceEndReasonCode.Err_ObtainingConferenceProvisioningDataFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_ParticipantInvitationFailedDuringDualTransfer:
					return ConferenceEndReasonCode.Err_ParticipantInvitationFailedDuringDualTransfer;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_HWNotInitOrFailedDuringMakingConferenceCall:
					return ConferenceEndReasonCode.Err_HWNotInitOrFailedDuringMakingConferenceCall;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_Unauthorized:
					return ConferenceEndReasonCode.Err_Unauthorized;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_IncomingInviteCanceled:
					return ConferenceEndReasonCode.Err_IncomingInviteCanceled;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_SystemRequestFailed:
					return ConferenceEndReasonCode.Err_SystemRequestFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_GetCSTAFeaturesFailed:
					return ConferenceEndReasonCode.Err_GetCSTAFeaturesFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_MakeConnectionFailed:
					return ConferenceEndReasonCode.Err_MakeConnectionFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_MonitorStartFailed:
					return ConferenceEndReasonCode.Err_MonitorStartFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_MonitorStopFailed:
					return ConferenceEndReasonCode.Err_MonitorStopFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_CreatingCSTASessionForCallFailed:
					return ConferenceEndReasonCode.Err_CreatingCSTASessionForCallFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_CallAnswerFailed:
					return ConferenceEndReasonCode.Err_CallAnswerFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_UnexpectedResponse:
					return ConferenceEndReasonCode.Err_UnexpectedResponse;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_ConnectingToConferenceFailed:
					return ConferenceEndReasonCode.Err_ConnectingToConferenceFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Err_ForceDisconnect:
					return ConferenceEndReasonCode.Err_ForceDisconnect;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_AnonymousUsersNotAllowed:
					return ConferenceEndReasonCode.AnonymousUsersNotAllowed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_ConferenceExistsAlready:
					return ConferenceEndReasonCode.ConferenceExistsAlready;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_EntitySettingsTooLarge:
					return ConferenceEndReasonCode.EntitySettingsTooLarge;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_FederatedUsersNotAllowed:
					return ConferenceEndReasonCode.FederatedUsersNotAllowed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_Forbidden:
					return ConferenceEndReasonCode.Forbidden;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidAdmissionPolicy:
					return ConferenceEndReasonCode.InvalidAdmissionPolicy;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidEncryptionKeyUsed:
					return ConferenceEndReasonCode.InvalidEncryptionKeyUsed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidConferenceId:
					return ConferenceEndReasonCode.InvalidConferenceId;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidExpiryTime:
					return ConferenceEndReasonCode.InvalidExpiryTime;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidPasscode:
					return ConferenceEndReasonCode.InvalidPasscode;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidRole:
					return ConferenceEndReasonCode.InvalidRole;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidUserEntity:
					return ConferenceEndReasonCode.InvalidUserEntity;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_MaxMeetingSizeExceeded:
					return ConferenceEndReasonCode.MaxMeetingSizeExceeded;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_McuTypeNotAvailable:
					return ConferenceEndReasonCode.McuTypeNotAvailable;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_MaxConferencesExceeded:
					return ConferenceEndReasonCode.MaxConferencesExceeded;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_NotificationDataTooLarge:
					return ConferenceEndReasonCode.NotificationDataTooLarge;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_OrganizerRoamingDataTooLarge:
					return ConferenceEndReasonCode.OrganizerRoamingDataTooLarge;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_ConferenceDoesntExist:
					return ConferenceEndReasonCode.ConferenceDoesntExist;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_InvalidVersion:
					return ConferenceEndReasonCode.InvalidVersion;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_ActiveMediaDeletionForbidden:
					return ConferenceEndReasonCode.ActiveMediaDeletionForbidden;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_OtherFailure:
					return ConferenceEndReasonCode.OtherFailure;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVConferenceConnectionReasonCode_PstnBridgeNotEnabled:
					return ConferenceEndReasonCode.PstnBridgeNotEnabled;
				default:
					return ConferenceEndReasonCode.Undefined;
			}
		}
	}
}
