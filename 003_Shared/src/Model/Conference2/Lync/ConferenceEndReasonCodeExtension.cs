/*
 * Translates the media engine's conference connection reason codes into the application's
 * ConferenceEndReasonCode through a single switch. Nearly every case maps to the member of the
 * same name without the DVCCRC_ prefix. ForceDisconnect is the exception and gains an Err_ prefix.
 * Any engine value without a case becomes Undefined.
 */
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
	/// <summary>
	/// Written as an extension on the engine enum, so callers write
	/// reasonCode.ConvertToConferenceEndReasonCode().
	/// </summary>
	public static class ConferenceEndReasonCodeExtension
	{
		/// <summary>
		/// A pure mapping with no side effects. Example: DVCCRC_Err_Unauthorized returns
		/// Err_Unauthorized, while DVCCRC_AnonymousUsersNotAllowed returns
		/// AnonymousUsersNotAllowed, with no Err_ on either side.
		/// </summary>
		public static ConferenceEndReasonCode ConvertToConferenceEndReasonCode(this MediaEngineLib.DVConferenceConnectionReasonCode endReasonCode)
		{
			switch (endReasonCode)
			{
				// Success is the only listed outcome that is not a failure, and DVCCRC_Err, the
				// generic error, maps to Err.
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Success:
					return ConferenceEndReasonCode.Success;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err:
					return ConferenceEndReasonCode.Err;
				// Failures in the invite, add-user, subscription and outgoing call steps keep
				// their names one to one.
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_IncomingInviteAcceptFailed:
					return ConferenceEndReasonCode.Err_IncomingInviteAcceptFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_AddUserFailed:
					return ConferenceEndReasonCode.Err_AddUserFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_ConferenceInfoSubscriptionFailed:
					return ConferenceEndReasonCode.Err_ConferenceInfoSubscriptionFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_OutgoingCallFailed:
					return ConferenceEndReasonCode.Err_OutgoingCallFailed;
				// The two dual-transfer failures keep their DuringDualTransfer suffix, so callers
				// can tell them apart from the plain failures.
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_CallLocalHoldFailedDuringDualTransfer:
					return ConferenceEndReasonCode.Err_CallLocalHoldFailedDuringDualTransfer;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_ObtainingConferenceProvisioningDataFailed:
					return ConferenceEndReasonCode.Err_ObtainingConferenceProvisioningDataFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_ParticipantInvitationFailedDuringDualTransfer:
					return ConferenceEndReasonCode.Err_ParticipantInvitationFailedDuringDualTransfer;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_HWNotInitOrFailedDuringMakingConferenceCall:
					return ConferenceEndReasonCode.Err_HWNotInitOrFailedDuringMakingConferenceCall;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_Unauthorized:
					return ConferenceEndReasonCode.Err_Unauthorized;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_IncomingInviteCanceled:
					return ConferenceEndReasonCode.Err_IncomingInviteCanceled;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_SystemRequestFailed:
					return ConferenceEndReasonCode.Err_SystemRequestFailed;
				// The CSTA group (features, make connection, monitor start and stop, session
				// creation, call answer) also maps one to one.
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_GetCSTAFeaturesFailed:
					return ConferenceEndReasonCode.Err_GetCSTAFeaturesFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_MakeConnectionFailed:
					return ConferenceEndReasonCode.Err_MakeConnectionFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_MonitorStartFailed:
					return ConferenceEndReasonCode.Err_MonitorStartFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_MonitorStopFailed:
					return ConferenceEndReasonCode.Err_MonitorStopFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_CreatingCSTASessionForCallFailed:
					return ConferenceEndReasonCode.Err_CreatingCSTASessionForCallFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_CallAnswerFailed:
					return ConferenceEndReasonCode.Err_CallAnswerFailed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_UnexpectedResponse:
					return ConferenceEndReasonCode.Err_UnexpectedResponse;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Err_ConnectingToConferenceFailed:
					return ConferenceEndReasonCode.Err_ConnectingToConferenceFailed;
				// The engine name lacks Err_ but the result carries it, so code matching on Err_
				// names will see a forced disconnect as an error.
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_ForceDisconnect:
					return ConferenceEndReasonCode.Err_ForceDisconnect;
				// From here on the names lack Err_ on both sides. They still describe refusals, so
				// the absence of Err_ does not mean success.
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_AnonymousUsersNotAllowed:
					return ConferenceEndReasonCode.AnonymousUsersNotAllowed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_ConferenceExistsAlready:
					return ConferenceEndReasonCode.ConferenceExistsAlready;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_EntitySettingsTooLarge:
					return ConferenceEndReasonCode.EntitySettingsTooLarge;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_FederatedUsersNotAllowed:
					return ConferenceEndReasonCode.FederatedUsersNotAllowed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_Forbidden:
					return ConferenceEndReasonCode.Forbidden;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidAdmissionPolicy:
					return ConferenceEndReasonCode.InvalidAdmissionPolicy;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidEncryptionKeyUsed:
					return ConferenceEndReasonCode.InvalidEncryptionKeyUsed;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidConferenceId:
					return ConferenceEndReasonCode.InvalidConferenceId;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidExpiryTime:
					return ConferenceEndReasonCode.InvalidExpiryTime;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidPasscode:
					return ConferenceEndReasonCode.InvalidPasscode;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidRole:
					return ConferenceEndReasonCode.InvalidRole;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidUserEntity:
					return ConferenceEndReasonCode.InvalidUserEntity;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_MaxMeetingSizeExceeded:
					return ConferenceEndReasonCode.MaxMeetingSizeExceeded;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_McuTypeNotAvailable:
					return ConferenceEndReasonCode.McuTypeNotAvailable;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_MaxConferencesExceeded:
					return ConferenceEndReasonCode.MaxConferencesExceeded;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_NotificationDataTooLarge:
					return ConferenceEndReasonCode.NotificationDataTooLarge;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_OrganizerRoamingDataTooLarge:
					return ConferenceEndReasonCode.OrganizerRoamingDataTooLarge;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_ConferenceDoesntExist:
					return ConferenceEndReasonCode.ConferenceDoesntExist;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_InvalidVersion:
					return ConferenceEndReasonCode.InvalidVersion;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_ActiveMediaDeletionForbidden:
					return ConferenceEndReasonCode.ActiveMediaDeletionForbidden;
				// OtherFailure is a listed code and stays distinct from Undefined, which only the
				// default produces.
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_OtherFailure:
					return ConferenceEndReasonCode.OtherFailure;
				case MediaEngineLib.DVConferenceConnectionReasonCode.DVCCRC_PstnBridgeNotEnabled:
					return ConferenceEndReasonCode.PstnBridgeNotEnabled;
				// Any value not listed above returns Undefined rather than throwing, so a new
				// engine code needs its own case to be reported precisely.
				default:
					return ConferenceEndReasonCode.Undefined;
			}
		}
	}
}
