/*
 * Specializes the remote controller for an Office Communicator messenger. It turns contacts from
 * conversation windows, contact-list strings and name lookups into SIP addresses and hands them to
 * the base PlaceCall and PlaceConference, which do the dispatcher marshaling and registration
 * checks. When a name matches several contacts, a participant dialog on its own STA thread lets
 * the user choose. InitializeServices subscribes the base registration callback to the SIP
 * settings service and connects a RemoteWarningManager to FireNotification, so both kinds of
 * notification reach remote clients through the base events.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows;
using GARTAREL.Controller.Common;
using Shared.Model.Session2;
using Shared.Logger;
using Shared.Events;
using Shared.Common;
using GARTAREL.View.Common;
using GARTAREL.Controller.Settings;
using Microsoft.Win32;
using GARTAREL.Extension;
using Shared.Model;
using Shared.Model.Common;
using GARTAREL.View.Warning;
using GARTAREL.Properties;
using GARTAREL.Controller.Service;

namespace GARTAREL.Controller.OfficeCommunicator
{
    public class MocRemoteController : RemoteController
    {
        private static Logger logger = new Logger(typeof(MocRemoteController));

        public MocRemoteController()
        {
            logger.debug("MocRemoteController constructed.");
        }

        // for OCS 2007 R2 or OC 2007 R2 
        // for ICB connection failure on r2 
        public virtual IntPtr PlaceCallFromConversationWindow(MediaMode callMode, IntPtr hWnd)
        {
            logger.threadDebug("GARTARELRemoteController::PlaceCallFromConversationWindow");
            MocMessenger messengerService = LocalFactory.MessengerEngine as MocMessenger;
            List<MocContact> list = messengerService.GetConversationWindowContacts(hWnd);
            int count = list.Count;
            logger.threadDebug("GARTARELRemoteController::PlaceCallFromConversationWindow: count={0}, sip={1}",
                count, list.toSipString());
            if (count > 0)
            {
                return PlaceCall(list.ToArray(), callMode);
            }
            return IntPtr.Zero;
        }

        // for OCS2007R2 and ICB 5.1
        public virtual IntPtr CallContactList(String strContactsList, MediaMode callMode)
        {
            logger.debug("GARTARELRemoteController::CallContactList");
            List<String> sipList = new List<String>();

            // The unexpanded "%contact-id%" placeholder selects the r2 path, where contacts are
            // read from the conversation window; any other string is parsed as an r1 list.
            if ("%contact-id%".Equals(strContactsList))
            {
                // MOC r2

                logger.threadDebug("MOC.version == r2");
                MocMessenger messengerService = LocalFactory.MessengerEngine as MocMessenger;

                DateTime start = DateTime.Now;
                // Waits at most 2000 ms for the conversation-window signal. The return value is
                // not checked, so the window contacts are read whether or not the signal arrived.
                messengerService.ConversationWindowTrigger.WaitOne(2000); 
                logger.threadDebug("Waiting for ConversationWindow trigger {0}",
                    (DateTime.Now - start).TotalMilliseconds);

                List<MocContact> list = messengerService.GetConversationWindowContacts(IntPtr.Zero);
                logger.threadDebug("GetConversationWindowContacts sip={0}", list.toSipString());

                foreach (MocContact contact in list)
                {
                    // The signed-in user is left out so the call targets only the other
                    // participants.
                    if (!contact.isMyself)
                    {
                        sipList.Add(contact.Url);
                    }
                }
            }
            else
            {
                logger.threadDebug("MOC.version == r1");

                // remove name=
                int idx = strContactsList.IndexOf("=");
                // Everything up to and including the first "=" is dropped; with no "=", IndexOf
                // gives -1 and Substring(0) keeps the whole string. Example:
                // "name=<sip:a@x>,<sip:b@x>" gives "<sip:a@x>,<sip:b@x>", which splits into two
                // entries whose brackets removeBrackets strips.
                String param = strContactsList.Substring(idx + 1);

                string[] arrayList = param.Split(new char[] { ',' });
                for (int idx2 = 0; idx2 < arrayList.Length; idx2++)
                {
                    sipList.Add(removeBrackets(arrayList[idx2]));
                }
            }

            // One address goes to the single-SIP PlaceCall, and two or more go to PlaceConference.
            if (sipList.Count == 0)
            {
                logger.error("No contacts for call");
                return IntPtr.Zero;
            }
            else if (sipList.Count == 1)
            {
                logger.debug("PlaceCall count = {0}, sips = {1}", 1, sipList[0]);
                return PlaceCall(sipList[0], callMode);
            }
            else
            {
                logger.debug("PlaceConference count = {0}, sips = {1}", sipList.Count, sipList.toSipString());
                return PlaceConference(sipList.ToArray(), callMode);
            }
        }

        // for OCS2007 R2 
        public virtual IntPtr PlaceCallByName(String name, MediaMode callMode)
        {
            // The name is resolved through type-ahead before the sign-in check, so the lookup runs
            // even when signed out. Any exception is logged at debug level, and the method then
            // returns Zero.
            try
            {
                ISimpleContact[] list = SelectTypeAheadContacts(name);
                logger.threadDebug("PlaceCallByName name={0}, found contacts count={1}", name, list.Length);

                if (!LocalFactory.MessengerEngine.IsUserSignin)
                {
                    logger.error("Microsoft Office Communicator is not running.");
                    SystemMessageBox.Show(Resources.PlaceCall_UserLogout, BrandStrings.ApplicationTitle);
                }
                else if (list.Length == 0) // no result found
                {
                    logger.error("Could not find contact for call");
                    SystemMessageBox.Show(Resources.PlaceCall_NoContact, BrandStrings.ApplicationTitle);
                }
                else if (list.Length == 1) // just one result
                {
                    String sip = list[0].Url;
                    logger.debug("PlaceCall count = {0}, sips = {1}", 1, sip);
                    return PlaceCall(sip, callMode);
                }
                else // two or more results
                {
                    ISimpleContact exactMatch = null;
                    List<ISimpleContact> listAll = new List<ISimpleContact>(list);

                    listAll.printFirst10Items("SELECTED ITEMS: " + name);

                    // find match name item on listAll
                    List<ISimpleContact> matches = listAll.FindAll(sc => string.Compare(sc.DisplayName, name, true) == 0);
                    // Exact-name preference: a single case-insensitive DisplayName match wins;
                    // failing that, a single case-sensitive match wins. For name "ann", results
                    // "Ann" and "Ann Lee" give one insensitive match, "Ann", which is called.
                    // Results "Ann" and "ANN" give two insensitive matches and no case-sensitive
                    // match, so the dialog is shown.
                    if (matches.Count == 1)
                    {
                        exactMatch = matches[0];
                    }

                    List<ISimpleContact> matches2 = listAll.FindAll(sc => string.Compare(sc.DisplayName, name, false) == 0);
                    if (matches2.Count == 1 && exactMatch == null)
                    {
                        exactMatch = matches2[0];
                    }
                    if (exactMatch != null)
                    {
                        logger.debug("PlaceCall count = {0}, sips = {1}", 1, exactMatch.Url);
                        return PlaceCall(exactMatch.Url, callMode);
                    }

                    // Ambiguous names go to the participant dialog with multiple selection
                    // allowed. One choice is called by its SIP string and several through the
                    // contact-array PlaceCall; cancelling or choosing none ends with Zero.
                    List<ISimpleContact> selectedParticipants = ShowSelectContact(listAll, true);

                    if (selectedParticipants != null && selectedParticipants.Count > 0)
                    {
                        if (selectedParticipants.Count == 1)
                        {
                            logger.debug("Selected participant for call: name = {0}, sips = {1}",
                                selectedParticipants[0].DisplayName, selectedParticipants[0].Url);
                            return PlaceCall(selectedParticipants[0].Url, callMode);
                        }
                        else
                        {
                            logger.debug("Selected {0} participants for call", selectedParticipants.Count);
                            return PlaceCall(selectedParticipants.ToArray(), callMode);
                        }
                    }
                    else
                    {
                        logger.debug("No selected participant from ChooseParticipantDialog");
                    }
                }
            }
            catch (Exception e)
            {
                logger.debug("PlaceCallByName, {0}", e);
            }

            return IntPtr.Zero;
        }


        /// <summary>
        /// Runs ChooseParticipantDialog modally on a new STA thread, because WPF windows need one,
        /// and Join blocks the caller until the dialog closes. The captured list is written on that
        /// thread and read after Join; it stays null unless ShowDialog returns true.
        /// </summary>
        protected List<ISimpleContact> ShowSelectContact(List<ISimpleContact> list, bool isMultipleAllowed)
        {
            List<ISimpleContact> selectedParticipants = null;
            Thread th = new Thread(() =>
            {
                var dialog = new ChooseParticipantDialog(list, isMultipleAllowed);
                bool? result = dialog.ShowDialog();
                if (result == true)
                {
                    selectedParticipants = dialog.SelectedParticipants;
                }
            });
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
            th.Join();
            return selectedParticipants;
        }

        /// <summary>
        /// Strips one pair of surrounding angle brackets only when both are present:
        /// "&lt;sip:a@x&gt;" becomes "sip:a@x", while "&lt;sip:a@x" is returned unchanged.
        /// </summary>
        protected String removeBrackets(String sip_str)
        {
            if (sip_str.StartsWith("<") && sip_str.EndsWith(">"))
            {
                return sip_str.Substring(1, sip_str.Length - 2);
            }
            return sip_str;
        }

        /// <summary>
        /// Does not call the base method; it repeats the once-only guard itself and then wires
        /// registration and warning notifications, in that order.
        /// </summary>
        public override void InitializeServices()
        {
            if (IsServicesInitialized)
                return;

            IsServicesInitialized = true;

            LyncSipRegistrationInitialize();
            WarningServiceInitialize();
        }

        // LyncSipRegistration status
        private void LyncSipRegistrationInitialize()
        {
            logger.debug("LyncSipRegistrationInitialize.");

            try
            {
                SIPSettings sipService = ServiceFactory.getSIPSettingsService();
                // Routes SIP registration changes to the base OnRegistrationStateChange, which
                // raises OnSipRegistrationChanged. If the service cannot be obtained, the
                // ControllerException is logged and no subscription is made.
                sipService.OnRegistrationStateChange.EventHandler += OnRegistrationStateChange;
            }
            catch (ControllerException e)
            {
                logger.error("LyncSipRegistrationInitialize: Unable to get SIPSettingsService. Exception= {0}", e);
            }
        }

        /// <summary>
        /// These properties query the SIP settings service on each read and do not catch a
        /// ControllerException from getSIPSettingsService, so it reaches the caller.
        /// </summary>
        public SIPRegistrationState SipRegistrationStatus
        {
            get
            {
                return ServiceFactory.getSIPSettingsService().RegistrarState;
            }
        }

        public SIPRegistrationReasonCode SipRegistrationReasonCode
        {
            get
            {
                return ServiceFactory.getSIPSettingsService().RegistrarReason;
            }
        }

        public bool IsSipRegistrationRegistered
        {
            get
            {
                return ServiceFactory.getSIPSettingsService().IsRegistered;
            }
        }

        // Warning Service
        private RemoteWarningManager RemoteWarningManager;

        /// <summary>
        /// Hands FireNotification to the warning manager so its notifications surface as
        /// OnRemoteWarning events; the field keeps the manager referenced.
        /// </summary>
        private void WarningServiceInitialize()
        {
            logger.debug("WarningServiceInitialize.");
            RemoteWarningManager = new RemoteWarningManager();
            RemoteWarningManager.Initialize(FireNotification);
        }

        // functions for external applications

        public void CallContactListAsync(String strContactsList, MediaMode callMode)
        {
            // Queues the work on the dispatcher and returns at once; the handle the wrapped method
            // returns is discarded.
            DispatcherCall call = () => { CallContactList(strContactsList, callMode); };
            call.AsyncCall();
        }

        public void PlaceCallByNameAsync(String strName, MediaMode callMode)
        {
            DispatcherCall call = () => { PlaceCallByName(strName, callMode); };
            call.AsyncCall();

        }
        public void PlaceCallFromConversationWindowAsync(MediaMode callMode, IntPtr hWnd)
        {
            DispatcherCall call = () => { PlaceCallFromConversationWindow(callMode, hWnd); };
            call.AsyncCall();
        }
    }

    public static class MocListExtension
    {
        /// <summary>
        /// Joins URLs with a trailing separator: "sip:a" and "sip:b" give "sip:a, sip:b, ", and an
        /// empty list gives "". Used in log messages.
        /// </summary>
        public static String toSipString(this List<MocContact> list)
        {
            String result = "";
            foreach (MocContact item in list)
            {
                result += item.Url + ", ";
            }
            return result;
        }

        public static String toSipString(this List<String> list)
        {
            String result = "";
            foreach (String item in list)
            {
                result += item + ", ";
            }
            return result;
        }
    }

    public static class DebugExtension
    {
        private static Logger logger = new Logger(typeof(DebugExtension));

        public static void printFirst10Items(this List<ISimpleContact> list)
        {
            // Logs at most the first ten items via ToString; the loop also stops at the list
            // length, so shorter lists are logged in full.
            for (int i = 0; i < list.Count && i < 10; i++)
            {
                logger.debug(list[i].ToString());
            }
        }

        /// <summary>
        /// Logs the title line first, then up to ten items.
        /// </summary>
        public static void printFirst10Items(this List<ISimpleContact> list, string title)
        {
            logger.debug(title);
            list.printFirst10Items();
        }
    }
}
