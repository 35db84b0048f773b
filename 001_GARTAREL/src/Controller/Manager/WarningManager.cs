/*
 * Turns validation results, status codes and error codes into text for the user, either writing it
 * into status TextBlocks or showing it through an IWarningView or through WarningWindow dialogs.
 * Many public methods switch on an enum, decide which values stay silent, and map the rest to a
 * localized string from LocalizeExtension or the Resources tables. Modal and non-modal warnings
 * are tracked by their message text in two static dictionaries, so repeating a message brings the
 * open window forward instead of opening another. Fatal errors open an error dialog whose closing
 * starts application shutdown, while plain notifications are shown non-modally and are not
 * tracked.
 */
namespace GARTAREL.Controller.Manager
{
    using Common;
    using GARTAREL.Controller;
    using GARTAREL.Extension;
    using GARTAREL.Properties;
    using GARTAREL.View.Warning;
    using Shared;
    using Shared.Extension;
    using Shared.Logger;
    using Shared.Model;
    using Shared.Model.Common;
    using Shared.Model.Session2;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Controls;
    using System.Windows.Forms;

    public class WarningManager
    {
        private static readonly Logger logger = new Logger("GARTAREL.Controller.Manager.WarningManager");
        /// <summary>
        /// Open modal warning windows keyed by their exact message text; an entry exists only while
        /// ShowDialog is running, so a second request with the same text re-activates that window.
        /// </summary>
        private static readonly Dictionary<string, System.Windows.Window> _modalDialogs = new Dictionary<string, System.Windows.Window>();
        /// <summary>
        /// Open non-modal warning windows keyed by message text; each entry is removed by the
        /// window's Closed handler, after which the same text opens a fresh window.
        /// </summary>
        private static readonly Dictionary<string, System.Windows.Window> _nomodalDialogs = new Dictionary<string, System.Windows.Window>();

        /// <summary>
        /// Check is the Errors Container has any displayable errors
        /// </summary>
        /// <param name="errorContainer"></param>
        /// <returns></returns>
        public static bool HasShowedErrors(IErrorsContainer errorContainer)
        {
            // A null container counts as having nothing to show, so callers can pass an unset
            // result.
            if (errorContainer == null)
            {
                return false;
            }

            // Returns on the first displayable error; a container whose errors are all
            // StringTooLong or other unlisted codes yields false.
            foreach (var error in errorContainer.Errors)
            {
                if (isShowedError(error))
                {
                    return true;
                }
            }

            return false;
        }

        private static bool isShowedError(ErrorEntity errorEntity)
        {
            // Only the four listed validation codes count as displayable; StringTooLong and every
            // other code do not.
            switch (errorEntity.ErrorCode)
            {
                case ValidationErrorCode.InvalidArgumentType:
                case ValidationErrorCode.EmptyString:
                case ValidationErrorCode.InvalidValue:
                case ValidationErrorCode.InvalidSyntax:
                    return true;
                case ValidationErrorCode.StringTooLong:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Check is the Errors Container has any error for given Parametere name
        /// </summary>
        /// <param name="errorContainer"></param>
        /// <param name="ParameterName"></param>
        /// <returns></returns>
        public static bool ParameterPresentInErrors(IErrorsContainer errorContainer, string ParameterName)
        {
            // String equality here is ordinal, so the match is case-sensitive; a container with no
            // errors gives false.
            foreach (var error in errorContainer.Errors)
            {
                if (error.ParameterName == ParameterName)
                    return true;
            }
            return false;
        }

        public static void ShowWarningAsPopup(IErrorsContainer errorContainer)
        {
            // Nothing is shown for an empty container, so no blank notification window appears.
            if (errorContainer.IsEmpty)
            {
                return;
            }

            string message = GetErrorMessage(errorContainer);

            ShowNotification(message);
        }

        /// <summary>
        /// Get the errors and save it in a string
        /// </summary>
        /// <param name="errorContainer"></param>
        /// <returns></returns>
        public static string GetErrorMessage(IErrorsContainer errorContainer)
        {
            StringBuilder messageBuilder = new StringBuilder();

            // Each error becomes one line: the reason text formatted with the error code, then the
            // parameter text only when ParameterName is non-empty. For example, an InvalidValue
            // error on "Port" followed by an EmptyString error with no parameter name gives two
            // lines, the first with a parameter part and the second without.
            foreach (var error in errorContainer.Errors)
            {
                messageBuilder.AppendFormat(Resources.Error_ReasonFormat, error.ErrorCode);
                if (error.ParameterName.Length > 0)
                {
                    messageBuilder.AppendFormat(Resources.Error_ParameterFormat,
                    error.ParameterName);
                }
                messageBuilder.AppendLine();
            }

            return messageBuilder.ToString();
        }

        /// <summary>
        /// Main mandatory fileds
        /// </summary>
        /// <param name="fields"></param>
        public static void ShowValidationError(params string[] fields)
        {
            string message = GetValidationErrorMessage(fields);

            ShowNotification(message);
        }

        /// <summary>
        /// Get the fileds with the errors (if any)
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static string GetValidationErrorMessage(string[] fields)
        {
            // For fields {"Name", "Port"} the result is the Warning_WarningFields text, then
            // "Name" and "Port" each on its own line; an empty array gives an empty string.
            if (fields.Length > 0)
            {
                return Resources.Warning_WarningFields + Environment.NewLine + string.Join(Environment.NewLine, fields);
            }

            return string.Empty;
        }

        public static void ShowWarning(ValidationError error)
        {
            // Passing null gives the dialog no owner window; the overload below derives one from a
            // UI element instead.
            ShowModalWarning(LocalizeExtension.getLocalizedMessage(error), null);
        }

        public static void ShowWarning(ValidationError error, System.Windows.FrameworkElement element)
        {
            // The owner comes from the element's parent window; ShowModalWarning drops it unless
            // that window is loaded and visible.
            ShowModalWarning(LocalizeExtension.getLocalizedMessage(error), element.getParentWindow());
        }

        #region Status

        public static void ShowStatus(TextBlock label, string message)
        {
            label.Text = message;
        }

        public static void ShowStatus(TextBlock label, SIPRegistrationState state)
        {
            label.Text = LocalizeExtension.getLocalizedMessage(state);
        }

        public static void ShowStatus(TextBlock label, SIPRegistrationReasonCode state)
        {
            label.Text = LocalizeExtension.getLocalizedMessage(state);
        }

        public static void ShowStatus(TextBlock label, FirewallTraversalState state)
        {
            label.Text = LocalizeExtension.getLocalizedMessage(state);
        }

        public static void ShowStatus(TextBlock label, FirewallTraversalReasonCode state)
        {
            // Success leaves the label untouched, so it keeps whatever text it showed before;
            // every other code replaces it with the localized reason.
            switch (state)
            {
                case FirewallTraversalReasonCode.Success:
                    return;
            }
            label.Text = LocalizeExtension.getLocalizedMessage(state);
        }

        public static void ShowStatus(TextBlock label, FirewallTraversalReasonCode state, TextBlock statusLabel)
        {
            // The five connection and authentication failures also set the separate status label
            // to the generic failed text before the reason label is updated; all other codes
            // update only the reason label, which Success then leaves as it was.
            switch (state)
            {
                case FirewallTraversalReasonCode.TCPConnectFailed:
                case FirewallTraversalReasonCode.TCPBindFailed:
                case FirewallTraversalReasonCode.AuthReject:
                case FirewallTraversalReasonCode.HTTPSFailed:
                case FirewallTraversalReasonCode.HTTPProxyConnectFailed:
                    ShowStatus(statusLabel, Resources.FirewallTraversalState_Failed);
                    ShowStatus(label, state);
                    break;
                case FirewallTraversalReasonCode.Success:
                default:
                    ShowStatus(label, state);
                    break;
            }
        }

        public static void ShowStatus(TextBlock label, FirewallType state)
        {
            label.Text = LocalizeExtension.getLocalizedMessage(state);
        }

        #endregion

        #region Warnings, Notifications

        public static void ShowFirewallWarning(FirewallState state, IWarningView warningView)
        {
            // Only Failed is reported; Success and any other state produce no window.
            switch (state)
            {
                case FirewallState.Failed:
                    warningView.ShowWarning(Resources.WarningManager_Warning, state.getLocalizedMessage());
                    break;
                case FirewallState.Success:
                    break;
                default:
                    break;
            }
        }

        public static void ShowSIPRegistrationNotification(SIPRegistrationState state,
            SIPRegistrationReasonCode reasonCode, IWarningView warningView)
        {
            // A warning appears only for NotRegistered with a reason other than Success, and its
            // text comes from the state rather than from the reason code.
            switch (state)
            {
                case SIPRegistrationState.Registered:
                    break;
                case SIPRegistrationState.NotRegistered:
                    switch (reasonCode)
                    {
                        case SIPRegistrationReasonCode.Success:
                            break;
                        default:
                            warningView.ShowWarning(Resources.WarningManager_Warning, state.getLocalizedNotificationMessage());
                            break;
                    }
                    break;
                case SIPRegistrationState.Registering:
                    break;
                default:
                    break;
            }
        }

        public static void ShowWarningHangup(Session session, IWarningView warningView)
        {
            logger.debug("ShowWarningHangup(), session.State.Status = {0}", session.State.Status);
            logger.debug("ShowWarningHangup(), session.LifeCycle.CallEndReasonCode = {0}", session.LifeCycle.CallEndReasonCode);
            //to exclude second attemp to write warning
            if (session.State.Status != SessionStatus.Closed)
                return;

            // If no reason text is found the message starts with a single space before the display
            // name; a reason "Busy" and contact "Room 2" give "Busy Room 2".
            string msg = (GetCallEndReasonMessage(session) ?? "") + " " + session.State.Contact.DisplayName;
            EndReasonCode endReason = session.LifeCycle.CallEndReasonCode;
            // StillActive and Success end silently; InviteTimeout and every other code show the
            // composed message as an error.
            switch (endReason)
            {
                case EndReasonCode.StillActive:
                case EndReasonCode.Success:
                    break;
                case EndReasonCode.InviteTimeout:
                default:
                    warningView.ShowError(Resources.WarningManager_Error, msg);
                    break;
            }
        }

        private static string GetCallEndReasonMessage(Session session)
        {
            EndReasonCode endReasonCode = session.LifeCycle.CallEndReasonCode;

            // For invite failures with a non-zero SIP response code, a code of 486 looks up the
            // key "SIP_486"; if that key is missing, the response message stored on the session is
            // used instead.
            if (endReasonCode == EndReasonCode.InviteTimeout ||
                endReasonCode == EndReasonCode.InviteFailed)
            {
                if (session.LifeCycle.SipInviteResponseCode != 0)
                {
                    string res = SIPResources.ResourceManager.
                        GetString("SIP_" + session.LifeCycle.SipInviteResponseCode, SIPResources.Culture);
                    if (res == null)
                        res = session.LifeCycle.SipInviteResponseMessage;
                    // Formatting with "{0}" turns a null response message into an empty string, so
                    // this branch never returns null.
                    return String.Format("{0}", res);
                }
            }

            // Other cases, including invite failures with response code 0, look up
            // "EndReasonCode_" plus the enum name, e.g. "EndReasonCode_InviteTimeout"; a missing
            // key yields null, which ShowWarningHangup replaces with an empty string.
            return Resources.ResourceManager.GetString("EndReasonCode_" + endReasonCode, Resources.Culture);
        }

        public static void ShowWarning(NewCallAllowedReasonCode code, IWarningView warningView)
        {
            warningView.ShowWarning(Resources.WarningManager_Warning, LocalizeExtension.getLocalizedMessage(code));
        }

        public static void ShowNetworkWarning(NewCallAllowedReasonCode newCallAllowedReasonCode)
        {
            switch (newCallAllowedReasonCode)
            {
                case NewCallAllowedReasonCode.Success:
                    break;
                case NewCallAllowedReasonCode.AlreadyInCall:
                    break;
                default:
                    break;
            }
        }

        public static void ShowNetworkWarning(NetworkingState state, IWarningView warningView)
        {
            // Network recovery is shown as information and network loss as a warning; other states
            // show nothing.
            switch (state)
            {
                case NetworkingState.NetworkActive:
                    warningView.ShowNotification(Resources.WarningManager_Information, Resources.ToastWindow_Up);
                    break;
                case NetworkingState.NetworkDown:
                    warningView.ShowWarning(Resources.WarningManager_Warning, Resources.ToastWindow_Down);
                    break;
                default:
                    break;
            }
        }

        public static void ShowNetworkWarning(NetworkingReasonCode reasonCode)
        {
            // Success, InitializationPending and Reset stay silent; the five startup failures each
            // show their own text in a notification window rather than through an IWarningView.
            switch (reasonCode)
            {
                case NetworkingReasonCode.Success:
                    return;
                case NetworkingReasonCode.InitializationPending:
                case NetworkingReasonCode.Reset:
                    break;
                case Shared.Model.NetworkingReasonCode.SIPPortNotAvailable:
                    ShowNotification(Resources.NetworkingReasonCode_SIPPortNotAvailable);
                    break;
                case Shared.Model.NetworkingReasonCode.LoadSettingsFailed:
                    ShowNotification(Resources.NetworkingReasonCode_LoadSettingsFailed);
                    break;
                case Shared.Model.NetworkingReasonCode.SIPInitializeError:
                    ShowNotification(Resources.NetworkingReasonCode_SIPInitializeError);
                    break;
                case Shared.Model.NetworkingReasonCode.RTPPortsNotAvailable:
                    ShowNotification(Resources.NetworkingReasonCode_RTPPortsNotAvailable);
                    break;
                case Shared.Model.NetworkingReasonCode.RTPInitializeError:
                    ShowNotification(Resources.NetworkingReasonCode_RTPInitializeError);
                    break;
                default:
                    break;
            }
        }

        public static void ShowVideoInputWarning(DeviceAvailability availability, bool isVideoCall, IWarningView warningView)
        {
            switch (availability)
            {
                case DeviceAvailability.DeviceAvailable:
                    break;
                case DeviceAvailability.FreeDeviceAbsent:
                case DeviceAvailability.DevicesAbsent:
                    // Missing video input matters only for video calls; when no free or no video
                    // input device exists during an audio call nothing is shown.
                    if (isVideoCall)
                        warningView.ShowWarning(Resources.WarningManager_Warning, Resources.MediaMode_NoSentVideo);
                    break;
                default:
                    break;
            }
        }

        public static void ShowAudioOutputWarning(DeviceAvailability availability, IWarningView warningView)
        {
            // Unlike the input checks, output becoming available is announced as information, and
            // the two absence cases have separate texts.
            switch (availability)
            {
                case DeviceAvailability.DeviceAvailable:
                    warningView.ShowNotification(Resources.WarningManager_Information, Resources.ToastWindow_AudioOutputAvailable);
                    break;
                case DeviceAvailability.DevicesAbsent:
                    warningView.ShowWarning(Resources.WarningManager_Warning, Resources.ToastWindow_AudioOutputAbsent);
                    break;
                case DeviceAvailability.FreeDeviceAbsent:
                    warningView.ShowWarning(Resources.WarningManager_Warning, Resources.ToastWindow_AudioOutputUnavailable);
                    break;
                default:
                    break;
            }
        }

        public static void ShowAudioInputWarning(DeviceAvailability availability, IWarningView warningView)
        {
            switch (availability)
            {
                case DeviceAvailability.DeviceAvailable:
                    break;
                case DeviceAvailability.FreeDeviceAbsent:
                case DeviceAvailability.DevicesAbsent:
                    // Any absence of an audio input device warns regardless of call type, unlike
                    // the video input check.
                    warningView.ShowWarning(Resources.WarningManager_Warning, Resources.MediaMode_NoSentAudio);
                    break;
                default:
                    break;
            }
        }

        public static void ShowWarningInCall(ControllerErrorCode errorCode, IWarningView warningView, params string[] param)
        {
            string msg = LocalizeExtension.getLocalizedMessage(errorCode);
            // Only AddParticipantFailed uses the extra arguments: its localized text is formatted
            // with the first one, or with an empty string when none is given; for other codes the
            // arguments are ignored.
            if (errorCode == ControllerErrorCode.AddParticipantFailed)
            {
                string contact = string.Empty;
                if (param.Length > 0)
                    contact = param[0];
                msg = string.Format(msg, contact);
            }
            warningView.ShowWarning(Resources.WarningManager_Warning, msg);
        }

        public static void ShowWarningInCall(ReceptionStatus receptionStatus, IWarningView warningView)
        {
            switch (receptionStatus)
            {
                case ReceptionStatus.Unknown:
                case ReceptionStatus.Success:
                    break;
                case ReceptionStatus.VideoOnlySession:
                    // The video-only warning is raised only when audio calls are disabled in the
                    // application properties.
                    if (!GARTARELApplicationProperties.EnableAudioCalls)
                    {
                        string msg1 = LocalizeExtension.getLocalizedMessage(receptionStatus);
                        warningView.ShowWarning(Resources.WarningManager_Warning, msg1);
                    }
                    break;
                case ReceptionStatus.AudioOnlySession:
                    //no need to show this warning in Unified Client
                    break;
                default:
                    // Any reception status not listed above is shown with its own localized text.
                    string msg = LocalizeExtension.getLocalizedMessage(receptionStatus);
                    warningView.ShowWarning(Resources.WarningManager_Warning, msg);
                    break;
            }
        }

        public static void ShowWarningInCall(ConferenceEngineError errorCode, IWarningView warningView)
        {
            string msg = LocalizeExtension.getLocalizedMessage(errorCode);

            warningView.ShowWarning(Resources.WarningManager_Warning, msg);
        }

        public static void ShowFatalError(ControllerErrorCode errorCode)
        {
            // Only these five codes end the application through a fatal dialog; other codes are
            // ignored here.
            switch (errorCode)
            {
                case ControllerErrorCode.ApplicationIsAlreadyRunning:
                case ControllerErrorCode.DllIsNotRegistered:
                case ControllerErrorCode.InitializationError:
                case ControllerErrorCode.ServerDead:
                case ControllerErrorCode.InvalidMediaEngineLicense:
                    ShowModalFatalError(LocalizeExtension.getLocalizedMessage(errorCode), null);
                    break;
                default:
                    break;
            }
        }

        public static void ShowFatalError(LicenseMode errorCode)
        {
            // Error shows the Tab_LicenseAbsent text and NoLicense the Tab_LicenseExpired text;
            // both end the application after the dialog closes, while Activated and other modes do
            // nothing.
            switch (errorCode)
            {
                case LicenseMode.Activated:
                    break;
                case LicenseMode.Error:
                    ShowModalFatalError(BrandStrings.Tab_LicenseAbsent, null);
                    break;
                case LicenseMode.NoLicense:
                    ShowModalFatalError(BrandStrings.Tab_LicenseExpired, null);
                    break;
                default:
                    break;
            }
        }

        public static void ShowWarning(ControllerErrorCode errorCode, IWarningView warningView)
        {
            warningView.ShowWarning(Resources.WarningManager_Warning, LocalizeExtension.getLocalizedMessage(errorCode));
        }

        public static void ShowWarning(ControllerErrorCode errorCode, System.Windows.FrameworkElement element)
        {
            ShowModalWarning(LocalizeExtension.getLocalizedMessage(errorCode), element.getParentWindow());
        }

        public static void ShowWarning(ControllerErrorCode errorCode)
        {
            ShowModalWarning(LocalizeExtension.getLocalizedMessage(errorCode), null);
        }

        public static void ShowWarning(ConferenceEngineError errorCode)
        {
            ShowModalWarning(LocalizeExtension.getLocalizedMessage(errorCode), null);
        }

        public static void ShowWarning(ContactErrorCode errorCode)
        {
            ShowModalWarning(LocalizeExtension.getLocalizedMessage(errorCode), null);
        }

        public static void ShowNotification(ControllerErrorCode errorCode)
        {
            // Only InitializationError produces a notification; it is non-modal and does not shut
            // the application down, unlike ShowFatalError for the same code.
            switch (errorCode)
            {
                case ControllerErrorCode.InitializationError:
                    ShowNotification(LocalizeExtension.getLocalizedMessage(errorCode));
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Modal Views

        public static void ShowModalWarning(string message, System.Windows.Window parent)
        {
            // The lock stays held while ShowDialog runs, so a call from another thread waits until
            // the dialog closes; a call on the same thread from inside the dialog's message loop
            // re-enters the lock and finds the entry.
            lock (_modalDialogs)
            {
                //migh be thread unsafe (if same message needed to be shown in different threads)
                if (_modalDialogs.ContainsKey(message))
                    _modalDialogs[message].Activate();
                else
                {
                    string title = Resources.WarningManager_Warning;

                    try
                    {
                        var warningWindow = new WarningWindow
                        {
                            Title = title,
                            Owner = parent == null || !parent.IsLoaded || !parent.IsVisible ? null : parent,
                            Message = message,
                            Type = NotificationType.Warning,
                            ShowInTaskbar = true,
                            Topmost = true
                        };
                        logger.debug(message);

                        // The entry is added before ShowDialog blocks, so repeats during the
                        // dialog re-activate it, and it is removed once ShowDialog returns.
                        _modalDialogs[message] = warningWindow;

                        warningWindow.ShowDialog();

                        _modalDialogs.Remove(message);
                    }
                    catch (Exception e)
                    {
                        // If the window cannot be created or shown, the error is logged and the
                        // same text and title go to SystemMessageBox.Show instead.
                        logger.error(e);
                        SystemMessageBox.Show(message, title);
                    }
                }
            }
        }

        public static System.Windows.Window ShowNoModalWarning(string message, System.Windows.Window parent)
        {
            System.Windows.Window ret = null;
            lock (_nomodalDialogs)
            {
                ret = null;
                //migh be thread unsafe (if same message needed to be shown in different threads)
                if (_nomodalDialogs.ContainsKey(message))
                {
                    // An existing window with the same text is brought forward and returned
                    // instead of a new one.
                    ret = _nomodalDialogs[message];
                    ret.Activate();
                }
                else
                {
                    string title = Resources.WarningManager_Warning;

                    try
                    {
                        var warningWindow = new WarningWindow
                        {
                            Title = title,
                            Owner = parent == null || !parent.IsLoaded || !parent.IsVisible ? null : parent,
                            Message = message,
                            Type = NotificationType.Warning,
                            ShowInTaskbar = true,
                            Topmost = true
                        };
                        logger.debug(message);

                        _nomodalDialogs[message] = warningWindow;
                        // The new window is returned so callers can close or track it; if creating
                        // it fails, the method returns null after the fallback box.
                        ret = warningWindow;

                        // Removing the entry on Closed lets the same message open a new window
                        // after this one is dismissed.
                        warningWindow.Closed += (sender, e) =>
                        {
                            _nomodalDialogs.Remove(message);
                        };

                        // Show returns at once, so the lock is released while the window is still
                        // open.
                        warningWindow.Show();

                    }
                    catch (Exception e)
                    {
                        logger.error(e);
                        SystemMessageBox.Show(message, title);
                    }
                }
            }
            return ret;
        }

        private static void ShowModalFatalError(string message, System.Windows.Window parent)
        {
            // Every caller passes a null parent, so the error dialog has no owner.
            string title = Resources.WarningManager_Error;
            try
            {
                var warningWindow = new WarningWindow
                {
                    Title = title,
                    Owner = parent,
                    Message = message,
                    Type = NotificationType.Error,
                    ShowInTaskbar = false,
                    Topmost = true
                };

                logger.debug(message);

                // Shutdown starts when the dialog closes, however it is dismissed.
                warningWindow.Closed += (sender, e) => {
                    GARTARELApplication.Current.StartShutdownProcess();                    
                };

                warningWindow.ShowDialog();
            }
            catch (Exception e)
            {
                logger.error(e);
                SystemMessageBox.Show(message, title);
                // Shutdown also starts on the fallback path, so a fatal error ends the application
                // even when the window cannot be shown.
                GARTARELApplication.Current.StartShutdownProcess();
            }
        }

        private static void ShowNotification(string message)
        {
            string title = Resources.WarningManager_Information;

            // Notifications are kept in neither dictionary, so each call opens its own non-modal
            // window, even for repeated text.
            var warningWindow = new WarningWindow
            {
                Title = title,
                Message = message,
                Type = NotificationType.Information,
                ShowInTaskbar = true
            };

            logger.debug(message);

            warningWindow.Show();
        }

        #endregion
    }
}
