/*
 * Exposes the application's user-facing actions (management and directory windows, single calls,
 * conferences, help, license check, shutdown) as a MarshalByRefObject, so callers in another
 * application domain can invoke them through a reference. Calls and conferences follow the same
 * route. First a network check runs, then the SIP settings are fetched. If the registrar is
 * REGISTERED, OnCallPlacing fires and the engine starts the call. Otherwise the code shows a
 * warning or falls back to the messenger engine. Each *Async method wraps its synchronous
 * counterpart in a DispatcherCall and starts it with AsyncCall. Subclasses share the
 * IsServicesInitialized flag with InitializeServices.
 */
using Microsoft.Win32;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Controller.Service;
using GARTAREL.Controller.Settings;

using GARTAREL.Extension;

using GARTAREL.View;
using GARTAREL.View.Management;

using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Templates.TypeAhead.Model;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

namespace GARTAREL.Controller.Common
{
    public class RemoteController : MarshalByRefObject
    {
        private static Logger logger = new Logger(typeof(RemoteController));
        #region Protected variables
        /// <summary>
        /// Set by InitializeServices the first time it runs; overrides must check and set it the
        /// same way so repeated calls do nothing.
        /// </summary>
        protected bool IsServicesInitialized;
        #endregion

        #region Events

        /// <summary>
        /// Raised only on the registered path of PlaceCall and PlaceConference, just before the
        /// engine is asked to start; the messenger-engine fallback does not raise it.
        /// </summary>
        public event EventHandler OnCallPlacing;
        /// <summary>
        /// Raised by FireNotification, which MocRemoteController hands to its RemoteWarningManager
        /// as the notification callback.
        /// </summary>
        public event EventHandler<RemoteWarningEventArgs> OnRemoteWarning;
        /// <summary>
        /// Raised by OnRegistrationStateChange whenever the SIP settings service reports a
        /// registration change.
        /// </summary>
        public event EventHandler OnSipRegistrationChanged;
        #endregion

        #region Window handling

        /// <summary>
        /// Returns early while the application is shutting down or while ServiceFactory is
        /// uninitialized or shutting down; nothing else follows these checks in this body.
        /// </summary>
        public void ActivateOriginalApplication()
        {
            if(GARTARELApplication.IsShutdownInProgress)
            {
                return;
            }

            if(!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
            {
                return;
            }
        }

        /// <summary>
        /// The base version only marks services as initialized; MocRemoteController overrides it to
        /// also wire the registration and warning services.
        /// </summary>
        public virtual void InitializeServices()
        {
            if(IsServicesInitialized)
            {
                return;
            }
            IsServicesInitialized = true;
        }

        public void Shutdown()
        {
            GARTARELApplication.Current.StartShutdownProcess();
        }

        /// <summary>
        /// Shows the requested panel and returns the management window's native handle so the
        /// remote caller can refer to that window.
        /// </summary>
        public IntPtr OpenManagementWindow(ManagementPanel panel)
        {
            ManagementWindow win = GARTARELApplication.Current.ManagementWindow;
            win.ShowPanel(panel);
            return win.Handle;
        }

        public void OpenDirectoryWindow()
        {
            AddressBook.AddressBook win = GARTARELApplication.Current.DirectoryWindow;
            win.OpenWindow();
        }

        public IntPtr GetManagementWindowHandle()
        {
            ManagementWindow win = GARTARELApplication.Current.ManagementWindow;
            return win.Handle;
        }

        /// <summary>
        /// Can be used for placing calls from Windows UI
        /// </summary>
        /// <param name="constactSip"></param>
        /// <param name="callMode"></param>
        public void PlaceCall(string constactSip, Session2.MediaMode callMode)
        {
            //check if there is a network problem
            FeelingReporter rep = ServiceFactory.getFeelingReporterService();
            // The network check is skipped for a Lync server profile, when remote mode is
            // unsupported, or when no reporter exists; any reason code other than NoError stops
            // the call after a message box.
            if (!GARTARELApplicationProperties.IsLyncServerProfile && ServiceFactory.isSupportedRemoteMode()&& rep!=null && rep.NetworkReasonCode!= NetworkingReasonCode.NoError)
            {
                logger.debug("PlaceCall: Unable to place a call. Network reason code = {0}", rep.NetworkReasonCode);
                string strTitle = GARTAREL.Properties.Resources.Warning_Title;
                string strText = GARTARELBrand.Properties.BrandResources.Warning_NoRemoteConnection;
                GARTAREL.View.Warning.SystemMessageBox.Show(strText, strTitle);
                return;
            }

            SIPSettings sipSettings = null;
            // A ControllerException is logged and leaves sipSettings null, which sends the call
            // down the not-registered branch below.
            try
            {
                sipSettings = ServiceFactory.getSIPSettingsService();
            }
            catch (ControllerException ex)
            {
                logger.error("PlaceCall: Unable to get SIPSettingsService. Exception= {0}", ex);
            }

            if (sipSettings != null && sipSettings.RegistrarState == SIPRegistrationState.REGISTERED)
            {
                // Listeners are notified before the engine attempts the call.
                OnCallPlacing.fire();

                Engine engine = ServiceFactory.getEngineService();
                engine.TryStartCall(constactSip, callMode);
            }
            else //Not registered
            {
                // LYNC start conversation window. if not registered says user.
                if(GARTARELApplicationProperties.IsLyncServerProfile)
                {
                    // With a Lync profile every unregistered attempt ends here with a warning,
                    // even when sipSettings is null.
                    GARTARELApplication.ShowCallWarningNoRegistered();
                    return; // Just for lync version
                }                      
                else if (sipSettings != null && !sipSettings.IsRegistationEnabled)
                {
                    // Registration is switched off in settings, so the user is pointed at the
                    // registration warning instead of calling.
                    ShowWarningRegistrationWindow();
                    return;
                }
                
                // Reached when not registered, not a Lync profile, and either registration is
                // enabled or sipSettings is null; the SIP string becomes a contact and the
                // messenger engine places the call.
                ISimpleContact extContact = ContactFactory.CreateSipContact(constactSip);
                LocalFactory.MessengerEngine.StartCall(extContact, callMode);
            }
        }

        /// <summary>
        /// Can be used for placing calls from Windows UI
        /// </summary>
        /// <param name="sipList"></param>
        /// <param name="callMode"></param>
        public void PlaceConference(string[] sipList, Session2.MediaMode callMode)
        {
            //check if there is a network problem
            FeelingReporter rep = ServiceFactory.getFeelingReporterService();
            // Same decision sequence as PlaceCall, applied to the whole list of SIP addresses.
            if (!GARTARELApplicationProperties.IsLyncServerProfile && ServiceFactory.isSupportedRemoteMode() && rep != null && rep.NetworkReasonCode != NetworkingReasonCode.NoError)
            {
                logger.debug("PlaceConference: Unable to place a call. Network reason code = {0}", rep.NetworkReasonCode);
                string strTitle = GARTAREL.Properties.Resources.Warning_Title;
                string strText = GARTARELBrand.Properties.BrandResources.Warning_NoRemoteConnection;
                GARTAREL.View.Warning.SystemMessageBox.Show(strText, strTitle);
                return;
            }

            SIPSettings sipSettings = null;
            try
            {
                sipSettings = ServiceFactory.getSIPSettingsService();
            }
            catch (ControllerException ex)
            {
                logger.error("PlaceConference: Unable to get SIPSettingsService. Exception= {0}", ex);
            }

            if (sipSettings != null && sipSettings.RegistrarState == SIPRegistrationState.REGISTERED)
            {
                OnCallPlacing.fire();

                Engine engine = ServiceFactory.getEngineService();
                engine.TryStartCall(sipList, callMode);
            }
            else //Not registered
            {
                // LYNC start conversation window. if not registered says user.
                if (GARTARELApplicationProperties.IsLyncServerProfile)
                {
                    GARTARELApplication.ShowCallWarningNoRegistered();
                    return; // Just for lync version
                }
                else if (sipSettings != null && !sipSettings.IsRegistationEnabled)
                {
                    ShowWarningRegistrationWindow();
                    return;
                }

                // Fallback path: every address becomes a contact and the messenger engine starts
                // one conference with all of them.
                ISimpleContact[] extContacts = ContactFactory.CreateSipContacts(sipList);
                LocalFactory.MessengerEngine.StartConference(extContacts, callMode);
            }
        }

        /// <summary>
        /// Shows a WPF window with a warning message.
        /// </summary>
        protected void ShowWarningRegistrationWindow()
        {
            MethodInvoker showCallback = new MethodInvoker(delegate () {
                GARTAREL.View.Warning.WarningSipRegistrationWindow win = new GARTAREL.View.Warning.WarningSipRegistrationWindow();
                win.ShowDialog();
            });
            // BeginInvoke queues the modal dialog on the current thread's dispatcher, so this
            // method returns at once and the dialog opens when that dispatcher processes its
            // queue.
            Dispatcher.CurrentDispatcher.BeginInvoke(showCallback);
        }

        public void TerminateAllConference()
        {
            ServiceFactory.getEngineService().TerminateAllConference();
        }

        #endregion Window handling

        public void LicenseCheck()
        {
            GARTARELApplication.Current.LicenseCheck();
        }

        /// <summary>
        /// Resolution order: the HelpUrl registry value, then Preferences.HelpUrl, then the local
        /// help file; each URL must be non-empty and parse as absolute.
        /// </summary>
        public static void ShowHelp()
        {
            // try the registry path first
            string regPath = string.Format("HKEY_LOCAL_MACHINE\\Software\\{0}\\{1}", GARTARELApplicationProperties.CompanyBrand, GARTARELApplicationProperties.ApplicationBrand);
            // Registry.GetValue yields null when the key or value is missing, and the 'as string'
            // cast also gives null for non-string values; either case falls through.
            string url = Registry.GetValue(regPath, "HelpUrl", null) as string;
            logger.debug("ShowHelp: {0}.HelpUrl={1}", regPath, url);

            Uri hurl;
            // For example, a relative value such as "help/index.html" fails the absolute-URI parse
            // and moves on to the preference URL.
            if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out hurl))
            {
                ServiceFactory.getEngineService().ShowHelpSite(url);
                return;
            }

            // try the normal 'help url' property next
            url = Preferences.HelpUrl;
            if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out hurl))
            {
                // show the browser with the external url
                ServiceFactory.getEngineService().ShowHelpSite(url);
                return;
            }

            // as last resort, fallback to the internal help (if that exists - if not, user will see nothing happen)
            ServiceFactory.getEngineService().ShowHelpFile(Preferences.HelpFilePath);
        }

        /// <summary>
        /// Gets the found Types in the Contact List with this word
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public ISimpleContact[] SelectTypeAheadContacts(string word)
        {
            // The model's matches are rebuilt as plain SIP contacts holding only Url and
            // DisplayName, in the same order and count.
            MocTypeAheadModel model = new MocTypeAheadModel();
            ISimpleContact[] list = model.Select(word);

            ISimpleContact[] res = new ISimpleContact[list.Length];
            for (int i = 0; i < list.Length; i++)
            {
                res[i] = ContactFactory.CreateSipContact(list[i].Url, list[i].DisplayName);
            }

            return res;
        }

        /// <param name="sips"></param>
        /// <returns></returns>
        public ISimpleContact[] SyncronizeSipList(string[] sips)
        {
            // Same conversion as SelectTypeAheadContacts, applied to the model's synchronized
            // result for the given SIP list.
            MocTypeAheadModel model = new MocTypeAheadModel();
            ISimpleContact[] list = model.SyncronizeSipList(sips);

            ISimpleContact[] res = new ISimpleContact[list.Length];
            for (int i = 0; i < list.Length; i++)
            {
                res[i] = ContactFactory.CreateSipContact(list[i].Url, list[i].DisplayName);
            }

            return res;
        }



        public void FireNotification(NotificationType type, string subject)
        {
            OnRemoteWarning.fire(new RemoteWarningEventArgs(type, subject));
        }

        #region SIP Registration Methods

        /// <summary>
        /// Matches the registration-change handler signature; the settings argument is ignored and
        /// only the event is raised.
        /// </summary>
        public void OnRegistrationStateChange(SIPSettings sipService)
        {
            OnSipRegistrationChanged.fire();
        }

        #endregion

        #region Asynchroni Methods for JScript and VBA methods

        /// <summary>
        /// For scripting use.
        /// </summary>
        public void ActivateOriginalApplicationAsync()
        {
            // The scripting wrappers return nothing to the caller; any outcome or UI appears
            // through the wrapped method.
            DispatcherCall asyncCall = new DispatcherCall(this.ActivateOriginalApplication);
            asyncCall.AsyncCall();
        }

        /// <summary>
        /// For scripting use.
        /// </summary>
        public void ShutdownAsync()
        {
            DispatcherCall asyncCall = new DispatcherCall(this.Shutdown);
            asyncCall.AsyncCall();
        }

        #endregion

        #region Asynchroni Methods for network communication calls

        public void OpenManagementWindowAsync(ManagementPanel panel)
        {
            // The delegate captures panel, so the value given at call time is used when the call
            // runs.
            DispatcherCall asyncCall = new DispatcherCall(delegate ()
            {
                this.OpenManagementWindow(panel);
            });
            asyncCall.AsyncCall();
        }

        public void OpenManagementWindowAsync()
        {
            DispatcherCall asyncCall = new DispatcherCall(delegate ()
            {
                // Parameterless overload that always opens ManagementPanel.Default.
                this.OpenManagementWindow(ManagementPanel.Default);
            });
            asyncCall.AsyncCall();
        }

        /// <param name="sip"></param>
        public void PlaceCallAsync(string sip, Session2.MediaMode callMode)
        {
            DispatcherCall asyncCall = new DispatcherCall(delegate ()
            {
                this.PlaceCall(sip, callMode);
            });
            asyncCall.AsyncCall();
        }




        public void PlaceConferenceAsync(string[] siplist, Session2.MediaMode callMode)
        {
            DispatcherCall asyncCall = new DispatcherCall(delegate ()
            {
                this.PlaceConference(siplist, callMode);
            });
            asyncCall.AsyncCall();
        }


        public void TerminateAllConferenceAsync()
        {
            DispatcherCall asyncCall = new DispatcherCall(this.TerminateAllConference);
            asyncCall.AsyncCall();
        }

        public void LicenseCheckAsync()
        {
            DispatcherCall asyncCall = new DispatcherCall(this.LicenseCheck);
            asyncCall.AsyncCall();
        }

        public void ShowHelpAsync()
        {
            // ShowHelp is static, so it is passed as a method group without 'this'.
            DispatcherCall asyncCall = new DispatcherCall(ShowHelp);
            asyncCall.AsyncCall();
        }

        public void OpenAddressBookWindowAsync()
        {
            DispatcherCall asyncCall = new DispatcherCall(OpenDirectoryWindow);
            asyncCall.AsyncCall();
        }
        #endregion Asynchroni Methods for network communication calls
    }
}
