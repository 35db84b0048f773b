/*
 * Turns enum values and resource keys into display text. Most enum overloads join a type-specific
 * prefix to the value's name and pass it to the private two-argument lookup. That lookup checks
 * BrandResources before the main Resources and otherwise falls back to the bare name. The
 * ValidationError, ControllerErrorCode, ConferenceEngineError, ContactErrorCode and
 * ReceptionStatus overloads switch on the value first. They map some values to fixed resource
 * properties and send others through the prefixed lookup or to a generic message. Every
 * ResourceManager call here passes Resources.Culture.
 */
using System;
using Shared.Model;
using GARTAREL.Controller.Manager;
using Shared.Model.Common;
using GARTARELBrand.Properties;
using GARTAREL.Properties;
using Shared.Model.Session2;

namespace GARTAREL.Extension
{
    /// <summary>
    /// Nothing is cached, so each call queries the resource managers again.
    /// </summary>
    public static class LocalizeExtension
    {
        /// <summary>
        /// Сформировать строку по ключу строки из файла Resources.resx
        /// </summary>
        /// <param name="keyname">Ключ строки</param>
        /// <returns>Локализованная текстовая строка</returns>
        public static string getLocalizedMessage(this string keyname)
        {
            // A null key yields an empty string instead of reaching the lookup.
            if (keyname==null)
                return "";
            // Searches only the main Resources, not BrandResources; a missing key gives null, with
            // no fallback to the key text.
            return Resources.ResourceManager.GetString(keyname, Resources.Culture);
        }

        /// <summary>
        /// Поиск по ключу "SIPRegistrationReasonCode" + "[ИМЯ КОДА]"
        /// </summary>
        public static string getLocalizedMessage(this SIPRegistrationReasonCode code)
        {
            // With two string arguments this call binds to the private prefix/key helper, not to
            // an extension overload; if neither resource set has the joined key, the bare member
            // name is returned.
            return getLocalizedMessage("SIPRegistrationReasonCode_", code.ToString());
        }

        /// <summary>
        /// Поиск по ключу "SIPRegistrationState" + "S[ИМЯ СОСТОЯНИЯ]"
        /// </summary>
        public static string getLocalizedMessage(this SIPRegistrationState state)
        {
            // The key is "SIPRegistrationState_" plus the member name, with no extra letter; the
            // notification variant below uses another prefix for the same enum.
            return getLocalizedMessage("SIPRegistrationState_", state.ToString());
        }

        /// <summary>
        /// Поиск по ключу "FirewallType" + "S[ИМЯ СОСТОЯНИЯ]"
        /// </summary>
        public static string getLocalizedMessage(this FirewallType type)
        {
            // Enum.ToString on a value without a named member gives its number, so such a value
            // looks up "FirewallType_" plus digits and, if absent, shows the digits.
            return getLocalizedMessage("FirewallType_", type.ToString());
        }

        /// <summary>
        /// Поиск по ключу "FirewallTraversalState" + "S[ИМЯ СОСТОЯНИЯ]"
        /// </summary>
        public static string getLocalizedMessage(this FirewallTraversalState state)
        {
            return getLocalizedMessage("FirewallTraversalState_", state.ToString());
        }

        /// <summary>
        /// Поиск по ключу "FirewallTraversalReasonCode" + "S[ИМЯ КОДА]"
        /// </summary>
        public static string getLocalizedMessage(this FirewallTraversalReasonCode code)
        {
            // The same key pattern applies here: prefix plus member name, with the bare name as
            // the fallback.
            return getLocalizedMessage("FirewallTraversalReasonCode_", code.ToString());
        }

        /// <summary>
        /// Поиск по ключу "LDAP_Status" + "[ИМЯ СТАТУСА]"
        /// </summary>
        public static string getLocalizedMessage(this LDAP_Status status)
        {
            return getLocalizedMessage("LDAP_Status_", status.ToString());
        }

        /// <summary>
        /// Поиск по ключу "NewCallAllowedReasonCode" + "RC_[ИМЯ СТАТУСА]"
        /// </summary>
        public static string getLocalizedMessage(this NewCallAllowedReasonCode code)
        {
            // Despite the summary, no "RC_" is inserted; the key is just the prefix plus the
            // member name.
            return getLocalizedMessage("NewCallAllowedReasonCode_", code.ToString());
        }

        /// <summary>
        /// Поиск по ключу "CallHistory_Group_" + "[ИМЯ ГРУППЫ]"
        /// </summary>
        public static string getLocalizedMessage(this Shared.Model.History.TimePoints code)
        {
            // Written fully qualified because TimePoints sits in Shared.Model.History, which is
            // not imported.
            return getLocalizedMessage("CallHistory_Group_", code.ToString());
        }

        /// <summary>
        /// Поиск по ключу "ResolutionConstraintType" + "RC_[ИМЯ СТАТУСА]"
        /// </summary>
        public static string getLocalizedMessage(this ResolutionConstraintType type)
        {
            // As with the other prefixed overloads, the key is the prefix followed directly by the
            // member name.
            return getLocalizedMessage("ResolutionConstraintType_", type.ToString());
        }

        /// <summary>
        /// Поиск по ключу "ValidationError_" + "[ИМЯ ОШИБКИ]"
        /// </summary>
        public static string getLocalizedMessage(this ValidationError code)
        {
            // Each handled value reads a strongly typed resource property, so these texts never
            // fall back to the member name.
            switch (code)
            {
                case ValidationError.FillRequiredFields:
                    return Resources.Warning_WarningFields;
                case ValidationError.InvalidContactAddress:
                    // Comes from BrandResources; the ControllerErrorCode overload returns this
                    // same text for RemoteAddressNotFound.
                    return BrandResources.Error_ContactAddress;
                case ValidationError.InvalidContactGroup:
                    return Resources.Error_ContactGroup;
                case ValidationError.InvalidContactName:
                    return Resources.Error_ContactName;
                case ValidationError.InvalidProfileName:
                    return Resources.Error_ProfileName;
                case ValidationError.CheckFieldsValues:
                    return Resources.Warning_CheckFieldsValues;
                case ValidationError.InvalidRingtoneFile:
                    return Resources.Warning_InvalidRingtoneFile;
                case ValidationError.ContactGroupNameAlreadyExist:
                    return Resources.Error_ContactGroupExist;
                default:
                    // Unlisted values give an empty string, unlike the prefixed lookups, which
                    // fall back to the member name.
                    return String.Empty;
            }
        }

        /// <summary>
        /// Возвращает локализованное сообщение, используя полученный код ошибки
        /// </summary>
        public static string getLocalizedMessage(this ControllerErrorCode code)
        {
            // Three routes: listed codes get "Warning_" keys, a few map to fixed properties
            // (several from BrandResources), and all others are looked up by their bare name.
            switch (code)
            {
                case ControllerErrorCode.CallConnected:
                case ControllerErrorCode.CallIsInProgress:
                case ControllerErrorCode.CallIsNotConnected:
                case ControllerErrorCode.CallNullableField:
                case ControllerErrorCode.CantJoinToSelf:
                case ControllerErrorCode.CertificateExpired:
                case ControllerErrorCode.CertificateWillBeExpired:
                case ControllerErrorCode.ChangesApplyCommonError:
                case ControllerErrorCode.ChangesNotApply_FirstPlanAlreadyExist:
                case ControllerErrorCode.ChangesNotApply_IncorrectEditedFirstPlan_ShowAlreadyExist:
                case ControllerErrorCode.ChangesNotApply_SamePlanExist:
                case ControllerErrorCode.ChangesNotApply_SecondPlanAlreadyExist:
                case ControllerErrorCode.ClientNotStarted:
                case ControllerErrorCode.ClientStartError:
                case ControllerErrorCode.ClientSupportOnlyArray:
                case ControllerErrorCode.ClientSupportOnlyContactCard:
                case ControllerErrorCode.ClientSupportOnlyFile:
                case ControllerErrorCode.ClientSupportOnlyFolder:
                case ControllerErrorCode.ClientSupportOnlyFolSet:
                case ControllerErrorCode.ClientSupportOnlyNumber:
                case ControllerErrorCode.ClientSupportOnlyStrings:
                case ControllerErrorCode.ClientSupportOnlyURL:
                case ControllerErrorCode.ConferenceErrorInvalidArguments:
                case ControllerErrorCode.ConferenceErrorMaximumUsersReached:
                case ControllerErrorCode.ConferenceErrorNameAlreadyExist:
                case ControllerErrorCode.ConferenceErrorNameInvalid:
                case ControllerErrorCode.ConferenceErrorNotFound:
                case ControllerErrorCode.ConferenceErrorNotLoggedIn:
                case ControllerErrorCode.ConstraintsScheduleValidationError:
                case ControllerErrorCode.DefaultPrefixIsIncorrect:
                case ControllerErrorCode.DocumentsFileDialogError:
                case ControllerErrorCode.DualVideoLicenseIsRequired:
                case ControllerErrorCode.DuplicatedEmailsForContact:
                case ControllerErrorCode.DuplicatedIdentifiersForContact:
                case ControllerErrorCode.DuplicatedNameForContact:
                case ControllerErrorCode.IncorrectLighthouseConfiguration:
                case ControllerErrorCode.IncorrectMicrosoftMEPlatformConfiguration:
                case ControllerErrorCode.InvalidConstraintIdentifier:
                case ControllerErrorCode.IsNotLoggedIn:
                case ControllerErrorCode.LighthouseMessageError:
                case ControllerErrorCode.Language:
                case ControllerErrorCode.LLIdSelection:
                case ControllerErrorCode.LLPlanName:
                case ControllerErrorCode.MicrosoftMEPlatformMessageError:
                case ControllerErrorCode.MultiPartHistoryPositionOutOfBounds:
                case ControllerErrorCode.NoResolutionInRemoteSuggestions:
                case ControllerErrorCode.NotEnoughAttributes:
                case ControllerErrorCode.OriginatedByLGA:
                case ControllerErrorCode.OriginatedByMicrosoft:
                case ControllerErrorCode.PhoneNumberExist:
                case ControllerErrorCode.PhoneNumberInvalid:
                case ControllerErrorCode.PhoneNumberRequired:
                case ControllerErrorCode.ProfileCreateError:
                case ControllerErrorCode.ProfileSelectError:
                case ControllerErrorCode.ProfileTransferStarted:
                case ControllerErrorCode.RegistrationCancelled:
                case ControllerErrorCode.RemoteCertificateDownloadTimeExpired:
                case ControllerErrorCode.RemoteCertificateInvalidArguments:
                case ControllerErrorCode.RemoteCertificateMethodNotSupported:
                case ControllerErrorCode.RemoteCertificateServiceFailure:
                case ControllerErrorCode.RemoteCertificateOWAServiceEndpointDiscoveryFailure:
                case ControllerErrorCode.RemoteUserIsOfflineInUnified:
                    // Example: PhoneNumberInvalid looks up "Warning_PhoneNumberInvalid" in
                    // BrandResources, then in Resources, and shows "PhoneNumberInvalid" if neither
                    // has it.
                    return getLocalizedMessage("Warning_", code.ToString());
                case ControllerErrorCode.EmptyRemoteCertificateInfo:
                    return Resources.EmptyRemoteCertificateInfo;
                case ControllerErrorCode.RemoteAddressNotFound:
                    return BrandResources.Error_ContactAddress;
                case ControllerErrorCode.RemoteNotAllowed:
                    return Resources.Controller_RemoteNotAllowed;
                case ControllerErrorCode.LocalNotAllowed:
                    return Resources.Controller_LocalNotAllowed;
                // These remote-dialing states all read BrandResources properties rather than the
                // main resources.
                case ControllerErrorCode.RemoteDialingNotAllowed:
                    return BrandResources.Tab_RemoteNotConnected;
                case ControllerErrorCode.RemoteDialingDisallowed:
                    return BrandResources.Tab_RemoteDisconnected;
                case ControllerErrorCode.RemoteDialingMpmWsmMismatch:
                    return BrandResources.Tab_RemoteRmepMismatch;
                case ControllerErrorCode.RemoteDialingInitializing:
                    return BrandResources.Tab_RemoteInitializationPending;
                case ControllerErrorCode.MoreThanOneSession:
                    return BrandResources.Tab_RemoteMoreThanOneSession;
                case ControllerErrorCode.HostResolutionFailed:
                    return BrandResources.Tab_MEHostNotFound;
                default:
                    // A null prefix becomes empty in the helper, so the key is the member name
                    // alone; such a code needs a resource entry named exactly like it, or its raw
                    // name is shown.
                    return getLocalizedMessage(null, code.ToString());
            }
        }

        /// <summary>
        /// Возвращает локализованное сообщение, используя полученный код ошибки
        /// </summary>
        public static string getLocalizedMessage(this ConferenceEngineError code)
        {
            switch (code)
            {
                case ConferenceEngineError.ConferenceEngineConferaneNotFound:
                case ConferenceEngineError.ConferenceEngineInvalidArgument:
                case ConferenceEngineError.ConferenceEngineMaximumUsersReached:
                case ConferenceEngineError.ConferenceEngineNameAlreadyExist:
                case ConferenceEngineError.ConferenceEngineNotLoggedIn:
                    // Example: ConferenceEngineNotLoggedIn looks up
                    // "Warning_ConferenceEngineNotLoggedIn", a different key from
                    // ControllerErrorCode.ConferenceErrorNotLoggedIn.
                    return getLocalizedMessage("Warning_", code.ToString());
                case ConferenceEngineError.ConferenceEngineCreateFailed:
                    return Resources.Warning_ConferenceCreateFailed;
                default:
                    // Any value not listed above shows the generic unknown-error warning rather
                    // than its name.
                    return Resources.Warning_CEE_UNKNOWN_ERROR;
            }
        }

        /// <summary>
        /// Only ContactInDNDMode gets its own text, via "Warning_ContactInDNDMode"; every other
        /// code shows the generic Warning_Error.
        /// </summary>
        public static string getLocalizedMessage(this ContactErrorCode code)
        {
            switch (code)
            {
                case ContactErrorCode.ContactInDNDMode:
                    return getLocalizedMessage("Warning_",code.ToString());
                default:
                    return Resources.Warning_Error;
            }
        }

        /// <summary>
        /// Функция для human readable отображения для состояния фаерволлов
        /// </summary>
        public static string getLocalizedMessage(this FirewallState state)
        {
            // The "FirewallState_" keys are separate from the FirewallTraversalState keys, even
            // for members with the same name.
            return getLocalizedMessage("FirewallState_", state.ToString());
        }

        /// <summary>
        /// Функция для human readable отображения пушалок в трее
        /// </summary>
        public static string getLocalizedNotificationMessage(this SIPRegistrationState state)
        {
            // Same enum as the SIPRegistrationState overload but a different key prefix, so tray
            // notifications can carry wording apart from the status text.
            return getLocalizedMessage("SIPRegistrationStateNotification_", state.ToString());
        }

        /// <summary>
        /// Внутреняя функция которая устраняет дублирваоние из getLocalizedMessage(..)
        /// получение строки из настроек локализации, сначала поиск идет в файле Brand, затем в основных настройках
        /// </summary>
        /// <param name="prefix">Префис ключа для локализации (в некоторых случаях не передается)</param>
        /// <param name="keyname">Код ошибки в виде string, Enum.ToString()| что равносильно простому toSseting()</param>
        /// <returns>Если переменные отсутствуют или пустые в ресурсе, сразу же возвращается код ошибки</returns>
        private static string getLocalizedMessage(string prefix, string keyname)
        {
            // A null prefix counts as empty. Example: prefix "Warning_" and keyname
            // "IsNotLoggedIn" give "Warning_IsNotLoggedIn".
            string prefKeyname = (prefix ?? "") + keyname;

            // When both resource sets hold the key, the brand string wins.
            string brandvalstr = BrandResources.ResourceManager.GetString(prefKeyname, Resources.Culture);
            // This lookup runs even when the brand string was already found.
            string resursestr = Resources.ResourceManager.GetString(prefKeyname, Resources.Culture);

            // The fallback is keyname without the prefix; only null triggers it, so an empty
            // string stored in a resource is returned unchanged.
            return brandvalstr != null ? brandvalstr : (resursestr != null ? resursestr : keyname);
        }

        /// <summary>
        /// Функция для human readable отображения кода причины причины ошибки при приеме презы или видео
        /// </summary>
        public static string getLocalizedMessage(this ReceptionStatus code)
        {
            // Only the listed values use "ReceptionStatus_" keys; NONE is among them, so it needs
            // an entry or shows as "NONE".
            switch (code)
            {
                case ReceptionStatus.NONE:
                case ReceptionStatus.ED_REMOTE_JOIN:
                case ReceptionStatus.ED_REMOTE_ABROAD:
                case ReceptionStatus.ED_REMOTE_CALLING:
                case ReceptionStatus.ED_REMOTE_DECLINED:
                case ReceptionStatus.ED_CONTENT_NOT_RECEIVED:
                case ReceptionStatus.ED_LOCAL_DECLINED:
                case ReceptionStatus.ED_REMOTE_DENIED_UNKNOWN:
                case ReceptionStatus.ED_UNKNOWN:
                case ReceptionStatus.ED_NOT_BEGUN:
                case ReceptionStatus.ED_NEW_CALL_ALLOWED:
                case ReceptionStatus.ED_CONTENT_RECEIVED:
                case ReceptionStatus.ED_LOCAL_LEFT:
                    return getLocalizedMessage("ReceptionStatus_", code.ToString());
                default:
                    // Values outside the list, including any without a named member, show the
                    // generic Warning_Error text.
                    return Resources.Warning_Error;
            }
        }
    }
}
