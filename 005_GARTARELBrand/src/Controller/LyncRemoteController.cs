/*
 * Adds Lync-specific checks and a phone-number picker on top of MocRemoteController. The call and
 * management-window overrides first check for a Lync server profile with audio/video disabled. In
 * that case they open a non-modal warning and return its window handle instead of calling the base
 * class. SelectNumber and FindNumber resolve one contact, show SelectNumberWindow with that
 * contact's numbers from LyncClientManager, and pass the chosen number to CallPhoneNumber. Public
 * entry points that touch windows check IsDispatcher and re-run themselves through CallDispatcher;
 * every IntPtr returned is the handle of the window shown, or zero when nothing was shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTAREL.Controller;
using System.Windows.Forms.Integration;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.View;
using GARTAREL.View.Tab;
using GARTARELBrand.Properties;
using GARTARELBrand.View.Tab;
using MOCLib;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Session2;
using System.Windows;
using System.Windows.Interop;
using GARTAREL.View.Management;

namespace GARTARELBrand.Controller
{
    public class LyncRemoteController : MocRemoteController
    {
        /// <summary>
        /// One logger shared by every instance; the debug lines tag messages with the method name
        /// so the trace shows which entry point ran.
        /// </summary>
        static Logger logger = new Logger(typeof(LyncRemoteController));
        
        public override IntPtr PlaceCallFromConversationWindow(MediaMode callMode, IntPtr hWnd)
        {
            logger.threadDebug("LyncRemoteController::PlaceCallFromConversationWindow");
            // The warning replaces the call only when both conditions hold; under any other
            // profile, or with audio/video enabled, the request goes to the base class unchanged
            // and its handle is returned.
            if (GARTARELApplicationProperties.IsLyncServerProfile && !ServiceFactory.getEngineService().AudioVideoEnabled)
            {
                return ShowWarningMessageWindow(LyncIntegration.Lync_AudioVideoDisabled);
            }
            return base.PlaceCallFromConversationWindow(callMode, hWnd);
        }
        
        public override IntPtr CallContactList(string strContactsList, MediaMode callMode)
        {
            logger.debug("LyncRemoteController::CallContactList");
            if (GARTARELApplicationProperties.IsLyncServerProfile && !ServiceFactory.getEngineService().AudioVideoEnabled)
            {
                return ShowWarningMessageWindow(LyncIntegration.Lync_AudioVideoDisabled);
            }
            return base.CallContactList(strContactsList, callMode);
        }

        public override IntPtr PlaceCallByName(string name, MediaMode callMode)
        {
            logger.debug("LyncRemoteController::PlaceCallByName");
            if (GARTARELApplicationProperties.IsLyncServerProfile && !ServiceFactory.getEngineService().AudioVideoEnabled)
            {
                return ShowWarningMessageWindow(LyncIntegration.Lync_AudioVideoDisabled);
            }
            return base.PlaceCallByName(name, callMode);
        }
        
        /// <summary>
        /// Accepts three input forms: a string starting with "-" reads the active conversation, the
        /// literal "%contact-id%" waits for a conversation window first, and anything else is
        /// parsed as a recipient list. Only the first contact collected is offered in the number
        /// picker.
        /// </summary>
        public IntPtr SelectNumber(string strContactsList)
        {
            // Off the UI thread the method re-enters itself on the dispatcher and returns that
            // call's handle, so all window work below runs on the dispatcher thread.
            if (!IsDispatcher)
            {
                return CallDispatcher<IntPtr>(() => SelectNumber(strContactsList));
            }
            logger.debug("LyncRemoteController::SelectNumber");
            // Telephony is checked separately from audio/video; without it the enterprise-voice
            // warning's handle is returned and no contact lookup happens.
            if (!ServiceFactory.getEngineService().TelephonyEnabled)
            {
                Window warningWindow = WarningManager.ShowNoModalWarning(LyncIntegration.Lync_EnterpriseVoiceDisabled, null);
                return new WindowInteropHelper(warningWindow).Handle;
            }
            List<String> contacts = new List<String>();
            if (strContactsList.StartsWith("-"))
            {
                List<MocContact> participants = GetConversationWindowContacts(IntPtr.Zero);
                int count = participants.Count;
                logger.threadDebug("GetContactsOfActiveConversationWindow: count={0}, sip={1}", count, participants.toSipString());
                foreach (MocContact participant in participants)
                {
                    // The local user is skipped so that the picker opens for another participant
                    // rather than for one's own numbers.
                    if (!participant.isMyself)
                    {
                        contacts.Add(participant.Url);
                    }
                }
            }
            else if ("%contact-id%".Equals(strContactsList))
            {
                logger.threadDebug("MOC.version == r2");
                MocMessenger messenger = LocalFactory.MessengerEngine as MocMessenger;

                DateTime startTime = DateTime.Now;
                // The wait lasts at most 2000 ms, and its result is not checked, so the
                // conversation is read whether or not the trigger fired; the elapsed time is only
                // logged.
                messenger.ConversationWindowTrigger.WaitOne(2000);
                logger.threadDebug("Waiting for ConversationWindow trigger {0}", (DateTime.Now - startTime).TotalMilliseconds);

                List<MocContact> participants = GetConversationWindowContacts(IntPtr.Zero);
                logger.threadDebug("GetContactsOfActiveConversationWindow sip={0}", participants.toSipString());
                foreach (MocContact participant in participants)
                {
                    if (!participant.isMyself)
                    {
                        contacts.Add(participant.Url);
                    }
                }                
            }
            else
            {
                logger.threadDebug("MOC.version == r1");
                // IndexOf returns -1 when there is no "=", so Substring(0) keeps the whole string.
                // For example, "x=a,b" yields "a,b" and then two recipients, "a" and "b"; empty
                // entries from doubled commas are kept.
                int index = strContactsList.IndexOf("=");
                String recipientsString = strContactsList.Substring(index + 1);
                String[] recipients = recipientsString.Split(',');
                for (int i = 0; i < recipients.Length; i++)
                {
                    contacts.Add(removeBrackets(recipients[i]));
                }
            }
            // With no contacts the method logs an error and returns IntPtr.Zero, so no window is
            // opened.
            if (contacts.Count == 0)
            {
                logger.error("No contacts for select number");
            }
            else
            {
                return ShowSelectNumber(contacts[0]);
            }
            return IntPtr.Zero;
        }
        
        /// <summary>
        /// Resolves a typed name to a single contact: zero matches returns zero, one match goes
        /// straight to the number picker, and several matches are narrowed by exact display name
        /// before a selection dialog is shown.
        /// </summary>
        public IntPtr FindNumber(string strContactName)
        {
            if (!IsDispatcher)
            {
                return CallDispatcher<IntPtr>(() => FindNumber(strContactName));
            }
            logger.debug("GARTARELRemoteController::FindNumber");
            if (!ServiceFactory.getEngineService().TelephonyEnabled)
            {
                Window warningWindow = WarningManager.ShowNoModalWarning(LyncIntegration.Lync_EnterpriseVoiceDisabled, null);
                return new WindowInteropHelper(warningWindow).Handle;
            }
            try
            {
                ISimpleContact[] selectedContacts = SelectTypeAheadContacts(strContactName);
                logger.threadDebug("FindNumber name={0}, found contacts count={1}", strContactName, selectedContacts.Length);
                if (selectedContacts.Length == 0)
                {
                    logger.error("No contacts found for select number");
                }
                else if (selectedContacts.Length == 1)
                {
                    return ShowSelectNumber(selectedContacts[0].Url);
                }
                else
                {
                    ISimpleContact foundContact = null;
                    List<ISimpleContact> items = new List<ISimpleContact>(selectedContacts);
                    items.printFirst10Items("SELECTED ITEMS: " + strContactName);
                    // The case-insensitive match wins when it is unique. For "Ann" against "ann"
                    // and "Ann" it finds two, so the case-sensitive pass below picks "Ann" alone.
                    List<ISimpleContact> namedContacts = items.FindAll(sc => String.Compare(sc.DisplayName, strContactName, true) == 0);
                    if (namedContacts.Count == 1)
                    {
                        foundContact = namedContacts[0];
                    }
                    List<ISimpleContact> namedContacts4 = items.FindAll(sc => String.Compare(sc.DisplayName, strContactName, false) == 0);
                    // The case-sensitive result is used only if the case-insensitive pass did not
                    // already settle on one contact.
                    if (namedContacts4.Count == 1 && foundContact == null)
                    {
                        foundContact = namedContacts4[0];
                    }
                    // If there's only one contact that exactly match just use it instead of showing a dialog
                    if (foundContact != null)
                    {
                        logger.debug("FindNumber count = {0}, sips = {1}", 1, foundContact.Url);
                        return ShowSelectNumber(foundContact.Url);
                    }
                    List<ISimpleContact> finalSelectedContacts = ShowSelectContact(items, false);
                    // The dialog result is used only when exactly one contact was chosen; a null
                    // result, an empty list or several contacts all fall through to return zero.
                    if (finalSelectedContacts != null && finalSelectedContacts.Count > 0 && finalSelectedContacts.Count == 1)
                    {
                        logger.debug("Selected participant: name = {0}, sips = {1}", finalSelectedContacts[0].DisplayName, finalSelectedContacts[0].Url);
                        return ShowSelectNumber(finalSelectedContacts[0].Url);
                    }
                    else
                    {
                        logger.debug("No selected participant from ChooseParticipantDialog");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged at debug level and swallowed, and the method then
                // returns IntPtr.Zero like the no-match case.
                logger.debug("FindNumber, {0}", e);
            }
            return IntPtr.Zero;
        }
        
        private IntPtr ShowSelectNumber(string uri)
        {
            SelectNumberWindow window = new SelectNumberWindow();
            IExtContact contact = LocalFactory.MessengerEngine.GetContact(uri);
            // The contact's display name is used when it exists and is not empty; otherwise the
            // raw uri is shown as the name.
            if (contact != null && !contact.DisplayName.IsNullOrEmpty())
            {
                window.NumberControl.ViewModel.ContactName = contact.DisplayName;
            }
            else
            {
                window.NumberControl.ViewModel.ContactName = uri;
            }
            // The list is cleared before it is filled with that contact's numbers from
            // LyncClientManager.
            window.NumberControl.ViewModel.NumberList.Clear();
            IList<LyncPhoneNumber> numbers = LyncClientManager.Instance.GetPhoneNumbers(uri);
            foreach (LyncPhoneNumber number in numbers)
            {
                window.NumberControl.ViewModel.NumberList.Add(number);
            }
            // Picking a number closes the picker before the call is placed, so the warning or call
            // window from CallPhoneNumber does not open over it.
            window.NumberControl.NumberSelected += new Action<LyncPhoneNumber>(number => {
                window.Close();
                CallPhoneNumber(number);
            });
            // Show is non-modal and must come before the handle is read, because
            // WindowInteropHelper.Handle is zero until the window's native handle exists.
            window.Show();
            return new WindowInteropHelper(window).Handle;
        }
        
        /// <summary>
        /// Returns null when telephony is off; this check runs before the dispatcher hop. Otherwise
        /// it returns a possibly empty list with the numbers of every participant; unlike
        /// SelectNumber, it does not skip the local user.
        /// </summary>
        public List<LyncPhoneNumber> GetConversationPhoneNumbers(IntPtr hWndConversation)
        {
            if (!ServiceFactory.getEngineService().TelephonyEnabled)
            {
                return null;
            }
            if (!IsDispatcher)
            {
                return CallDispatcher<List<LyncPhoneNumber>>(() => GetConversationPhoneNumbers(hWndConversation));
            }
            logger.threadDebug("GetConversationPhoneNumbers");
            List<MocContact> participants = GetConversationWindowContacts(hWndConversation);
            int count = participants.Count;
            logger.threadDebug("GetConversationPhoneNumbers: count={0}, sip={1}", count, participants.toSipString());
            List<LyncPhoneNumber> result = new List<LyncPhoneNumber>();
            foreach (MocContact participant in participants)
            {
                IList<LyncPhoneNumber> numbers = LyncClientManager.Instance.GetPhoneNumbers(participant.Url);
                foreach (LyncPhoneNumber number in numbers)
                {
                    logger.threadDebug("GetConversationPhoneNumbers: add phone number uri='{0}', display name='{1}'", number.TelURI, number.DisplayName);
                    result.Add(number);
                }
            }
            return result;
        }
        
        public IntPtr CallPhoneNumber(LyncPhoneNumber number)
        {
            logger.debug("CallPhoneNumber");
            // A null result from Normalize means the TelURI cannot be dialled; the else branch
            // then shows the invalid-number warning, with the original TelURI formatted into the
            // message.
            String uri = LyncPhoneNumber.Normalize(number.TelURI);
            if (uri != null)
            {
                Engine engine = ServiceFactory.getEngineService();
                uri = engine.NormalizeEndpointURI(uri);
                String name = number.DisplayName;
                // When the number has no display name, the numbers known for the normalized uri
                // are searched for one whose TelURI equals it exactly, and that entry's name is
                // borrowed.
                if (name.IsNullOrEmpty())
                {
                    IList<LyncPhoneNumber> numbers = LyncClientManager.Instance.GetPhoneNumbers(uri);
                    LyncPhoneNumber phoneNumber = numbers.FirstOrDefault(num => num.TelURI == uri);
                    if (phoneNumber != null)
                    {
                        name = phoneNumber.DisplayName;
                    }
                }
                // Without a name the call goes to the bare uri; with a name a simple contact is
                // built so the call carries that name. Both calls are audio only.
                if (name.IsNullOrEmpty())
                {
                    logger.debug("PlaceCall to phone number uri='{0}'", uri);
                    return PlaceCall(uri, MediaMode.AudioOnly);
                }
                else
                {
                    ISimpleContact contact = Shared.Common.ContactFactory.CreateSimpleContact(uri, name);
                    logger.debug("PlaceCall to phone number uri='{0}', display name='{1}'", contact.Url, contact.DisplayName);
                    return PlaceCall(new ISimpleContact[] { contact }, MediaMode.AudioOnly);
                }
            }
            else
            {
                String message = String.Format(LyncIntegration.Lync_InvalidPhoneNumber, number.TelURI);
                Window warningWindow = WarningManager.ShowNoModalWarning(message, null);
                return new WindowInteropHelper(warningWindow).Handle;
            }
        }
        
        /// <summary>
        /// Queues CallPhoneNumber through a DispatcherCall and returns at once; the window handle
        /// it produces is discarded.
        /// </summary>
        public void CallPhoneNumberAsync(LyncPhoneNumber number)
        {
            new DispatcherCall(() => CallPhoneNumber(number)).AsyncCall();
        }
        
        public override IntPtr OpenManagementWindowAsync(ManagementPanel panel)
        {
            // Same audio/video gate as the call overrides, applied before the management window
            // opens for a given panel.
            if (GARTARELApplicationProperties.IsLyncServerProfile && !ServiceFactory.getEngineService().AudioVideoEnabled)
            {
                return ShowWarningMessageWindow(LyncIntegration.Lync_AudioVideoDisabled);
            }
            return base.OpenManagementWindowAsync(panel);
        }

        public override IntPtr OpenManagementWindowAsync()
        {
            if (GARTARELApplicationProperties.IsLyncServerProfile &&
                !ServiceFactory.getEngineService().AudioVideoEnabled)
            {
                return ShowWarningMessageWindow(LyncIntegration.Lync_AudioVideoDisabled);
            }
            return base.OpenManagementWindowAsync();
        }
        
        /// <summary>
        /// Shared by every gated override; it hops to the dispatcher itself, so callers can run on
        /// any thread.
        /// </summary>
        private IntPtr ShowWarningMessageWindow(String message)
        {
            if (!IsDispatcher)
            {
                return CallDispatcher<IntPtr>(() => ShowWarningMessageWindow(message));
            }
            Window warningWindow = WarningManager.ShowNoModalWarning(message, null);
            return new WindowInteropHelper(warningWindow).Handle;
        }
        
        /// <summary>
        /// The result is never null. The MOC conversation interface is tried first; if it is
        /// absent, the contacts LyncClientManager holds for that window are used; if both fail, an
        /// error is logged and an empty list is returned.
        /// </summary>
        private List<MocContact> GetConversationWindowContacts(IntPtr hWnd)
        {
            MocMessenger messenger = LocalFactory.MessengerEngine as MocMessenger;
            // The passed handle is first resolved to its top conversation window, and both lookups
            // below use that resolved handle rather than hWnd.
            IntPtr conversationWindow = messenger.GetTopConversationWindow(hWnd);
            MOCLib.IMessengerConversationWnd messageConversationWnd = messenger.GetActiveConversationWindow(conversationWindow);
            if (messageConversationWnd != null)
            {
                return messenger.GetConversationWindowContacts(messageConversationWnd);
            }

            List<SipSimpleContact> contacts = LyncClientManager.Instance.GetContactsByConversationWindow(conversationWindow);
            if (contacts != null)
            {
                // Replace contacts by GARTAREL object of the same typ
                return contacts.Select((contact) => messenger.GetMocContactBySIP(contact.Url)).Where(item => item != null).ToList();
            }
            logger.error("GetConversationWindowContacts. Conversation window not found.");
            return new List<MocContact>();
        }
    }
}
