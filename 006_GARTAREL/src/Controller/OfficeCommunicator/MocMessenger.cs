using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using GARTAREL.Controller.Settings;
using MOCLib;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model.Session2;
using Shared.Utils;

namespace GARTAREL.Controller.OfficeCommunicator
{
    /// <summary>
    /// Office Communicator / Lync actions through the Messenger COM object (MOCLib):
    /// sign-in state, contacts, status, instant messages, conversation windows and calls.
    /// </summary>
    public class MocMessenger : IMessengerEngine
    {
        private const string CommunicatorKey = @"Software\Microsoft\Communicator";
        private const string CommunicatorPolicyKey = @"Software\Policies\Microsoft\Communicator";

        private static Logger logger = new Logger((Process.GetCurrentProcess().ProcessName) + "!" + typeof(MocMessenger));

        private MOCLib.Messenger mocCommunicator;
        private readonly List<IMessengerConversationWnd> conversationWindows = new List<IMessengerConversationWnd>();
        private bool IsInCall;
        private int countStatusChange;
        private MISTATUS localStatus;

        #region Constructor

        public MocMessenger(MOCLib.Messenger _mocCommunicator)
        {
            ConversationWindowTrigger = new AutoResetEvent(false);
            UpdateMocCommunicator(_mocCommunicator);
        }

        #endregion

        /// <summary>
        /// Set when Communicator opens a conversation window or adds a contact to one.
        /// </summary>
        public AutoResetEvent ConversationWindowTrigger { get; private set; }

        public void UpdateMocCommunicator(MOCLib.Messenger _mocCommunicator)
        {
            bool wasSignin;
            lock (this)
            {
                wasSignin = IsUserSignin;
                if (mocCommunicator != null)
                {
                    try
                    {
                        mocCommunicator.OnSignin -= mocCommunicator_OnSignin;
                        mocCommunicator.OnSignout -= mocCommunicator_OnSignout;
                        mocCommunicator.OnMyStatusChange -= mocCommunicator_OnMyStatusChange;
                        mocCommunicator.OnIMWindowCreated -= mocCommunicator_OnIMWindowCreated;
                        mocCommunicator.OnIMWindowDestroyed -= mocCommunicator_OnIMWindowDestroyed;
                        mocCommunicator.OnIMWindowContactAdded -= mocCommunicator_OnIMWindowContactAdded;
                    }
                    catch (Exception e)
                    {
                        logger.error(e);
                    }
                }

                mocCommunicator = _mocCommunicator;
                lock (conversationWindows)
                {
                    conversationWindows.Clear();
                }

                if (mocCommunicator != null)
                {
                    mocCommunicator.OnSignin += mocCommunicator_OnSignin;
                    mocCommunicator.OnSignout += mocCommunicator_OnSignout;
                    mocCommunicator.OnMyStatusChange += mocCommunicator_OnMyStatusChange;
                    mocCommunicator.OnIMWindowCreated += mocCommunicator_OnIMWindowCreated;
                    mocCommunicator.OnIMWindowDestroyed += mocCommunicator_OnIMWindowDestroyed;
                    mocCommunicator.OnIMWindowContactAdded += mocCommunicator_OnIMWindowContactAdded;
                }
            }

            if (wasSignin != IsUserSignin)
            {
                OnUserSigninChanged.fire(this);
            }
        }

        #region IMessengerEngine

        /// <summary>
        /// Get if the current user is signin to Communicator
        /// </summary>
        public bool IsUserSignin
        {
            get
            {
                try
                {
                    if (mocCommunicator == null)
                        return false;

                    switch (((IMessengerAdvanced)mocCommunicator).MyStatus)
                    {
                        case MISTATUS.MISTATUS_UNKNOWN:
                        case MISTATUS.MISTATUS_OFFLINE:
                        case MISTATUS.MISTATUS_LOCAL_FINDING_SERVER:
                        case MISTATUS.MISTATUS_LOCAL_CONNECTING_TO_SERVER:
                        case MISTATUS.MISTATUS_LOCAL_SYNCHRONIZING_WITH_SERVER:
                        case MISTATUS.MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER:
                            return false;
                        default:
                            return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Get the current signed in contact
        /// </summary>
        public IExtContact SigninUser
        {
            get
            {
                if (!IsUserSignin)
                    return null;

                try
                {
                    return GetContact(mocCommunicator.MySigninName);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Get the current domain name for the SigninUser
        /// </summary>
        public string DomainName
        {
            get
            {
                if (!IsUserSignin)
                    return null;

                string sip = ContactFactory.RemovePrefix(mocCommunicator.MySigninName);
                if (sip.IsNullOrEmpty())
                    return null;

                int index = sip.IndexOf("@");
                if (index <= 0)
                    return null;

                return sip.Substring(index + 1);
            }
        }

        /// <summary>
        /// Communicator finds its server automatically (ConfigurationMode 0) or uses the configured servers (1).
        /// </summary>
        public bool IsAutoConfiguration
        {
            get { return GetCommunicatorSetting("ConfigurationMode").toInt() != 1; }
        }

        public string InternalServerAddress
        {
            get { return GetCommunicatorString("ServerAddressInternal"); }
        }

        public string ExternalServerAddress
        {
            get { return GetCommunicatorString("ServerAddressExternal"); }
        }

        /// <summary>
        /// The logon (domain) user name Communicator signs in with, or the sign-in address when none is set.
        /// </summary>
        public string SigningUserName
        {
            get
            {
                string userName = SigningUserNameRaw;
                if (userName.IsNullOrEmpty() && IsUserSignin)
                {
                    userName = ContactFactory.RemovePrefix(mocCommunicator.MySigninName);
                }
                return userName;
            }
        }

        /// <summary>
        /// The logon user name as Communicator stores it (empty when it signs in with the Windows credentials).
        /// </summary>
        public string SigningUserNameRaw
        {
            get { return GetCommunicatorString("ServerUsername"); }
        }

        /// <summary>
        /// Communicator does not hand out the password of its user.
        /// </summary>
        public string SigningUserPass
        {
            get { return null; }
        }

        /// <summary>
        /// Communicator's SavePassword policy (allowed when not set).
        /// </summary>
        public bool IsSavePasswordAllowed
        {
            get { return GetCommunicatorSetting("SavePassword").toInt() != 0; }
        }

        private readonly CustomEvent<IMessengerEngine> _OnUserSigninChanged = new CustomEvent<IMessengerEngine>();
        public CustomEvent<IMessengerEngine> OnUserSigninChanged
        {
            get { return _OnUserSigninChanged; }
        }

        /// <summary>
        /// Get an IExtContact by SipUri
        /// </summary>
        public IExtContact GetContact(string sip)
        {
            return GetMocContactBySIP(sip);
        }

        /// <summary>
        /// Get or Set the status of the signed in user
        /// </summary>
        public ExtStatus Status
        {
            get
            {
                if (!IsUserSignin)
                    return ExtStatus.Offline;

                try
                {
                    return ((IMessengerAdvanced)mocCommunicator).MyStatus.toExtStatus();
                }
                catch (Exception)
                {
                    return ExtStatus.Offline;
                }
            }
            set
            {
                try
                {
                    ((IMessengerAdvanced)mocCommunicator).MyStatus = value.toMISTATUS();
                }
                catch (Exception ex)
                {
                    logger.debug("Set Status failed", ex);
                }
            }
        }

        private readonly CustomEvent<IExtContact, ExtStatus> _OnUserStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
        public CustomEvent<IExtContact, ExtStatus> OnStatusChanged
        {
            get { return _OnUserStatusChanged; }
        }

        /// <summary>
        /// Determine if the contact can be Open in IM
        /// </summary>
        public bool CanOpenIM(string sipuri)
        {
            if (!IsUserSignin)
                return false;

            IExtContact contact = GetContact(sipuri);
            if (contact == null)
                return false;

            switch (contact.Status)
            {
                case ExtStatus.Unknown:
                case ExtStatus.Offline:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Send a message to a contact
        /// </summary>
        public void SendMessage(IExtContact contact, string message)
        {
            try
            {
                var window = mocCommunicator.InstantMessage(ContactFactory.RemovePrefix(contact.Url)) as IMessengerConversationWndAdvanced;
                if (window != null)
                {
                    window.SendText(message);
                }
                else
                    logger.warn("MocMessenger::SendMessage, conversation window not opened");
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// Start an audio or video call from Communicator
        /// </summary>
        public void StartCall(ISimpleContact contact, MediaMode callMode)
        {
            try
            {
                string sip = ContactFactory.RemovePrefix(contact.Url);
                if (callMode == MediaMode.AudioOnly)
                    mocCommunicator.StartVoice(sip);
                else
                    mocCommunicator.StartVideo(sip);
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// Start an audio or video conversation with several contacts from Communicator
        /// </summary>
        public void StartConference(ISimpleContact[] contacts, MediaMode callMode)
        {
            try
            {
                object[] participants = new object[contacts.Length];
                for (int i = 0; i < contacts.Length; i++)
                {
                    participants[i] = ContactFactory.RemovePrefix(contacts[i].Url);
                }
                CONVERSATION_TYPE type = callMode == MediaMode.AudioOnly
                                             ? CONVERSATION_TYPE.CONVERSATION_TYPE_AUDIO
                                             : CONVERSATION_TYPE.CONVERSATION_TYPE_VIDEO;
                ((IMessengerAdvanced)mocCommunicator).StartConversation(type, participants, null, null, null, null);
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// "On the phone" during a call; the status before the call comes back after it unless the user changed it.
        /// </summary>
        public void UpdateStatus(bool inCall)
        {
            if (IsInCall == inCall)
                return;
            IsInCall = inCall;

            try
            {
                IMessengerAdvanced messenger = (IMessengerAdvanced)mocCommunicator;
                if (IsInCall)
                {
                    countStatusChange = 0;
                    localStatus = messenger.MyStatus;
                    messenger.MyStatus = MISTATUS.MISTATUS_ON_THE_PHONE;
                }
                else if (messenger.MyStatus == MISTATUS.MISTATUS_ON_THE_PHONE && countStatusChange <= 1)
                {
                    messenger.MyStatus = localStatus;
                }
            }
            catch (Exception ex)
            {//Communicator might be closed
                logger.debug("UpdateStatus failed {0}", ex);
            }
        }

        #endregion

        #region Communicator windows

        /// <summary>
        /// Handle of Communicator's main window.
        /// </summary>
        public IntPtr GetCommunicatorWindow()
        {
            try
            {
                var window = ((IMessengerAdvanced)mocCommunicator).Window as IMessengerWindow;
                return window != null ? window.getHwnd() : IntPtr.Zero;
            }
            catch (Exception e)
            {
                logger.debug("GetCommunicatorWindow failed {0}", e);
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Top-level window of the given window (of the foreground window when none is given).
        /// </summary>
        public IntPtr GetTopConversationWindow(IntPtr hWnd)
        {
            IntPtr window = hWnd != IntPtr.Zero ? hWnd : WinAPI.GetForegroundWindow();
            IntPtr parent;
            while (window != IntPtr.Zero && (parent = WinAPI.GetParent(window)) != IntPtr.Zero)
            {
                window = parent;
            }
            return window;
        }

        /// <summary>
        /// The open conversation window with this handle; the most recent one when the handle is none of them.
        /// </summary>
        public IMessengerConversationWnd GetActiveConversationWindow(IntPtr hWnd)
        {
            lock (conversationWindows)
            {
                conversationWindows.RemoveAll(IsClosed);
                IMessengerConversationWnd found = conversationWindows.Find(window => window.getHwnd() == hWnd);
                if (found == null && conversationWindows.Count > 0)
                {
                    found = conversationWindows[conversationWindows.Count - 1];
                }
                return found;
            }
        }

        public List<MocContact> GetConversationWindowContacts(IntPtr hWnd)
        {
            IMessengerConversationWnd window = GetActiveConversationWindow(GetTopConversationWindow(hWnd));
            if (window == null)
            {
                logger.debug("GetConversationWindowContacts: no conversation window");
                return new List<MocContact>();
            }
            return GetConversationWindowContacts(window);
        }

        public List<MocContact> GetConversationWindowContacts(IMessengerConversationWnd window)
        {
            try
            {
                return MocContactList.toMocContacts((IMessengerContacts)window.Contacts);
            }
            catch (Exception e)
            {
                logger.debug("GetConversationWindowContacts failed {0}", e);
                return new List<MocContact>();
            }
        }

        public MocContact GetMocContactBySIP(string sip)
        {
            if (mocCommunicator == null || sip.IsNullOrEmpty())
                return null;

            try
            {
                var contact = mocCommunicator.GetContact(ContactFactory.RemovePrefix(sip),
                                                         ((IMessengerAdvanced)mocCommunicator).MyServiceId) as IMessengerContact;
                return contact != null ? new MocContact(contact) : null;
            }
            catch (Exception e)
            {
                logger.debug("GetMocContactBySIP {0} failed {1}", sip, e.Message);
                return null;
            }
        }

        #endregion

        #region Communicator events

        private void mocCommunicator_OnSignin(int hr)
        {
            logger.debug("mocCommunicator_OnSignin hr={0}", hr);
            OnUserSigninChanged.fire(this);
        }

        private void mocCommunicator_OnSignout()
        {
            logger.debug("mocCommunicator_OnSignout");
            OnUserSigninChanged.fire(this);
        }

        private void mocCommunicator_OnMyStatusChange(int hr, MISTATUS mMyStatus)
        {
            countStatusChange++;
            IExtContact user = SigninUser;
            ExtStatus status = mMyStatus.toExtStatus();
            if (user != null)
            {
                user.OnStatusChanged.fire(user, status);
            }
            OnStatusChanged.fire(user, status);
        }

        private void mocCommunicator_OnIMWindowCreated(object pIMWindow)
        {
            var window = pIMWindow as IMessengerConversationWnd;
            if (window != null)
            {
                lock (conversationWindows)
                {
                    conversationWindows.Add(window);
                }
            }
            ConversationWindowTrigger.Set();
        }

        private void mocCommunicator_OnIMWindowDestroyed(object pIMWindow)
        {
            lock (conversationWindows)
            {
                conversationWindows.RemoveAll(window => window == pIMWindow || IsClosed(window));
            }
        }

        private void mocCommunicator_OnIMWindowContactAdded(object pContact, object pIMWindow)
        {
            var window = pIMWindow as IMessengerConversationWnd;
            if (window != null)
            {
                lock (conversationWindows)
                {
                    conversationWindows.Remove(window);
                    conversationWindows.Add(window);
                }
            }
            ConversationWindowTrigger.Set();
        }

        #endregion

        private static bool IsClosed(IMessengerConversationWnd window)
        {
            try
            {
                return window.IsClosed;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// A Communicator setting: the policy (HKLM) first, then the user's own setting (HKCU).
        /// </summary>
        private static object GetCommunicatorSetting(string name)
        {
            try
            {
                using (RegistryKey policy = Registry.LocalMachine.OpenSubKey(CommunicatorPolicyKey))
                {
                    object value = policy != null ? policy.GetValue(name) : null;
                    if (value != null)
                        return value;
                }
                using (RegistryKey settings = Registry.CurrentUser.OpenSubKey(CommunicatorKey))
                {
                    return settings != null ? settings.GetValue(name) : null;
                }
            }
            catch (Exception e)
            {
                logger.debug("GetCommunicatorSetting {0} failed {1}", name, e.Message);
                return null;
            }
        }

        private static string GetCommunicatorString(string name)
        {
            string value = GetCommunicatorSetting(name) as string;
            return value.IsNullOrEmpty() ? null : value;
        }
    }
}
