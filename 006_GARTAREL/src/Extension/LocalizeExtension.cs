/*
 * Turns enum values and validation or controller error codes into display strings for the UI
 * through extension methods named getLocalizedMessage. Most overloads build a resource key from a
 * fixed prefix plus the enum member name and pass it to the private two-string overload. That
 * overload looks the key up with BrandStrings.GetString and returns the bare member name when
 * nothing is found, so a missing entry shows a raw name rather than null. The switch-based
 * overloads send some codes to that keyed lookup and map the others straight to named resource
 * properties or to a generic warning.
 */
using Shared.Model;
using Shared.Model.Common;
using CommonResources = GARTAREL.Properties.Resources;
using Resources = GARTAREL.Properties.Resources;
using Session2 = Shared.Model.Session2;

namespace GARTAREL.Extension
{
    public static class LocalizeExtension
    {
        /// <summary>
        /// Lets any string act as a resource key, read from Resources.ResourceManager under
        /// Resources.Culture. A null key yields an empty string. An unknown key yields whatever
        /// ResourceManager.GetString returns, which is null, so unlike the prefixed overload there
        /// is no fallback text here.
        /// </summary>
        public static string getLocalizedMessage(this string keyname)
        {
            if (keyname == null) return "";

            return Resources.ResourceManager.GetString(keyname, Resources.Culture);
        }

        public static string getLocalizedMessage(this SIPRegistrationReasonCode code)
        {
            // Because two strings are passed, this resolves to the private (prefix, keyname)
            // overload and not to the one-string extension above, so the lookup goes through
            // BrandStrings.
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
            // Unlike the other enums, the prefix here does not repeat the type name: a TimePoints
            // member is looked up under CallHistory_Group_ plus its name.
            return getLocalizedMessage("CallHistory_Group_", (code.ToString()));
        }

        public static string getLocalizedMessage(this GARTAREL.Controller.Manager.ValidationError code)
        {
            // Each listed validation error maps directly to a fixed resource property instead of a
            // built key. CommonResources and Resources are aliases of the same class, while the
            // contact address text comes from BrandStrings. Any value not listed gets an empty
            // string, unlike the prefixed lookups, which fall back to the member name.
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
            // Every code in the first group uses Warning_ plus its name. For example,
            // LackOfDiskSpace is looked up as Warning_LackOfDiskSpace and shows as LackOfDiskSpace
            // if BrandStrings has no such entry.
            switch (code)
            {
                case Shared.Model.Common.ControllerErrorCode.Success:
                case Shared.Model.Common.ControllerErrorCode.DllIsNotRegistered:
                case Shared.Model.Common.ControllerErrorCode.ApplicationIsAlreadyRunning:
                case Shared.Model.Common.ControllerErrorCode.UnsupportedClientVersion:
                case Shared.Model.Common.ControllerErrorCode.CannotCreateDataFolder:
                case Shared.Model.Common.ControllerErrorCode.LackOfDiskSpace:
                case Shared.Model.Common.ControllerErrorCode.LicensingDeactivationFailed:
                case Shared.Model.Common.ControllerErrorCode.LicensingDllError:
                case Shared.Model.Common.ControllerErrorCode.LicensingError:
                case Shared.Model.Common.ControllerErrorCode.LicensingInternetConnectionProblem:
                case Shared.Model.Common.ControllerErrorCode.LicensingInvalidKey:
                case Shared.Model.Common.ControllerErrorCode.LicensingInvalidLicense:
                case Shared.Model.Common.ControllerErrorCode.LicensingKeyIsAlreadyUsed:
                case Shared.Model.Common.ControllerErrorCode.LicensingLicenseAlreadyReturned:
                case Shared.Model.Common.ControllerErrorCode.LicensingServiceError:
                case Shared.Model.Common.ControllerErrorCode.LicensingRemoteDekstopModeUnavailable:
                case Shared.Model.Common.ControllerErrorCode.InitializationError:
                case Shared.Model.Common.ControllerErrorCode.CallStartError:
                case Shared.Model.Common.ControllerErrorCode.CallAnswerError:
                case Shared.Model.Common.ControllerErrorCode.CallHoldError:
                case Shared.Model.Common.ControllerErrorCode.CallResumeError:
                case Shared.Model.Common.ControllerErrorCode.DTMFSendError:
                case Shared.Model.Common.ControllerErrorCode.SIPAORInvalidSyntax:
                case Shared.Model.Common.ControllerErrorCode.RegistarURLInvalidSyntax:
                case Shared.Model.Common.ControllerErrorCode.FirewallServerInvalidSyntax:
                case Shared.Model.Common.ControllerErrorCode.TransferError:
                case Shared.Model.Common.ControllerErrorCode.ConferenceCreateFailed:
                case Shared.Model.Common.ControllerErrorCode.AddParticipantFailed:
                case Shared.Model.Common.ControllerErrorCode.HoldParticipantFailed:
                case Shared.Model.Common.ControllerErrorCode.ResumeParticipantFailed:
                case Shared.Model.Common.ControllerErrorCode.ConferenceOwerflow:
                case Shared.Model.Common.ControllerErrorCode.SIPProxyInvalidSyntax:
                case Shared.Model.Common.ControllerErrorCode.ParticipantHoldError:
                case Shared.Model.Common.ControllerErrorCode.ParticipantResumeError:
                case Shared.Model.Common.ControllerErrorCode.ParticipantHangupError:
                case Shared.Model.Common.ControllerErrorCode.StartDataSharingFailed:
                case Shared.Model.Common.ControllerErrorCode.StopDataSharingFailed:
                case Shared.Model.Common.ControllerErrorCode.ReciveDataSharingFailed:
                case Shared.Model.Common.ControllerErrorCode.InvalidArgument:
                case Shared.Model.Common.ControllerErrorCode.DirectoryNotFound:
                case Shared.Model.Common.ControllerErrorCode.ContactNotFound:
                case Shared.Model.Common.ControllerErrorCode.FileWriteError:
                case Shared.Model.Common.ControllerErrorCode.AuthorizationFailed:
                case Shared.Model.Common.ControllerErrorCode.Unknown:
                    return getLocalizedMessage("Warning_", code.ToString());

                // InvalidCertificate returns the empty-certificate-info text. InvalidSIP reuses
                // the same contact address error that ValidationError.InvalidContactAddress
                // returns.
                case Shared.Model.Common.ControllerErrorCode.InvalidCertificate:
                    return Resources.EmptyRemoteCertificateInfo;

                case Shared.Model.Common.ControllerErrorCode.InvalidSIP:
                    return Properties.BrandStrings.Error_ContactAddress;

                case Shared.Model.Common.ControllerErrorCode.RemoteModeNotAllowed:
                    return Resources.Controller_RemoteNotAllowed;

                case Shared.Model.Common.ControllerErrorCode.LocalModeNotAllowed:
                    return Resources.Controller_LocalNotAllowed;

                case Shared.Model.Common.ControllerErrorCode.RemoteRmepNotConnected:
                    return Properties.BrandStrings.Tab_RemoteNotConnected;

                case Shared.Model.Common.ControllerErrorCode.RemoteRmepDisconnected:
                    return Properties.BrandStrings.Tab_RemoteDisconnected;

                case Shared.Model.Common.ControllerErrorCode.RemoteRmepVersionMismatch:
                    return Properties.BrandStrings.Tab_RemoteRmepMismatch;

                case Shared.Model.Common.ControllerErrorCode.RemoteRmepInitializationPending:
                    return Properties.BrandStrings.Tab_RemoteInitializationPending;

                case Shared.Model.Common.ControllerErrorCode.RemoteRmepMoreThanOneSession:
                    return Properties.BrandStrings.Tab_RemoteMoreThanOneSession;

                case Shared.Model.Common.ControllerErrorCode.MEHostNotFound:
                    return Properties.BrandStrings.Tab_MEHostNotFound;

                default:
                    // A code outside all cases is looked up under its bare name with no prefix,
                    // because a null prefix becomes empty. A value with no named member formats as
                    // digits, so that numeric text becomes both the key and, when missing, the
                    // result.
                    return getLocalizedMessage(null, code.ToString());
            }
        }

        public static string getLocalizedMessage(this Shared.Model.Common.ConferenceEngineError code)
        {
            // These five capacity and connection errors use Warning_ plus the member name; for
            // example, CEE_ALREADY_INVITED becomes Warning_CEE_ALREADY_INVITED.
            // CEE_CONF_NOT_CREATED reuses the controller's conference-create warning, and unlisted
            // codes get the unknown-error text rather than their name.
            switch (code)
            {
                case ConferenceEngineError.CEE_CAPACITY_OVERFLOW:
                case ConferenceEngineError.CEE_ALREADY_INVITED:
                case ConferenceEngineError.CEE_CALL_CANCELED:
                case ConferenceEngineError.CEE_RESOURCES_NOT_AVAILABLE:
                case ConferenceEngineError.CEE_UNABLE_TO_CONNECT_TO_CC:
                    return getLocalizedMessage("Warning_", code.ToString());

                case ConferenceEngineError.CEE_CONF_NOT_CREATED:
                    return Resources.Warning_ConferenceCreateFailed;

                default:
                    return Resources.Warning_CEE_UNKNOWN_ERROR;
            }
        }

        public static string getLocalizedMessage(this GARTAREL.Controller.Manager.ContactErrorCode code)
        {
            // Only ContactInDNDMode gets its own key, Warning_ContactInDNDMode; every other
            // contact error shows the generic Warning_Error text.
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
            // Uses a different prefix from getLocalizedMessage on the same enum. The same state is
            // therefore looked up under two keys and can read differently in notifications, each
            // falling back to the member name.
            return getLocalizedMessage("SIPRegistrationStateNotification_", state.ToString());
        }
        /// <summary>
        /// Shared worker for all prefixed lookups; it reads BrandStrings rather than
        /// Resources.ResourceManager.
        /// </summary>
        private static string getLocalizedMessage(string prefix, string keyname)
        {
            // Example: prefix Warning_ and keyname LackOfDiskSpace give Warning_LackOfDiskSpace. A
            // null prefix is treated as empty, so the key is just the name.
            var finalKey = (prefix ?? "") + keyname;

            var value = Properties.BrandStrings.GetString(finalKey);

            // A null from BrandStrings falls back to the unprefixed name. The result is non-null
            // whenever keyname is, and enum ToString never returns null.
            return value ?? keyname;
        }

        public static string getLocalizedMessage(this Session2.ReceptionStatus code)
        {
            // The cast is a no-op, since code already has this type. Each listed status, Success
            // and Unknown included, uses ReceptionStatus_ plus its name; any other value gets the
            // generic Warning_Error text.
            switch ((Session2.ReceptionStatus)code)
            {
                case Session2.ReceptionStatus.Success:
                case Session2.ReceptionStatus.Unknown:
                case Session2.ReceptionStatus.NoVideoOrAudioSession:
                case Session2.ReceptionStatus.AudioOnlySession:
                case Session2.ReceptionStatus.VideoOnlySession:
                case Session2.ReceptionStatus.AudioCodecMismatch:
                case Session2.ReceptionStatus.VideoCodecMismatch:
                case Session2.ReceptionStatus.AudioHighPacketLoss:
                case Session2.ReceptionStatus.VideoHighPacketLoss:
                case Session2.ReceptionStatus.AudioIncomingPacketsBlocked:
                case Session2.ReceptionStatus.VideoIncomingPacketsBlocked:
                case Session2.ReceptionStatus.VideoIntraFrameMissing:
                case Session2.ReceptionStatus.AudioGoodReceptionVideoCodecMismatch:
                case Session2.ReceptionStatus.VideoGoodReceptionAudioCodecMismatch:
                    return getLocalizedMessage("ReceptionStatus_", ((Session2.ReceptionStatus)code).ToString());

                default:
                    return Resources.Warning_Error;
            }
        }
    }
}
