/*
 * Exposes the desktop application's call, conference, window and help actions to other processes
 * as a remoting object, and relays registration and warning notifications back to them through
 * events. Each call-style entry point first checks whether it runs on the UI dispatcher thread
 * and, if not, re-invokes itself through CallDispatcher so the rest of the body runs there.
 * Placing a call passes a network gate and then reads the SIP registration state. When registered,
 * the engine service starts the call; otherwise the Lync profile warning, the registration-warning
 * window or the local messenger engine is used. The ...Async members queue the same actions with
 * AsyncCall and return without a result.
 */
using System;
using System.Runtime.Remoting;
using System.Windows;
using GARTAREL.Controller.Service;
using GARTAREL.Extension;
using GARTAREL.Properties;
using Shared.Common;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using GARTAREL.View.Warning;
using Shared.Events;
using GARTAREL.View.Common;
using GARTAREL.View.AddressBook;
using GARTAREL.View.CallHistory;
using GARTAREL.View.Management;
using GARTAREL.Controller.Settings;
using GARTAREL.Controller.OfficeCommunicator;

namespace GARTAREL.Controller.Common
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets .NET Remoting give clients a proxy to this instance,
    /// so every public member runs in this application's process, not in the caller's.
    /// </summary>
    public class RemoteController : MarshalByRefObject
    {
        private static Logger logger = new Logger(typeof(RemoteController));

        // proxy for external call
        public event EventHandler OnCallPlacing;
        /// <summary>
        /// OnRemoteWarning is raised by FireNotification, and OnSipRegistrationChanged by
        /// OnRegistrationStateChange. OnCallPlacing is raised just before the engine service starts
        /// a registered call.
        /// </summary>
        public event EventHandler<RemoteWarningEventArgs> OnRemoteWarning;
        public event EventHandler OnSipRegistrationChanged;

        /// <summary>
        /// Returns early during application shutdown, and while the service factory is not
        /// initialized or is shutting down. ActivateOriginalApplicationAsync queues this on the
        /// dispatcher.
        /// </summary>
        public void ActivateOriginalApplication()
        {
            if (GARTARELApplication.IsShutdownInProgress)
            {
                return;   // Can not show MainWindow in this phase.
            }

            if (!ServiceFactory.IsInitialized) return;
            if (ServiceFactory.IsShuttingDown) return;
        }

        /// <summary>
        /// Once-only guard shared with overrides: the flag is set before any setup work, so
        /// repeated calls return at once.
        /// </summary>
        protected bool IsServicesInitialized = false;
        public virtual void InitializeServices()
        {
            if (IsServicesInitialized) return;

            IsServicesInitialized = true;
        }

        public void Shutdown()
        {
            logger.debug("Shutdown: Starting shutdown process...");
            GARTARELApplication.Current.StartShutdownProcess();
        }

        /// <summary>
        /// True when the caller may touch WPF objects directly. That is the case when there is no
        /// Application or Dispatcher (nothing to marshal to), or when Dispatcher.CheckAccess
        /// reports that the current thread owns the dispatcher. Public methods that find this false
        /// re-enter themselves through CallDispatcher.
        /// </summary>
        protected bool IsDispatcher => Application.Current == null || Application.Current.Dispatcher == null || Application.Current.Dispatcher.CheckAccess();


        /// <summary>
        /// Runs function through the blocking DispatcherCall.Call and returns its value. The lambda
        /// stores the value in a captured local that is read only after Call returns. That local
        /// starts as default(T), which is IntPtr.Zero for the handle-returning callers here.
        /// </summary>
        protected T CallDispatcher<T>(Func<T> function)
        {
            T result = default(T);
            DispatcherCall call = () => { result = function.Invoke(); };
            call.Call();
            return result;
        }

        /// <summary>
        /// Reads the native HWND through WindowInteropHelper inside a blocking dispatcher call,
        /// because the window belongs to the UI thread.
        /// </summary>
        private IntPtr DispatcherGetWindowHandle(Window window)
        {
            IntPtr handle = IntPtr.Zero;
            DispatcherCall call = () => { handle = new System.Windows.Interop.WindowInteropHelper(window).Handle; };
            call.Call();
            return handle;
        }

        public IntPtr OpenCallHistoryWindow()
        {
            CallHistoryWindow historyWindow = GARTARELApplication.Current.CallHistoryWindow;

            // Opening is queued with AsyncCall, so this method does not wait for it; the handle is
            // read afterwards through DispatcherGetWindowHandle.
            DispatcherCall call = () => { historyWindow.OpenWindow(); };
            call.AsyncCall();

            return DispatcherGetWindowHandle(historyWindow);
        }

        /// <summary>
        /// Unlike the call methods, this does not check IsDispatcher itself;
        /// OpenManagementWindowAsync routes it onto the dispatcher.
        /// </summary>
        public IntPtr OpenManagementWindow(ManagementPanel panel)
        {
            ManagementWindow managementWindow = GARTARELApplication.Current.ManagementWindow;
            managementWindow.ShowPanel(panel);
            return managementWindow.Handle;
        }

        public void OpenDirectoryWindow()
        {
            GARTAREL.View.AddressBook.AddressBook addressBook = GARTARELApplication.Current.DirectoryWindow;
            addressBook.OpenWindow();
        }

        public void MeetNow()
        {
            MessageBox.Show("MeetNow is under construction...");
        }

        public IntPtr GetManagementWindowHandle()
        {
            var wizard = GARTARELApplication.Current.ManagementWindow;
            return wizard.Handle;
        }

        /// <summary>
        /// An empty array returns Zero before any dispatcher hop or UI. Trace with the SIP settings
        /// unavailable: getSIPSettingsService throws ControllerException, which is logged, and
        /// sipService stays null, so the registered branch is skipped. On a non-Lync profile the
        /// registration-disabled test also fails on null. The local messenger engine then places
        /// the call: StartCall for one contact, StartConference for two or more.
        /// </summary>
        public IntPtr PlaceCall(Shared.Common.ISimpleContact[] contacts, MediaMode callMode)
        {
            if (contacts.Length == 0)
            {
                return IntPtr.Zero;
            }

            // Re-enters this overload on the dispatcher with the same arguments; there
            // IsDispatcher is true, so the rest of the body runs once, on the UI thread.
            if (!IsDispatcher)
            {
                return CallDispatcher(() => { return this.PlaceCall(contacts, callMode); });
            }

            // need check if FeelingReporterService is registered
            var service = ServiceFactory.getFeelingReporterService();

            // The network gate applies only outside the Lync server profile and when remote mode
            // is supported; a missing reporter service skips it. Any reason code other than
            // Success shows the no-remote-connection warning and ends the attempt with Zero.
            if (!GARTARELApplicationProperties.IsLyncServerProfile && ServiceFactory.isSupportedRemoteMode() &&
                service != null && service.NetworkReasonCode != NetworkingReasonCode.Success)
            {
                logger.debug("PlaceCall: Unable to place a call. Network reason code = {0}", service.NetworkReasonCode);

                string strCaption = Resources.Warning_Title;
                string msg = BrandStrings.Warning_NoRemoteConnection;
                SystemMessageBox.Show(msg, strCaption);
                return IntPtr.Zero;
            }

            SIPSettings sipService = null;
            try
            {
                sipService = ServiceFactory.getSIPSettingsService();
            }
            catch (ControllerException e)
            {
                logger.error("PlaceCall: Unable to get SIPSettingsService. Exception = {0}", e);
            }
            // Only a Registered registrar state uses the engine service. OnCallPlacing is fired
            // first, so listeners see the attempt before TryStartCall runs.
            if (sipService != null && sipService.RegistrarState == SIPRegistrationState.Registered)
            {
                OnCallPlacing.fire();
                var engine = ServiceFactory.getEngineService();
                engine.TryStartCall(contacts, callMode);
            }
            else
            {
                if (GARTARELApplicationProperties.IsLyncServerProfile)
                {
                    GARTARELApplication.ShowCallWarningNoRegistered();
                }
                else if (sipService != null && !sipService.IsRegistationEnabled)
                {
                    // When registration is switched off, the registration-warning window is shown
                    // instead. Its handle is the only value other than Zero that this method
                    // returns.
                    return ShowWarningRegistrationWindow();
                }
                else
                {
                    if (contacts.Length == 1)
                    {
                        LocalFactory.MessengerEngine.StartCall(contacts[0], callMode);
                    }
                    else
                    {
                        LocalFactory.MessengerEngine.StartConference(contacts, callMode);
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Same flow as the contact-array overload, but for one SIP string. In the local fallback
        /// the string is wrapped with ContactFactory.CreateSipContact, and there is no empty-input
        /// check.
        /// </summary>
        public IntPtr PlaceCall(string constactSip, MediaMode callMode)
        {
            if (!IsDispatcher)
            {
                return CallDispatcher(() => { return this.PlaceCall(constactSip, callMode); });
            }

            // need check if FeelingReporterService is registered
            var service = ServiceFactory.getFeelingReporterService();
            if (!GARTARELApplicationProperties.IsLyncServerProfile && ServiceFactory.isSupportedRemoteMode() &&
                service != null && service.NetworkReasonCode != NetworkingReasonCode.Success)
            {
                logger.debug("PlaceCall: Unable to place a call. Network reason code = {0}", service.NetworkReasonCode);

                string strCaption = Resources.Warning_Title;
                string msg = BrandStrings.Warning_NoRemoteConnection;
                SystemMessageBox.Show(msg, strCaption);
                return IntPtr.Zero;
            }

            SIPSettings sipService = null;
            try
            {
                sipService = ServiceFactory.getSIPSettingsService();
            }
            catch (ControllerException e)
            {
                logger.error("PlaceCall: Unable to get SIPSettingsService. Exception= {0}", e);
            }
            if (sipService != null && sipService.RegistrarState == SIPRegistrationState.Registered)
            {
                OnCallPlacing.fire();
                var engine = ServiceFactory.getEngineService();
                engine.TryStartCall(constactSip, callMode);
            }
            else
            {
                if (GARTARELApplicationProperties.IsLyncServerProfile)
                {
                    // Lync platform check registration state
                    GARTARELApplication.ShowCallWarningNoRegistered();
                }
                else if (sipService != null && !sipService.IsRegistationEnabled)
                {
                    return ShowWarningRegistrationWindow();
                }
                else
                {
                    // Standalone don't check registration state
                    var contact = ContactFactory.CreateSipContact(constactSip);
                    LocalFactory.MessengerEngine.StartCall(contact, callMode);
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Same gates as PlaceCall. Registered conferences pass the raw SIP list to TryStartCall.
        /// The local fallback converts the list with ContactFactory.CreateSipContacts and always
        /// uses StartConference, even for a single entry.
        /// </summary>
        public IntPtr PlaceConference(String[] sipList, MediaMode callMode)
        {
            if (!IsDispatcher)
            {
                return CallDispatcher(() => { return this.PlaceConference(sipList, callMode); });
            }

            // need check if FeelingReporterService is registered
            var service = ServiceFactory.getFeelingReporterService();
            if (!GARTARELApplicationProperties.IsLyncServerProfile && ServiceFactory.isSupportedRemoteMode() &&
                service != null && service.NetworkReasonCode != NetworkingReasonCode.Success)
            {
                logger.debug("PlaceConference: Unable to place a call. Network reason code = {0}", service.NetworkReasonCode);

                string strCaption = Resources.Warning_Title;
                string msg = BrandStrings.Warning_NoRemoteConnection;
                SystemMessageBox.Show(msg, strCaption);
                return IntPtr.Zero;
            }

            SIPSettings sipService = null;
            try
            {
                sipService = ServiceFactory.getSIPSettingsService();
            }
            catch (ControllerException e)
            {
                logger.error("PlaceConference: Unable to get SIPSettingsService. Exception= {0}", e);
            }
            if (sipService != null && sipService.RegistrarState == SIPRegistrationState.Registered)
            {
                OnCallPlacing.fire();
                var engine = ServiceFactory.getEngineService();
                engine.TryStartCall(sipList, callMode);
            }
            else
            {
                if (GARTARELApplicationProperties.IsLyncServerProfile)
                {
                    GARTARELApplication.ShowCallWarningNoRegistered();
                }
                else if (sipService != null && !sipService.IsRegistationEnabled)
                {
                    return ShowWarningRegistrationWindow();
                }
                else
                {
                    ISimpleContact[] contacts = ContactFactory.CreateSipContacts(sipList);
                    LocalFactory.MessengerEngine.StartConference(contacts, callMode);
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Same network and registration gates, but the registered path calls TryJoinConference
        /// with the URL and conversation id. The else branch has no local messenger fallback: on a
        /// non-Lync profile with registration enabled, nothing is started and Zero is returned.
        /// </summary>
        public IntPtr JoinConference(String conferenceUrl, String conversationId, MediaMode mode)
        {
            if (!IsDispatcher)
            {
                return CallDispatcher(() => { return this.JoinConference(conferenceUrl, conversationId, mode); });
            }

            // need check if FeelingReporterService is registered
            var service = ServiceFactory.getFeelingReporterService();
            if (!GARTARELApplicationProperties.IsLyncServerProfile && ServiceFactory.isSupportedRemoteMode() &&
                service != null && service.NetworkReasonCode != NetworkingReasonCode.Success)
            {
                logger.debug("JoinConference: Unable to join conference. Network reason code = {0}", service.NetworkReasonCode);

                string strCaption = Resources.Warning_Title;
                string msg = BrandStrings.Warning_NoRemoteConnection;
                SystemMessageBox.Show(msg, strCaption);
                return IntPtr.Zero;
            }

            SIPSettings sipService = null;
            try
            {
                sipService = ServiceFactory.getSIPSettingsService();
            }
            catch (ControllerException e)
            {
                logger.error("PlaceConference: Unable to get SIPSettingsService. Exception= {0}", e);
            }
            if (sipService != null && sipService.RegistrarState == SIPRegistrationState.Registered)
            {
                OnCallPlacing.fire();
                var engine = ServiceFactory.getEngineService();
                engine.TryJoinConference(conferenceUrl, conversationId, mode);
            }
            else
            {
                if (GARTARELApplicationProperties.IsLyncServerProfile)
                {
                    GARTARELApplication.ShowCallWarningNoRegistered();
                }
                else if (sipService != null && !sipService.IsRegistationEnabled)
                {
                    return ShowWarningRegistrationWindow();
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Marshals to the dispatcher when needed, shows the SIP registration warning window and
        /// returns its HWND from WindowInteropHelper.
        /// </summary>
        protected IntPtr ShowWarningRegistrationWindow()
        {
            if (!IsDispatcher)
            {
                return CallDispatcher(() => { return ShowWarningRegistrationWindow(); });
            }
            var window = WarningSipRegistrationWindow.Show();
            return new System.Windows.Interop.WindowInteropHelper(window).Handle;
        }

        public void TerminateAllConference()
        {
            ServiceFactory.getEngineService().TerminateAllConference();
        }

        public void LicenseCheck()
        {
            GARTARELApplication.Current.LicenseCheck();
        }

        /// <summary>
        /// Help target order: first an absolute URL from the HelpUrl registry value under
        /// HKLM\Software\{company brand}\{application brand}; then an absolute Preferences.HelpUrl;
        /// otherwise the local file at Preferences.HelpFilePath. Example: a registry value of
        /// "help/index.html" fails the absolute-URI test, so Preferences.HelpUrl is tried next.
        /// </summary>
        public static void ShowHelp()
        {
            string regPath = string.Format(@"HKEY_LOCAL_MACHINE\Software\{0}\{1}",
                    GARTARELApplicationProperties.CompanyBrand,
                    GARTARELApplicationProperties.ApplicationBrand);
            string key = "HelpUrl";

            // A missing key or value yields null here, and "as string" also gives null for a
            // non-string value; each of these falls through to the preferences.
            string url = Microsoft.Win32.Registry.GetValue(regPath, key, null) as string;
            logger.debug("ShowHelp: {0}.HelpUrl={1}", regPath, url);

            if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out Uri webUri))
            {
                ServiceFactory.getEngineService().ShowHelpSite(url);
                return;
            }

            url = Preferences.HelpUrl;
            if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                ServiceFactory.getEngineService().ShowHelpSite(url);
            }
            else
            {
                ServiceFactory.getEngineService().ShowHelpFile(Preferences.HelpFilePath);
            }
        }

        /// <summary>
        /// Looks up matches with a fresh MocTypeAheadModel and rebuilds each one as a SIP contact
        /// from its Url and DisplayName, keeping count and order. No matches gives an empty array,
        /// which PlaceCallByName treats as "no contact".
        /// </summary>
        public ISimpleContact[] SelectTypeAheadContacts(String word)
        {
            var model = new MocTypeAheadModel();
            ISimpleContact[] oldContacts = model.Select(word);
            ISimpleContact[] contacts = new ISimpleContact[oldContacts.Length];
            for (int i = 0; i < oldContacts.Length; i++)
            {
                contacts[i] = ContactFactory.CreateSipContact(oldContacts[i].Url, oldContacts[i].DisplayName);
            }
            return contacts;
        }

        /// <summary>
        /// Same rebuild as SelectTypeAheadContacts, but the contacts come from the model's
        /// synchronization of the given SIP list.
        /// </summary>
        public ISimpleContact[] SyncronizeSipList(String[] sips)
        {
            var model = new MocTypeAheadModel();
            ISimpleContact[] oldContacts = model.SyncronizeSipList(sips);
            ISimpleContact[] contacts = new ISimpleContact[oldContacts.Length];
            for (int i = 0; i < oldContacts.Length; i++)
            {
                contacts[i] = ContactFactory.CreateSipContact(oldContacts[i].Url, oldContacts[i].DisplayName);
            }
            return contacts;
        }

        /// <summary>
        /// Wraps the type and subject in RemoteWarningEventArgs for OnRemoteWarning subscribers;
        /// MocRemoteController passes this method to its RemoteWarningManager as the notification
        /// callback.
        /// </summary>
        public void FireNotification(NotificationType type, String subject)
        {
            OnRemoteWarning.fire(new RemoteWarningEventArgs(type, subject));
        }

        // RegistrationState callbacks
        public void OnRegistrationStateChange(SIPSettings sipService)
        {
            OnSipRegistrationChanged.fire();
        }

        // functions for external applications
        public void ActivateOriginalApplicationAsync()
        {
            // The ...Async members below queue the work with AsyncCall and return without waiting
            // for it, so the caller gets no result or exception from the queued work.
            DispatcherCall call = ActivateOriginalApplication;
            call.AsyncCall();
        }
        public void ShutdownAsync()
        {
            logger.debug("ShutdownAsync: Remote shutdown requested");
            DispatcherCall call = Shutdown;
            call.AsyncCall();
        }
        /// <summary>
        /// Returns IntPtr.Zero at once because the window opens later on the dispatcher. The
        /// parameterless overload does the same with ManagementPanel.Default.
        /// </summary>
        public virtual IntPtr OpenManagementWindowAsync(ManagementPanel panel)
        {
            DispatcherCall call = () => { OpenManagementWindow(panel); };
            call.AsyncCall();
            return IntPtr.Zero;
        }
        public virtual IntPtr OpenManagementWindowAsync()
        {
            DispatcherCall call = () => { OpenManagementWindow(ManagementPanel.Default); };
            call.AsyncCall();
            return IntPtr.Zero;
        }
        public void PlaceCallAsync(String sip, MediaMode callMode)
        {
            DispatcherCall call = () => { PlaceCall(sip, callMode); };
            call.AsyncCall();
        }
        public void PlaceConferenceAsync(String[] siplist, MediaMode callMode)
        {
            DispatcherCall call = () => { PlaceConference(siplist, callMode); };
            call.AsyncCall();
        }
        public void TerminateAllConferenceAsync()
        {
            DispatcherCall call = TerminateAllConference;
            call.AsyncCall();
        }
        public void LicenseCheckAsync()
        {
            DispatcherCall call = LicenseCheck;
            call.AsyncCall();
        }
        public void ShowHelpAsync()
        {
            DispatcherCall call = ShowHelp;
            call.AsyncCall();
        }
        public void OpenAddressBookWindowAsync()
        {
            DispatcherCall call = OpenDirectoryWindow;
            call.AsyncCall();
        }
        public void MeetNowAsync()
        {
            DispatcherCall call = MeetNow;
            call.AsyncCall();
        }
    }
}
