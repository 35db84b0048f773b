/*
 * Extension methods on Engine that turn SIP addresses or contacts into outgoing calls or
 * conferences, join conferences, open help, and turn controller and validation exceptions into
 * warnings. The string overloads parse each address and resolve it to a known contact: the local
 * contact list first, then the messenger engine, then a lookup by name. They reject contacts in Do
 * Not Disturb and pass the rest to the ISimpleContact[] overload, which decides whether a new call
 * is allowed at all. One contact becomes a session and several become a conference, and in both
 * cases the active session is put on hold first. Failures are shown through WarningManager or
 * written to the logger, and the methods return false instead of throwing.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.Utils;
using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using Shared.Common;
using Shared.Extension;
using System.Threading;

namespace GARTAREL.Extension
{
    public static class ControllerExtension
    {
        
        #region Calls
        /// <summary>
        /// Receives the errors that are not shown to the user as warnings, including failures on
        /// the help-site thread.
        /// </summary>
        private static Logger logger = new Logger("GARTAREL.Extension.ControllerExtension");

        /// <summary>
        /// Returns false on an empty or unparseable address, on a contact in Do Not Disturb, or on
        /// any exception; otherwise it returns the result of the single-contact overload.
        /// </summary>
        public static bool TryStartCall(this Engine controller, string address, MediaMode callMode)
        {
            if (string.IsNullOrEmpty(address))
                return false;

            ISimpleContact s;

            try
            {
                ISimpleContact c = ContactFactory.CreateSipContact(address);

                // A null result means the address could not be parsed as SIP; the user is warned
                // here and no call is attempted.
                if (c == null)
                {
                    WarningManager.ShowWarning(ValidationError.InvalidContactAddress);
                    return false;
                }

                // The first lookup that returns a contact wins; if all three return null, ec stays
                // null.
                IExtContact ec = LocalFactory.ContactList.GetContactBySip(address);

                if (ec == null)
                    ec = LocalFactory.MessengerEngine.GetContact(address);

                if(ec == null)
                    ec = Shared.Extension.CallExtension.GetContactByName(c).getMocContact();

                // A null ec passes this check, so an address that matches no known contact can
                // still be called.
                if (!CheckContactStatus(ec))
                    return false;

                if (ec != null)
                {
                    s = ec;
                    try
                    {
                        // The resolved contact is kept only if it matches the parsed address. On a
                        // mismatch, or if the comparison throws, the freshly parsed contact is
                        // used, so the call goes to the address that was given.
                        if(!s.IsEqual(c))
                            s = c;
                    }
                    catch (Exception e)
                    {
                        s = c;
                    }
                }
                else
                {
                    s = c;
                }
            }
            catch (ControllerException ex)
            {
                WarningManager.ShowWarning(ex.ErrorCode);
                return false;
            }
            catch (Exception e)
            {
                logger.error(e);
                return false;
            }
            return TryStartCall(controller, s, callMode);
        }

        /// <summary>
        /// A failure on one address (bad syntax, Do Not Disturb, an exception) skips that address
        /// with a warning or log entry and does not stop the loop. For {a, b} with b in Do Not
        /// Disturb, only a is dialled, as a single call. If every address is skipped, the empty
        /// array makes the array overload return false without a further warning.
        /// </summary>
        public static bool TryStartCall(this Engine controller, string[] addresses, MediaMode callMode)
        {
            if (addresses.Length == 0)
            {
                return false;
            }

            System.Collections.Generic.List<ISimpleContact> contacts = new System.Collections.Generic.List<ISimpleContact>();

            IContactList localContactList = LocalFactory.ContactList;
            IMessengerEngine messangerEngine = LocalFactory.MessengerEngine;

            foreach (string address in addresses)
            {

                try
                {
                    ISimpleContact currentContact = ContactFactory.CreateSipContact(address);

                    if (currentContact == null)
	                {
		                WarningManager.ShowWarning(ValidationError.InvalidContactAddress);
                        continue; // go to next contact
	                }

                    IExtContact foundContact;

                    foundContact = localContactList.GetContactBySip(address);

                    if (foundContact == null)
                        foundContact = messangerEngine.GetContact(address);

                    if(foundContact == null)
                        foundContact = Shared.Extension.CallExtension.GetContactByName(currentContact).getMocContact();

                    if (!CheckContactStatus(foundContact))
	                    continue; // go to next contact

                    // Unlike the single-address overload, a found contact is used as is, without
                    // comparing it to the parsed one.
                    ISimpleContact targetContact = foundContact != null ? foundContact : currentContact;
                   
                    contacts.Add(targetContact);

                }
                catch (ControllerException ex)
                {
                    WarningManager.ShowWarning(ex.ErrorCode);
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }

            return TryStartCall(controller, contacts.ToArray(), callMode);
        }

        /// <summary>
        /// Wraps the contact in a one-element array, so single calls and conferences go through the
        /// same gate.
        /// </summary>
        public static bool TryStartCall(this Engine controller, ISimpleContact contact, MediaMode callMode)
        {
            if (contact == null)
            {
                return false;
            }

            return TryStartCall(controller, new ISimpleContact[] { contact }, callMode);
        }

        /// <summary>
        /// Checks the gate, then dials. Both the checks and the calls use the engine from
        /// ServiceFactory. One contact creates a session; more than one creates a conference.
        /// </summary>
        public static bool TryStartCall(this Engine controller, ISimpleContact[] contacts, MediaMode callMode)
        {
            if (contacts.Length == 0)
            {
                return false;
            }

            Engine engineService = ServiceFactory.getEngineService();
            FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();

            // A SIP firewall conflict takes precedence over whatever reason code the reporter
            // holds.
            NewCallAllowedReasonCode reason = feelingReporterService.IsSipFirewallConflict ?
                NewCallAllowedReasonCode.SipFirewallConflict : feelingReporterService.NewCallAllowedReasonCode;

            if (reason == NewCallAllowedReasonCode.Success)
            {
                // The engine's own session limit is consulted only when the reporter allows a
                // call, and a refusal is reported as AlreadyInCall.
                if (!engineService.IsNewSessionAllow)
                    reason = NewCallAllowedReasonCode.AlreadyInCall;
            }
            if (reason != NewCallAllowedReasonCode.Success)
            {
                // Below SessionMaxCount sessions, the localized reason is shown. At or above the
                // limit, the limit text is shown with {SessionMaxCount} replaced; a maximum of 3
                // puts "3" into the text.
                string warningMessage = engineService.Sessions.Count < engineService.SessionMaxCount ?
                    LocalizeExtension.getLocalizedMessage(reason) :
                    Properties.Resources.Warning_LimitActiveCalls.Replace("{SessionMaxCount}", engineService.SessionMaxCount.ToString());

                WarningManager.ShowModalWarning(warningMessage, null);
                return false;
            }

            try
            {

                // Holding the current call first keeps the new session or conference from running
                // alongside an active one.
                engineService.HoldActiveSession();

                if (contacts.Length == 1)
                {
                    // Each contact goes through GetContactByName before it is dialled, both here
                    // and in the conference loop.
                    ISimpleContact contact = contacts[0].GetContactByName();
                    engineService.CreateSession(contact, callMode);
                    return true;
                }

                if (contacts.Length > 1)
                {
                    Collection<ISimpleContact> targetContacts = new Collection<ISimpleContact>();
                    foreach (ISimpleContact c in contacts)
                    {
                        targetContacts.Add(c.GetContactByName());
                    }

                    engineService.CreateConference(targetContacts, callMode);
                    return true;
                }
            }
            catch (ControllerException ex)
            {
                // A ControllerException is shown only for InvalidSIP, or when the reporter, read
                // again at this point, no longer allows new calls. Other codes end silently with
                // false.
                if (ex.ErrorCode == ControllerErrorCode.InvalidSIP)
                    WarningManager.ShowWarning(ex.ErrorCode);
                else if (feelingReporterService.NewCallAllowedReasonCode != NewCallAllowedReasonCode.Success)
                    WarningManager.ShowWarning(ex.ErrorCode);

            }
            catch (Exception ex)
            {
                logger.error(ex);
            }

            return false;
        }

        /// <summary>
        /// Uses the same gate as TryStartCall, minus the firewall check and the session-limit
        /// message, and acts on the given controller. Returns the engine's JoinConference result,
        /// or false on an empty URL, a blocked call or any exception.
        /// </summary>
        public static bool TryJoinConference(this Engine controller, string conferenceUrl, string conversationId, MediaMode callMode)
        {
            if (string.IsNullOrEmpty(conferenceUrl))
                return false;

            FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();
            NewCallAllowedReasonCode reason = feelingReporterService.NewCallAllowedReasonCode;

            if (reason == NewCallAllowedReasonCode.Success && !controller.IsNewSessionAllow)
                reason = NewCallAllowedReasonCode.AlreadyInCall;
            if (reason != NewCallAllowedReasonCode.Success)
            {
                WarningManager.ShowModalWarning(LocalizeExtension.getLocalizedMessage(reason), null);
                return false;
            }

            try
            {
                controller.HoldActiveSession();
                return controller.JoinConference(conferenceUrl, conversationId, callMode);
            }
            catch (ControllerException ex)
            {
                WarningManager.ShowWarning(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }

            return false;
        }

        /// <summary>
        /// Looks the contact up by its Url in the contact list, then in the messenger engine. An
        /// unknown contact is allowed.
        /// </summary>
        public static bool CheckContactStatus(ISimpleContact contact)
        {
            IExtContact c = LocalFactory.ContactList.GetContactBySip(contact.Url) ??
                      LocalFactory.MessengerEngine.GetContact(contact.Url);

            return CheckContactStatus(c);
        }

        /// <summary>
        /// Only DoNotDisturb blocks, and it shows a warning. Every listed status, any unlisted
        /// value and a null contact return true.
        /// </summary>
        private static bool CheckContactStatus(IExtContact contact)
        {
            
            if (contact != null)
            {
                switch (contact.Status)
                {
                    case ExtStatus.Unknown:
                    case ExtStatus.Offline:
                    case ExtStatus.Online:
                    case ExtStatus.Invisible:
                    case ExtStatus.Busy:
                    case ExtStatus.BeRightBack:
                    case ExtStatus.Idle:
                    case ExtStatus.Away:
                    case ExtStatus.OnThePhone:
                    case ExtStatus.OutToLunch:
                    case ExtStatus.InAMeeting:
                    case ExtStatus.OutOfOffice:
                    case ExtStatus.InAConference:
                    case ExtStatus.AllowUrgentInterruptions:
                    case ExtStatus.MayBeAvailable:
                    case ExtStatus.Custom:
                        break;
                    case ExtStatus.DoNotDisturb:
                        WarningManager.ShowWarning(ContactErrorCode.ContactInDNDMode);
                        return false;
                    default:
                        break;
                }
            }

            return true;
            
        }

        /// <summary>
        /// Shared by both help methods. The lock covers only finding the viewer and starting the
        /// worker thread, not the work that thread does.
        /// </summary>
        private static readonly object helpLock = new object();

        /// <summary>
        /// If a process named "hh" is running, the first one is reused and path is not opened.
        /// Otherwise path is started through the shell. The window handling runs on a new thread,
        /// so the caller does not wait for the viewer.
        /// </summary>
        public static void ShowHelpFile(this Engine controller, string path)
        {
            lock (helpLock)
            {
                Process helpViewer = null;
            
                Process[] candidates = Process.GetProcessesByName("hh");
                if (candidates.Length > 0)
                {
                    helpViewer = candidates[0];
                }

                ThreadStart start = new ThreadStart(delegate()
                {
                    try
                    {
                        if (helpViewer == null)
                        {
                            helpViewer = new Process();

                            helpViewer.StartInfo = new ProcessStartInfo
                            {
                                FileName = path,
                                WindowStyle = ProcessWindowStyle.Normal
                            };

                            helpViewer.Start();
                        }

                        // Waits up to 3000 ms for the viewer to accept input. If it does not, or
                        // it has no main window yet, the window is left where it is.
                        if (helpViewer.WaitForInputIdle(3000))
                        {
                            IntPtr handle = helpViewer.MainWindowHandle;

                            if (handle != IntPtr.Zero)
                            {
                                Rect workingArea = SystemParameters.WorkArea;
                                // Centres the window at two thirds of the work area with a
                                // one-sixth margin; a 1920x1080 work area gives x=320, y=180 and a
                                // size of 1280x720.
                                WinAPI.SetWindowPos(handle, IntPtr.Zero,
                                                    (int)workingArea.Width / 6,
                                                    (int)workingArea.Height / 6,
                                                    (int)workingArea.Width * 2 / 3,
                                                    (int)workingArea.Height * 2 / 3,
                                                    0x0064);

                                WinAPI.ShowWindow(handle, 9);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // wrong path or directory
                        WarningManager.ShowModalWarning(Properties.Resources.Warning_HelpFileNotFound, null);
                    }
                });

                Thread thread = new Thread(start);
                thread.Start();
            }
        }

        /// <summary>
        /// Opens the URL through the shell on a separate thread. Failures are only logged, never
        /// shown to the user.
        /// </summary>
        public static void ShowHelpSite(this Engine controller, string url)
        {
            lock (helpLock)
            {
                ThreadStart start = new ThreadStart(delegate()
                {
                    try
                    {
                        Process.Start(new ProcessStartInfo(url));
                    }
                    catch (Exception e)
                    {
                        logger.error(e);
                    }
                });

                Thread thread = new Thread(start);
                thread.Start();
            }
        }

        /// <summary>
        /// Handle Controller exception
        /// </summary>
        /// <param name="ex">Controller exception</param>
        public static void HandleException(this ControllerException ex, FrameworkElement panel)
        {
            if (ex == null)
                return;

            Logger.Error(panel, ex);
            
            // InvalidArgument gets the generic field warning as a modal dialog over the panel's
            // parent window. Every other code gets its own warning, tied to the panel when one is
            // given.
            switch (ex.ErrorCode)
            {
                case ControllerErrorCode.InvalidArgument:
                    WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, panel.getParentWindow());
                    break;
                default:
                    if (panel != null)
                        WarningManager.ShowWarning(ex.ErrorCode, panel);
                    else
                        WarningManager.ShowWarning(ex.ErrorCode);
                    break;
            }
        }

        /// <summary>
        /// Handle Validation exception
        /// </summary>
        /// <param name="ex">Validation exception</param>
        public static void HandleException(this ValidationException ex, FrameworkElement panel)
        {
            if (ex == null)
                return;

            Logger.Error(panel, ex);

            // Nothing is shown unless the container holds errors to display. The fields are
            // checked in the order sipAOR, sipRegistrarURL, sipProxy, and only the first match is
            // reported, so errors on both sipProxy and sipAOR give the AOR warning.
            if (WarningManager.HasShowedErrors(ex.ErrorsContainer))
            {
                if (WarningManager.ParameterPresentInErrors(ex.ErrorsContainer, "sipAOR"))
                {
                    WarningManager.ShowWarning(ControllerErrorCode.SIPAORInvalidSyntax, panel);
                }
                else if (WarningManager.ParameterPresentInErrors(ex.ErrorsContainer, "sipRegistrarURL"))
                {
                    WarningManager.ShowWarning(ControllerErrorCode.RegistarURLInvalidSyntax, panel);
                }
                else if (WarningManager.ParameterPresentInErrors(ex.ErrorsContainer, "sipProxy"))
                {
                    WarningManager.ShowWarning(ControllerErrorCode.SIPProxyInvalidSyntax, panel);
                }
                else
                    WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, panel.getParentWindow());
            }
        }
        #endregion
        
    }
}
