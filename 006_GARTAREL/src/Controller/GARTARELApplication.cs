/*
 * Boots and runs the calling client as the WPF Application. The static constructor loads
 * app.config settings into GARTARELApplicationProperties. OnStarted then runs a fixed startup
 * sequence: install and register switches, handing requests to an already running instance, local
 * services, ServiceFactory and licensing, media engine defaults, SIP registration, windows, and
 * finally call requests from the command line. Startup steps end the process early by throwing
 * ShutdownException or its base StartupInterruptException, which OnStarted catches. At run time,
 * engine events add and remove one SessionWindow per session and push a busy state to the
 * messenger, and sign-out closes them all. StartShutdownProcess, guarded by the static
 * IsShutdownInProgress flag, tears everything down in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Win32;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Controller.Settings;
using GARTAREL.View.AddressBook;
using GARTAREL.View.CallHistory;
using GARTAREL.View.DualVideo;
using GARTAREL.View.Management;
using GARTAREL.View.Notification;
using GARTAREL.View.Session;
using GARTAREL.View.Warning;
using GARTAREL.Properties;
using Shared;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Conference2;
using Shared.Model.Session2;
using Shared.Utils;

using Form = System.Windows.Forms.Form;
using Shared.Common;
using System.Linq;

namespace GARTAREL.Controller
{
	public partial class GARTARELApplication : Application
	{
        #region Fields

        /// <summary>
        /// Shared by the static and instance members, so InitializeProperties can log before any
        /// instance exists.
        /// </summary>
        private static readonly Logger logger = new Logger(typeof(GARTARELApplication));

        /**
         * Windows
         */
        private List<SessionWindow> sessionWindows = new List<SessionWindow>();
        /// <summary>
        /// Captured at the end of startup and again on every inbound session. When true,
        /// Instance_OnSessionRemoved restores the screen saver that
        /// Instance_OnInboundSessionCreated disabled.
        /// </summary>
        private bool ScreenSaverActive = false;
        /// <summary>
        /// Set from StartupEventArgs.Args at the start of OnStarted. Every parser here reads
        /// args.Length, so it must be assigned before InitializeStartParameters and the other
        /// argument checks run.
        /// </summary>
        private String[] applicationStartArgs;

        /// <summary>
        /// Static guard so InitializeProperties runs once per AppDomain. It is set before any other
        /// work, so a nested call returns at once.
        /// </summary>
        private static bool initialized = false; 
        /// <summary>
        /// InitializeLocalServices runs from OnStarted and again from ProcessCommandLineArguments.
        /// This flag makes the second call a no-op.
        /// </summary>
        private bool LocalServicesInitialized = false;

        /// <summary>
        /// Field initializers run after the static constructor, so the mutex name computed in
        /// InitializeProperties is already set here. Its Enable state mirrors the engine's
        /// IsIncomingSessionPresent, which other processes can see.
        /// </summary>
        private InterprocessMutex ApplicationHasInboundPopup = new InterprocessMutex(GARTARELApplicationProperties.ApplicationHasInboundPopupMutex);
        
        /// <summary>
        /// Lets PrioritizedListsUpdate apply its settings at most once, whether it is called
        /// directly or from the network event.
        /// </summary>
        private bool isPrioritizedListsUpdated = false;

        /// <summary>
        /// False for the first restart launched by RestartMainGARTARELProcess. It becomes true
        /// after a successful launch, so later restarts pass -nowarning.
        /// </summary>
        private static bool isSuppressWarnings = false;

        /// <summary>
        /// Set first thing by StartShutdownProcess. InitializeServices reads it after LicenseCheck
        /// to stop startup when licensing has already begun the shutdown.
        /// </summary>
        public static bool IsShutdownInProgress = false;

        /// <summary>
        /// The first dispatcher exception sets this and starts an orderly shutdown. A second
        /// exception, for example one raised during that shutdown, kills the process at once.
        /// </summary>
        private bool isKillself = false;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// These windows stay null until CreateWindows runs near the end of OnStarted, which is why
        /// UpdateRegistrationInfo null-checks them.
        /// </summary>
        public GARTAREL.View.CallHistory.CallHistoryWindow CallHistoryWindow { get; set; }
        public GARTAREL.View.DualVideo.DualVideoWindow DualVideoWindow { get; set; }
        public GARTAREL.View.Management.ManagementWindow ManagementWindow { get; set; }
        public GARTAREL.View.Notification.NotificationWindow NotificationWindow { get; set; }
        public GARTAREL.View.AddressBook.AddressBook DirectoryWindow { get; set; }
        public GARTAREL.View.Warning.ToastWindow ToastWindow { get; set; }

        /// <summary>
        /// Returns a copy, so callers can iterate it while sessions are added or removed.
        /// </summary>
        public SessionWindow[] SessionWindows { get { return sessionWindows.ToArray(); } }

        /// <summary>
        /// True when any start argument contains -nowarning. CheckAndShowFatalErrors and the
        /// dispatcher error dialog check it.
        /// </summary>
        public bool NoWarning { get; private set; }

        /// <summary>
        /// Gets the current <see cref="T:System.Windows.Application"/> instance in this application domain.
        /// </summary>
        /// <value></value>
        /// <returns>An instance of the <see cref="T:System.Windows.Application"/> class.
        /// </returns>
        public static new GARTARELApplication Current
        {
            // The 'as' cast yields null when no application is running or the running one is of
            // another type.
            get { return Application.Current as GARTARELApplication; }
        }
        #endregion

        #region SessionWindow helpers

        /// <summary>
        /// Creates a window bound to the session and registers it in sessionWindows. Showing it is
        /// left to the caller.
        /// </summary>
        private SessionWindow addSessionWindow(Shared.Model.Session session)
        {
            SessionWindow sessionWindow = new SessionWindow { Session = session };
            sessionWindows.Add(sessionWindow);
            return sessionWindow;
        }

	    /// <summary>
	    /// First drops every window whose Session is null, iterating a copy because removing from
	    /// the list inside its own foreach would throw. It then removes the window of the given
	    /// session, if any. The windows are only unregistered here, not closed.
	    /// </summary>
	    private void removeSessionWindow(Shared.Model.Session session)
	    {
	        // remove any unrelated windows also
	        List<SessionWindow> safeSessionWindows = new List<SessionWindow>(sessionWindows);
	        foreach (SessionWindow sw in safeSessionWindows)
	        {
	            if (sw.Session == null)
	            {
	                sessionWindows.Remove(sw);
	            }
	        }

	        SessionWindow window = getSessionWindow(session);
	        if (window != null)
	        {
	            sessionWindows.Remove(window);
	        }
	    }

        /// <summary>
        /// Linear search by reference equality on Session. It returns the first match, or null when
        /// no window belongs to the session.
        /// </summary>
        public SessionWindow getSessionWindow(Shared.Model.Session session)
		{
			foreach (SessionWindow sessionWindow in sessionWindows)
			{
				if(sessionWindow.Session == session)
				{
					return sessionWindow;	
				}
			}
			
			return null;
		}
		
		#endregion

        /// <summary>
        /// Loads the properties before any instance field initializer or static member needs them,
        /// for example the inbound popup mutex name.
        /// </summary>
        static GARTARELApplication()
        {
            InitializeProperties();
        }

		/// <summary>
		/// The assembly resolver is hooked before InitializeComponent, so assemblies requested
		/// while the XAML loads can already be resolved. Unhandled non-dispatcher exceptions are
		/// logged and end the process.
		/// </summary>
		public GARTARELApplication()
		{
            AppDomain.CurrentDomain.AssemblyResolve += DeserializAsemblyeResolveHandler;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
		    InitializeComponent();
		}
        /// <summary>
        /// Рекурсию не устроить. Кидаем исключения только при процессинге аргументов.
        /// </summary>
        public static void InitializeProperties()
        {
            // The flag is set before the work starts, so a failure below still leaves it true and
            // the method is not retried.
            if (initialized) return;
            initialized = true;
            // Opens the .config that belongs to the executing assembly's file, not the AppDomain
            // default configuration.
            var localConfig = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            var settings = localConfig.AppSettings.Settings; 
            // A missing key gives an empty string through the null-conditional, except Company,
            // which falls back to a fixed brand name.
            GARTARELApplicationProperties.PluginProfile = settings["Profile"]?.Value ?? string.Empty;
            GARTARELApplicationProperties.ApplicationBrand = settings["Brand"]?.Value ?? string.Empty;
            GARTARELApplicationProperties.CompanyBrand = settings["Company"]?.Value ?? "Sydenix";
            
            // The logger names are set from the brand values before the first logger.info call
            // below.
            Logger.CompanyName = GARTARELApplicationProperties.CompanyBrand;
            Logger.ProductName = GARTARELApplicationProperties.ApplicationBrand;

            try
            {
                // A missing key (null Settings entry, so .Value throws) and an unknown name both
                // land in the catch, which picks CallControl. The parse ignores case, so
                // "lyncserver" still matches.
                GARTARELApplicationProperties.ServerProfile = (ServerProfile)Enum.Parse(typeof(ServerProfile), settings["ServerProfile"].Value, true);
            }
            catch
            {
                GARTARELApplicationProperties.ServerProfile = ServerProfile.CallControl;
            }

            // Builds a per-user mutex name from GUID, user name and domain. For example, GUID
            // "abc", user "u1" and domain "D" give "abc_u1_D", so different users of one machine
            // do not collide.
            GARTARELApplicationProperties.ApplicationMutex = (settings["GUID"]?.Value ?? string.Empty) + "_" + Environment.UserName + "_" + Environment.UserDomainName;

            logger.info("InitializeProperties AppmutexName= " + GARTARELApplicationProperties.ApplicationMutex);

            // Registry-relative profile paths of the form Company\Brand\MediaEngine.
            // GetPreferredBandwidthValuesFrom13x later prefixes the media engine path with
            // "Software\".
            GARTARELApplicationProperties.MediaEngineProfile = GARTARELApplicationProperties.CompanyBrand + "\\" + GARTARELApplicationProperties.ApplicationBrand + "\\MediaEngine";

            GARTARELApplicationProperties.PreferencesProfile = GARTARELApplicationProperties.CompanyBrand + "\\" + GARTARELApplicationProperties.ApplicationBrand + "\\Preferences";

            // Further mutex names are built by appending suffixes. For example, "abc_u1_D" yields
            // "abc_u1_DActivate", "abc_u1_DRegistered" and "abc_u1_DRegisteredHasInboundPopup".
            GARTARELApplicationProperties.ApplicationMutexActivate = GARTARELApplicationProperties.ApplicationMutex + "Activate";
            GARTARELApplicationProperties.PluginLFProfile = LocalFactory.GetLocalFactoryProfile(GARTARELApplicationProperties.PluginProfile);

            GARTARELApplicationProperties.IsLyncServerProfile = GARTARELApplicationProperties.ServerProfile == ServerProfile.LyncServer;

            GARTARELApplicationProperties.ApplicationRegisteredMutex = GARTARELApplicationProperties.ApplicationMutex + "Registered";
            GARTARELApplicationProperties.ApplicationHasInboundPopupMutex = GARTARELApplicationProperties.ApplicationRegisteredMutex + "HasInboundPopup";

            LocalFactory.InitializeEvents();
            
            // toBool returns a nullable value. When the key is absent, the ?? default applies,
            // which for these three is true.
            var FarEndCameraControl = (settings["FECC"]?.Value).toBool() ?? true;
            var dataSharingEnable = (settings["DataSharing"]?.Value).toBool() ?? true;
            var aecEnable = (settings["AEC"]?.Value).toBool() ?? true;

            // Under the LyncServer profile, far-end camera control and data sharing are forced off
            // whatever the config says. AEC follows the setting alone.
            GARTARELApplicationProperties.IsFarEndCameraControlEnable = !GARTARELApplicationProperties.IsLyncServerProfile && FarEndCameraControl;
            GARTARELApplicationProperties.IsDataSharingEnable = !GARTARELApplicationProperties.IsLyncServerProfile && dataSharingEnable;
            GARTARELApplicationProperties.IsAecEnable = aecEnable;
            GARTARELApplicationProperties.IsLeaveMessageEnable = (settings["EnableLeaveMessage"]?.Value).toBool() ?? true;
            // Tabs are disabled for exactly one CompanyBrand value and enabled for every other.
            GARTARELApplicationProperties.IsTabEnabled = !(GARTARELApplicationProperties.CompanyBrand == "Obrotro");

            // When the key is absent, audio calls default to on only under the LyncServer profile.
            GARTARELApplicationProperties.EnableAudioCalls = (settings["EnableAudioCalls"]?.Value).toBool() ?? GARTARELApplicationProperties.IsLyncServerProfile;
            GARTARELApplicationProperties.EnableSessionSettings = (settings["EnableSessionSettings"]?.Value).toBool() ?? true;
            GARTARELApplicationProperties.EnableSessionHealth = (settings["EnableSessionHealth"]?.Value).toBool() ?? true;
            GARTARELApplicationProperties.EnableSessionHold = (settings["EnableSessionHold"]?.Value).toBool() ?? true;
        }

        private void InitializeStartParameters()
        {
            // getParameter matches by substring, so any argument containing -nowarning counts.
            var nowarning = getParameter(applicationStartArgs, "-nowarning");
            this.NoWarning = !nowarning.IsNullOrEmpty();
        }

        private void RegisterSametimeICOMServer()
        {
            // Acts only when -register is given and the plugin profile is the Sametime one. Both
            // branches end with ShutdownException, so this process never continues into normal
            // startup. Without admin rights it relaunches itself elevated; with them it registers
            // the type library.
            var register = getParameter(applicationStartArgs, "-register");
            if (!register.IsNullOrEmpty() && GARTARELApplicationProperties.PluginLFProfile == LocalFactoryProfiles.IBMLotusSametimeConnectPlugin)
            {
                if (!WindowsSystem.IsRunAsAdministrator())
                {
                    WindowsSystem.RestartAsAdministrator();
                }
                else
                {
                    RegisterSTCOMTypelib();
                }
                throw new ShutdownException();
            }
        }

        private void InstallDebugApplication()
        {
            // The -install switch writes the host menu and tab registry entries, patches the tab
            // descriptor and runs regasm, then ends startup. The tab registry entry and the file
            // patch use the same descriptor.xml path.
            var install = getParameter(applicationStartArgs, "-install");
            if (!install.IsNullOrEmpty())
            {
                Installation_AddMenuItems();
                Installation_AddTabPage();
                Installation_PatchTabPageFiles();
                Installation_RegisterCOM();
                throw new ShutdownException();
            }
        }

		private void CheckInstalledApplication()
		{
		    // Only the two communicator plugin profiles need host registration. When no install
		    // path is recorded, the user is told an installation is required and startup ends.
		    switch (GARTARELApplicationProperties.PluginLFProfile)
		    {
                case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                case LocalFactoryProfiles.MicrosoftLyncPlugin:
                    var appInstallPath = Installation_Path_Check();
                    
                    if (appInstallPath == null)
                    {
                        string message = "Installation required";
                        SystemMessageBox.Show(message, GARTARELApplicationProperties.ApplicationTitle);
                        throw new ShutdownException();
                    }
                    break;
		    }
		}

        public static void ShowCallWarning(bool isModalDialog)
        {
            // A named mutex shared across processes so that only one call warning shows at a time
            // for this user.
            InterprocessMutex singleCallWarningWindowInstance = new InterprocessMutex(GARTARELApplicationProperties.ApplicationMutex + "CallWarning");
            ControllerErrorCode errorCode = Storage.ActualState.ErrorCode;
            LicenseMode licenseMode = Storage.ActualState.LicenseMode;
            RemoteConnectionCode remoteConnectionCode = Storage.RemoteConnection.Code;

            logger.debug("ShowCallWarning. errorCode = {0}, licenseMode = {1}, remoteConnectionCode={2}", 
                errorCode, licenseMode, remoteConnectionCode);

            // A license problem replaces only a Success code: NoLicense becomes
            // LicensingAbsentLicense and Error becomes LicensingError. An existing non-success
            // code is kept.
            if (licenseMode == LicenseMode.NoLicense || licenseMode == LicenseMode.Error)
            {
                if (errorCode == ControllerErrorCode.Success)
                {
                    errorCode = licenseMode == LicenseMode.NoLicense ? ControllerErrorCode.LicensingAbsentLicense : ControllerErrorCode.LicensingError;
                }
            }

            // If nothing has been reported yet, the state of the main application decides the
            // code. For example, license Activated, code Success and state Initializing give the
            // Initializing message. Any other state gives InitializationError.
            if (errorCode == ControllerErrorCode.Success)
            {
                errorCode = LocalFactory.GetMainApplicationState() == ApplicationState.Initializing ? ControllerErrorCode.Initializing : ControllerErrorCode.InitializationError;
            }
            
            string messageFormat = GARTAREL.Properties.Resources.Warning_CallingDisabled;
            string formattedMessage;
            // Initializing shows its own text. ServerDead fills the calling-disabled format with
            // the no-local reason. Every other code is shown as its integer value inside the
            // reason text.
            switch (errorCode)
            {
                case ControllerErrorCode.Initializing:
                    formattedMessage = GARTAREL.Properties.Resources.ManagementTab_AudioGroup_InitMessage;
                    break;

                case ControllerErrorCode.ServerDead:
                    formattedMessage = String.Format(messageFormat, GARTAREL.Properties.Resources.Warning_CallingDisabled_Reason_NoLocal);
                    break;

                default:
                    string reason = String.Format(GARTAREL.Properties.Resources.Warning_CallingDisabled_Reason_ErrCode, (int) errorCode);
                    formattedMessage = String.Format(messageFormat, reason);
                    break;
            }

            bool ignoreInterprocessMutex = true;
            // Another process holds the warning mutex. Its warning window is matched by title,
            // with the current process and processes without a main window filtered out, and
            // brought to the foreground instead of opening a second one.
            if (singleCallWarningWindowInstance.IsEnabled)
            {
                Process currentProcess = Process.GetCurrentProcess();
                Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);
                string title = GARTAREL.Properties.Resources.WarningManager_Warning;
                processes = processes.Where(process => process != currentProcess && process.MainWindowHandle != IntPtr.Zero && process.MainWindowTitle == title).ToArray();
                if (processes.Length > 0)
                {
                    var windowHandle = processes[0].MainWindowHandle;
                    WinAPI.SetForegroundWindow(windowHandle);
                }
                ignoreInterprocessMutex = true;
            }

            // A warning is shown here only when no process holds the mutex.
            if (!singleCallWarningWindowInstance.IsEnabled)
            {
                if (ignoreInterprocessMutex)
                {
                    if (isModalDialog)
                    {
                        // In modal mode the mutex is held for exactly as long as ShowModalWarning
                        // blocks.
                        singleCallWarningWindowInstance.Enable = true;
                        WarningManager.ShowModalWarning(formattedMessage, null);
                        singleCallWarningWindowInstance.Enable = false;
                    }
                    else
                    {
                        // In non-modal mode the mutex is released when the window closes. If no
                        // window was returned, it is released at once so later warnings are not
                        // blocked.
                        singleCallWarningWindowInstance.Enable = true;

                        Window noModalWarningWindow = WarningManager.ShowNoModalWarning(formattedMessage, null);
                        if (noModalWarningWindow != null)
                        {
                            noModalWarningWindow.Closed += (sender, e) =>
                            {
                                singleCallWarningWindowInstance.Enable = false;
                            };
                        }
                        else
                        {
                            singleCallWarningWindowInstance.Enable = false;
                        }
                    }
                }
            }
        }

        public static void ShowCallWarningNoRegistered()
        {
            logger.debug("ShowCallWarningNoRegistered");
            SIPSettings sipSettings = ServiceFactory.getSIPSettingsService();
            // Returns without action when the SIP settings service is unavailable or the registrar
            // already reports Registered. Otherwise it asks the registration manager to re-check
            // the registrar password.
            if (null == sipSettings || sipSettings.RegistrarState == SIPRegistrationState.Registered)
                return;
            SIPRegistrationManager.Instance.ForceCheckForRegistrarPassword();
        }

        private void ProcessCommandLineArguments()
        {
            // getParameterValue returns the argument that follows the switch. For example,
            // {"-contactId","42"} gives "42".
            var contactId = getParameterValue(applicationStartArgs, "-contactId");
            var contactName = getParameterValue(applicationStartArgs, "-contactName");
            var conversationWindowClick = getParameter(applicationStartArgs, "-conversationMenuClick");
            var sCallMode = getParameterValue(applicationStartArgs, "-callMode");
            // Missing or unrecognised -callMode values fall back to AudioVideo.
            var callMode = getCallMode(sCallMode, MediaMode.AudioVideo);
            
            // Only one request is acted on, in priority order: contactId, then contactName, then
            // the conversation-menu click.
            if (contactId.IsNotEmpty() || contactName.IsNotEmpty() || conversationWindowClick.IsNotEmpty())
            {
                // Makes sure LocalFactory is in main-application mode before the controller is
                // created. This is a no-op if OnStarted already did it, and it throws
                // ShutdownException if another server is registered.
                InitializeLocalServices();
                var mocRemoteController = LocalFactory.CreateInstanceOf<MocRemoteController>();
                if (contactId.IsNotEmpty())
                {
                    logger.debug("ProcessCommandLineArguments: Call contact. ContactId = {0}, CallMode = {1}, ServiceFactory initialized = {2}",
                        contactId, callMode, ServiceFactory.IsInitialized);
                    // Once ServiceFactory is up, the Async variants are used. Before that, for
                    // example on the licensing-failure paths, the synchronous variants are called.
                    if (ServiceFactory.IsInitialized)
                    {
                        mocRemoteController.CallContactListAsync(contactId, callMode);
                    }
                    else
                    {
                        mocRemoteController.CallContactList(contactId, callMode);
                    }
                }
                else if (contactName.IsNotEmpty())
                {
                    logger.debug("ProcessCommandLineArguments: Call contact. ContactName = {0}, CallMode = {1}, ServiceFactory initialized = {2}",
                        contactName, callMode, ServiceFactory.IsInitialized);
                    if (ServiceFactory.IsInitialized)
                    {
                        mocRemoteController.PlaceCallByNameAsync(contactName, callMode);
                    }
                    else
                    {
                        mocRemoteController.PlaceCallByName(contactName, callMode);
                    }
                }
                else if (conversationWindowClick.IsNotEmpty())
                {
                    logger.debug("ProcessCommandLineArguments: Call contact. ConversationMenu, CallMode = {0}, ServiceFactory initialized = {1}",
                        callMode, ServiceFactory.IsInitialized);
                    if (ServiceFactory.IsInitialized)
                    {
                        mocRemoteController.PlaceCallFromConversationWindowAsync(callMode, IntPtr.Zero);
                    }
                    else
                    {
                        mocRemoteController.PlaceCallFromConversationWindow(callMode, IntPtr.Zero);
                    }
                }
            }
        }

	    private void InitializeLocalServices()
        {
            if (this.LocalServicesInitialized)
	            return;
            // A registered server means another main instance owns the local services, so this
            // process ends startup instead of initialising a second one.
            if (LocalFactory.IsServerRegistered())
                throw new ShutdownException();
            LocalFactory.Initialize(GARTARELApplicationProperties.PluginLFProfile, LocalFactoryMode.MainApplication);
            this.LocalServicesInitialized = true;
        }

		private void InitializeServices()
		{
		    // The conference server type follows the profile: MicrosoftLync under the LyncServer
		    // profile, the C3 conference type otherwise.
		    ConferenceServerType serverType = GARTARELApplicationProperties.IsLyncServerProfile
			                                      ? ConferenceServerType.MicrosoftLync
			                                      : ConferenceServerType.SydenixC3Conference;

            EngineMode engineMode = RemoteUnit.Instance.GetServiceFactoryInitializationType();
            
			try
			{
                ServiceFactory.initialize(GARTARELApplicationProperties.MediaEngineProfile, serverType, engineMode);
			}
			catch (ControllerException e)
			{
                logger.error("ServiceFactory initialization error = {0}", e.ErrorCode);
                // InitializationError is swallowed so startup continues and the retry below runs.
                // Every other controller error ends startup after recording state.
                if (e.ErrorCode != ControllerErrorCode.InitializationError)
                {
                    // ApplicationIsAlreadyRunning ends startup without recording an error code.
                    if (e.ErrorCode == ControllerErrorCode.ApplicationIsAlreadyRunning)
                    {
                        throw new ShutdownException();
                    }
                    // The three license-related codes are stored as ErrorCode under the LyncServer
                    // profile and as LicenseMode.Error otherwise. ShowCallWarning turns either
                    // into a message.
                    if (e.ErrorCode == ControllerErrorCode.LicensingInvalidLicense ||
                        e.ErrorCode == ControllerErrorCode.LicensingInvalidKey ||
                        e.ErrorCode == ControllerErrorCode.InvalidMediaEngineLicense)
                    {
                        if (GARTARELApplicationProperties.IsLyncServerProfile)
                        {
                            Storage.ActualState.ErrorCode = e.ErrorCode;
                        }
                        else
                        {
                            Storage.ActualState.LicenseMode = LicenseMode.Error;
                        }
                    }
                    else
                    {
                        Storage.ActualState.ErrorCode = e.ErrorCode;
                    }
                    // Any pending command-line call request is still processed, with services
                    // unavailable, before the process ends.
                    this.ProcessCommandLineArguments();
                    throw new ShutdownException();
                }
			}

            // LicenseCheck may start the shutdown itself. Throwing StartupInterruptException then
            // stops OnStarted without triggering a second shutdown.
            LicenseCheck();
            if (IsShutdownInProgress)
            {
                throw new StartupInterruptException();
            }

            // Reached when the first initialize failed with InitializationError. The factory is
            // shut down and initialized once more. IsShuttingDown is cleared explicitly so the new
            // factory is not reported as shutting down. A second failure propagates to OnStarted.
            if (!ServiceFactory.IsInitialized)
            {
                ServiceFactory.shutdown();
                ServiceFactory.IsShuttingDown = false; 
                ServiceFactory.initialize(GARTARELApplicationProperties.MediaEngineProfile, serverType, engineMode);
            }
        }

        private void InitializePolicies()
        {
        }

        /// <summary>
        /// Reads the Maximum*Bandwidth values from HKCU\Software\&lt;meProfile&gt;\SharedSettings,
        /// but only when neither Preferred*Bandwidth value exists there. In every other case,
        /// including a missing key, both outputs stay null. For example,
        /// MaximumReceiveBandwidth="768" with no Preferred* values gives maxRecValue=768 and
        /// maxTrValue=null.
        /// </summary>
        private static void GetPreferredBandwidthValuesFrom13x(String meProfile, out int? maxRecValue, out int? maxTrValue)
        {
            maxRecValue = null;
            maxTrValue = null;
            bool needDelRec = false;
            bool needDelTr = false;

            bool validateRec = false;
            bool validateTr = false;

            var rk = "Software\\" + meProfile;
      
            RegistryKey sydenixContainerKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rk, true);
            if (sydenixContainerKey == null) return; // если RegistryKey == null, то нет смысла ковыряться далее.

            String prefsKeyString = rk + "\\SharedSettings";
            RegistryKey preferredRegistryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(prefsKeyString, true);
            // needDel* start true once SharedSettings exists and are reset by the first Preferred*
            // value found. That also stops the scan, so validate* flags set earlier no longer
            // matter.
            if (preferredRegistryKey != null)
            {
                needDelRec = true;
                needDelTr = true;
                String[] valueNames = preferredRegistryKey.GetValueNames();
                foreach (String valueName in valueNames)
                {
                    if (valueName == "PreferredReceiveBandwidth" ||
                        valueName == "PreferredTransmitBandwidth")
                    {
                        needDelRec = false;
                        needDelTr = false;
                        break;
                    }

                    else if (valueName == "MaximumReceiveBandwidth")
                    {
                        validateRec = true;
                    }

                    else if (valueName == "MaximumTransmitBandwidth")
                    {
                        validateTr = true;
                    }
                }

                if (needDelRec)
                {
                    if (validateRec)
                    {
                        var strVal = (String) preferredRegistryKey.GetValue("MaximumReceiveBandwidth");
                        // Если значение В реестре невалидно, то не больно то и нужно.
                        int val;
                        // A value that does not parse as an integer leaves the output null, and
                        // the caller then uses its default.
                        if (Int32.TryParse(strVal, out val))
                        {
                            maxRecValue = val;
                        }
                    }
                }

                if (needDelTr)
                {
                    if (validateTr)
                    {
                        var strVal = (String) preferredRegistryKey.GetValue("MaximumTransmitBandwidth");

                        // Если значение В реестре невалидно, то не больно то и нужно.
                        int val;
                        if (Int32.TryParse(strVal,out val) )
                        {
                            maxTrValue = val;
                        }
                        
                    }
                }
            }
        }
        
        private void InitializePrioritizedLists()
        {
            logger.debug("InitializePrioritizedLists");

            NetworkSettings networkSettings = ServiceFactory.getNetworkSettingsService();
            NetworkingReasonCode reasonCode = networkSettings.NetworkReasonCode;
            bool isRemote = ServiceFactory.isSupportedRemoteMode();
            logger.debug("isRemote={0}, reasonCode={1}", isRemote, reasonCode);
            // The lists are updated at once when remote mode is unsupported or the network already
            // reports Success. Otherwise the update waits for a Success notification.
            if (!isRemote || reasonCode == NetworkingReasonCode.Success)
            {
                PrioritizedListsUpdate();
                return;
            }

            FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();
            feelingReporterService.OnNetworkReasonCodeChanged.EventHandler += PrioritizedListsUpdate_OnNetworkReasonCodeChanged;
        }

        private void PrioritizedListsUpdate_OnNetworkReasonCodeChanged(NetworkingState state, NetworkingReasonCode reasonCode)
        {
            logger.debug("PrioritizedListsUpdate_OnNetworkReasonCodeChanged reasonCode={0}", reasonCode);

            if (ServiceFactory.IsShuttingDown)
                return;

            // The handler unsubscribes before updating, so later Success events do nothing. The
            // isPrioritizedListsUpdated check also covers an event that arrives after a direct
            // update.
            if (reasonCode == NetworkingReasonCode.Success && !isPrioritizedListsUpdated)
            {
                FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();
                feelingReporterService.OnNetworkReasonCodeChanged.EventHandler -= PrioritizedListsUpdate_OnNetworkReasonCodeChanged;
                PrioritizedListsUpdate();
            }
        }

        /// <summary>
        /// Once-only by isPrioritizedListsUpdated. Its only effect, under the LyncServer profile,
        /// is to crop video to 16:9 and turn on prioritized-list support.
        /// </summary>
        private void PrioritizedListsUpdate()
        {
            logger.debug("PrioritizedListsUpdate");
            if (isPrioritizedListsUpdated)
                return;
            isPrioritizedListsUpdated = true;

            if (GARTARELApplicationProperties.IsLyncServerProfile)
            {
                ServiceFactory.getMediaService().IsCropTo16x9 = true;
                ServiceFactory.getMediaService().SetPrioritizedListsSupporting(true);
            }
        }

        #region Event handlers

        public static Assembly DeserializAsemblyeResolveHandler(Object sender, ResolveEventArgs args)
        {
            return GetAssemblyByName(args.Name);
        }

        /// <summary>
        /// Exact FullName matches among loaded assemblies win first. Satellite requests, for
        /// example "Foo.resources, Version=…", return null so the runtime falls back to neutral
        /// resources. Names starting with GARTARELBrand load GARTARELBrand.dll from the
        /// executable's folder, and anything else resolves to the executing assembly.
        /// GetSIPUserAgent passes "GARTARELBrand.dll", which matches no FullName and takes the file
        /// branch.
        /// </summary>
        internal static Assembly GetAssemblyByName(string assemblyName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assemblyName == assembly.FullName)
                {
                    return assembly;
                }
            }
            if (assemblyName.Split(',')[0].EndsWith(".resources"))
            {
                return null;
            }
            if (assemblyName.StartsWith("GARTARELBrand"))
            {
                var executingAssemblyFilePath = Assembly.GetExecutingAssembly().Location;
                string dirPath = Path.GetDirectoryName(executingAssemblyFilePath);
                string localAssemblyFilePath = dirPath + "\\GARTARELBrand.dll"; 
                return Assembly.LoadFile(localAssemblyFilePath);
            }
            return Assembly.GetExecutingAssembly();
        }

        #endregion //Event handlers

        private void OnStarted(object sender, StartupEventArgs e)
		{
            try
            {
                // Created through LocalFactory.CreateInstanceOf, which lets a profile supply a
                // subclass with its own hooks. The context reads Environment.GetCommandLineArgs,
                // which includes the executable path, while this class uses e.Args.
                var serverContext = LocalFactory.CreateInstanceOf<GARTARELApplication.ApplicationContext>();

                applicationStartArgs = e.Args;
                InitializeStartParameters();


                // Storage must be ready before CultureInitialize, which reads and may write
                // ActualState.LanguageID.
                Storage.Initialize(GARTARELApplicationProperties.PreferencesProfile); 
                serverContext.CultureInitialize();

                // These install, register and host checks may throw ShutdownException before any
                // service is started.
                InstallDebugApplication();
                RegisterSametimeICOMServer();
                CheckInstalledApplication();

                // Sets ApplicationTitle and ApplicationIcon, which later message boxes and windows
                // use.
                InstallSkin();
                // May forward the request to a running instance and throw ShutdownException.
                // Otherwise startup continues.
                serverContext.CheckSecondApplication();
                // Throws ControllerException ApplicationIsAlreadyRunning, caught below, when the
                // same user's host process runs in another Windows session.
                CheckProcessSession();

                InitializeLocalServices();

                // Resets the shared state: restarts are denied until ServiceFactory is up, and the
                // error and license fields start clean for the later steps to overwrite.
                Storage.ActualState.RestartMode = RestartMode.Deny;
                Storage.ActualState.ErrorCode = ControllerErrorCode.Success;
                Storage.ActualState.LicenseMode = LicenseMode.Activated;

                int? prefRxBandwidthValueFrom13;
                int? prefTxBandwidthValueFrom13;
                // The legacy bandwidth values are read before the media engine exists and are
                // consumed by InitializeMediaEngine below.
                GetPreferredBandwidthValuesFrom13x(GARTARELApplicationProperties.MediaEngineProfile,
                    out prefRxBandwidthValueFrom13, out prefTxBandwidthValueFrom13);

                WindowsSystem.SetHigherPriority();

                
                // RemoteUnit is initialised first because InitializeServices asks it for the
                // engine mode.
                RemoteUnit.Instance.Initialize();
                InitializeServices(); 

                // RestartMainGARTARELProcess refuses to relaunch while RestartMode is Deny, so
                // restarts are enabled only after ServiceFactory has come up.
                if (ServiceFactory.IsInitialized)
                {
                    Storage.ActualState.RestartMode = RestartMode.Allow;
                }

                RemoteUnit.Instance.InitializeRemoteModeSupport();
                // Subscribes the engine session events and applies the call, bandwidth and network
                // defaults.
                serverContext.InitializeMediaEngine(prefRxBandwidthValueFrom13, prefTxBandwidthValueFrom13);
                InitializePolicies();

                // Start SIP registration manager.
                SIPRegistrationManager.Instance.Initialize();

                // start windows session informer
                WindowsSessionInformer.Instance.Initialize();

                // Subscribes to sign-in changes and then calls the handler once, so the current
                // sign-in state is applied without waiting for a change.
                LocalFactory.MessengerEngine.OnUserSigninChanged.EventHandler += MessengerEngine_OnUserSigninChanged;
                logger.debug("pre MessengerEngine_OnUserSigninChanged");
                MessengerEngine_OnUserSigninChanged(LocalFactory.MessengerEngine);

                // Windows are created after the sign-in handling, which is why
                // UpdateRegistrationInfo null-checks them.
                CreateWindows();
                LocalFactory.Activate();
                logger.debug("finishing OnStarted(): after LocalFactory.Active() - OK");
                
                // screen saver feature for MediaDesktop(Console-side) 
	    		ScreenSaverActive = WindowsSystem.IsScreenSaverActive();
                logger.debug("out of OnStarted(): initial screen saver state = " + ((ScreenSaverActive) ? "active" : "disabled"));

                // Call requests from the command line run last, once services and windows exist.
                // InitializeLocalServices inside it is a no-op by now.
                ProcessCommandLineArguments();
                serverContext.FinishStartup();
            }
            catch (ShutdownException)
            {
                // ShutdownException derives from StartupInterruptException, so it must be caught
                // first. The base catch means shutdown has already been started elsewhere and
                // nothing more is done.
                CheckAndShowFatalErrors();
                StartShutdownProcess();
            }
            catch (StartupInterruptException)
            {
            }
            catch (ControllerException ce) when (ce.ErrorCode == ControllerErrorCode.ApplicationIsAlreadyRunning)
            {
                // Another instance already runs, so the process shuts down without showing errors.
                StartShutdownProcess();
            }
            catch (ControllerException ce)
            {
                // Other controller errors are recorded in ActualState.ErrorCode, but shutdown is
                // not started here.
                Storage.ActualState.ErrorCode = ce.ErrorCode;
                CheckAndShowFatalErrors();
            }
        }

        private void CheckAndShowFatalErrors()
        {
            // Suppressed entirely when -nowarning was given.
            if (NoWarning)
                return;
        }

        private string GetProcessOwner(int processId)
        {
            const string Query = "Select * From Win32_Process Where ProcessID = ";
            // A WMI query on Win32_Process by process id.
            var processIdQuery = Query + processId;
            
            //Get the WMI search object and add your query to it
            var searcher = new System.Management.ManagementObjectSearcher(processIdQuery);
            //Make the search, iterate and return the username of the owner
            var processList = searcher.Get();
            foreach (System.Management.ManagementObject item in processList)
            {
                // GetOwner(param1, param2) -- Return domain\user or user
                string[] argList = new string[] {string.Empty, string.Empty};
                var returnVal = Convert.ToInt32(item.InvokeMethod("GetOwner", argList));
                if (returnVal == 0)
                    return argList[1] + "\\" + argList[0];
            }
            // When no owner is found, a fresh GUID string is returned so it cannot equal any other
            // process's owner.
            return Guid.NewGuid().ToString();
        }

        private void CheckProcessSession()
        {
            // Only the two communicator plugin profiles check this. A same-user process named
            // "communicator" in a different Windows session stops startup with
            // ApplicationIsAlreadyRunning.
            switch (GARTARELApplicationProperties.PluginLFProfile)
            {
                case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                case LocalFactoryProfiles.MicrosoftLyncPlugin:
                    Process currentProcess = Process.GetCurrentProcess();
                    int currentSessionId = currentProcess.SessionId;
                    string currentUser = GetProcessOwner(currentProcess.Id);
                    Process[] processes = Process.GetProcessesByName("communicator");
                    for (int i = 0; i < processes.Length; i++)
                    {
                        int processSessionId = processes[i].SessionId;
                        string processUser = GetProcessOwner(processes[i].Id);
                        logger.debug("currentUser = {0}, this user = {1}", currentUser, processUser);
                        if (processUser == currentUser && processSessionId != currentSessionId)
                        {
                            throw new ControllerException(ControllerErrorCode.ApplicationIsAlreadyRunning);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Non-dispatcher exceptions are logged and then end the process immediately, without
        /// running StartShutdownProcess.
        /// </summary>
        public static void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            LogUnhandledException(e.ExceptionObject as Exception);
            Process.GetCurrentProcess().Kill();
        }

        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            LogUnhandledException(e.Exception);
            // Handled keeps the dispatcher alive so the orderly shutdown below can run.
            e.Handled = true;

            // A second unhandled exception, for example one during the shutdown started by the
            // first, ends the process at once.
            if (this.isKillself)
            {
                Process.GetCurrentProcess().Kill();
                return;
            }
            this.isKillself = true;

            // закрываем окна, т.к. останов может прерваться внутри: при сохранении настроек если сбой БД или при логофе отсылке статуса
            // при Lync профиле ошибка не выводится, т.к. завершается дочерний процесс и пользователя это не касается. 
            if (!GARTARELApplicationProperties.IsLyncServerProfile && !NoWarning)
            {
                // When the remote connection is in any state other than Disconnected, the
                // exception's own message is shown. Otherwise the generic must-exit text is used.
                var isSessionClosed = Storage.RemoteConnection.Code != RemoteConnectionCode.Disconnected;

                var caption = isSessionClosed ? e.Exception.Message : GARTAREL.Properties.Resources.Error_AppMustExit;

                string message = String.Format(BrandStrings.CriticalErrorFormat, caption);

                SystemMessageBox.Show(message, GARTARELApplicationProperties.ApplicationTitle);
            }

            StartShutdownProcess();
        }

        private static void LogUnhandledException(Exception e)
        {
            // The log lines are bracketed by "{" and "}" so one crash report can be read as a
            // block: the exception with one level of inner exception, then handle, GDI, thread and
            // memory figures.
            logger.debug("Caught unhandled exception\n{");

            if (e != null)
            {
                logger.error(e);
                if (e.InnerException != null)
                {
                    logger.debug("Inner Exception");
                    logger.error(e.InnerException);
                }
            }

            // Process parameters
            Process currentProcess = Process.GetCurrentProcess();
            logger.debug("Handles count: " + currentProcess.HandleCount);
            logger.debug("GDI objects count: " + WinAPI.GetGuiResources(currentProcess.Handle, 0));
            logger.debug("Threads count: " + currentProcess.Threads.Count);
            logger.debug("Virtual memory size: " + currentProcess.VirtualMemorySize64);

            // Windows Memory info
            WinAPI.MEMORYSTATUSEX memStatus = new WinAPI.MEMORYSTATUSEX();
            // The free-memory lines are written only when GlobalMemoryStatusEx succeeds.
            if (WinAPI.GlobalMemoryStatusEx(memStatus))
            {
                logger.debug("Free memory size: " + memStatus.ullAvailPhys);
                logger.debug("Free virtual memory size: " + memStatus.ullAvailVirtual);
            }
            logger.debug("}");
        }

        public static void StartMainGARTARELProcess()
        {
            // Skipped while a server is registered, that is, while the main instance is already
            // running. Start failures are only written to the console.
            if (LocalFactory.IsServerRegistered())
                return;
            try
            {
                string filePath = Assembly.GetExecutingAssembly().Location;
                Process main = Process.Start(new ProcessStartInfo(filePath, "")
                {
                    WorkingDirectory = Path.GetDirectoryName(filePath)
                });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
        
        public static void RestartMainGARTARELProcess()
        {
            if (LocalFactory.IsServerRegistered())
                return;

            // Storage may not be set up when this is called from outside the normal startup, and
            // RestartMode lives there.
            if (!Storage.IsInitialized)
            {
                Storage.Initialize(GARTARELApplicationProperties.PreferencesProfile);
            }
            // Deny is set at the start of OnStarted and lifted only once ServiceFactory is
            // initialized.
            if (Storage.ActualState.RestartMode == RestartMode.Deny)
            {
                return;
            }
            try
            {
                string filePath = Assembly.GetExecutingAssembly().Location;
                // The working directory is the executable's folder. The first relaunch passes no
                // arguments, and isSuppressWarnings is set only after a successful start, so later
                // relaunches pass -nowarning.
                Process main = Process.Start(new ProcessStartInfo(filePath, (isSuppressWarnings ? "-nowarning" : ""))
                {
                    WorkingDirectory = Path.GetDirectoryName(filePath)
                });
                isSuppressWarnings = true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        // RegisterCOM
        private bool UnRegisterSTCOMTypelib()
        {
            Assembly currentAssembly;
            string currentAssemblyPath;
            string tlbPath;
            IntPtr ITypLib = IntPtr.Zero;
            IntPtr pLibAttr = IntPtr.Zero;
            TYPELIBATTR oLibAttr = new TYPELIBATTR();

            currentAssembly = Assembly.GetExecutingAssembly();
            currentAssemblyPath = Path.GetDirectoryName(currentAssembly.Location);
            tlbPath = currentAssemblyPath + "\\C3UnifiedSametimeServer.tlb";

            if (LoadTypeLib(tlbPath, ref ITypLib) != 0)
                return false;

            UCOMITypeLib oTypeLib = (UCOMITypeLib) Marshal.GetTypedObjectForIUnknown(ITypLib, typeof(UCOMITypeLib));
            oTypeLib.GetLibAttr(out pLibAttr);
            // The attribute struct is copied out before ReleaseTLibAttr, because the pointer is no
            // longer valid after that call.
            oLibAttr = (TYPELIBATTR)Marshal.PtrToStructure(pLibAttr, typeof(TYPELIBATTR));
            oTypeLib.ReleaseTLibAttr(pLibAttr);

            Marshal.ReleaseComObject(oTypeLib);
            Marshal.Release(ITypLib);

            if (UnRegisterTypeLib(ref oLibAttr.guid, oLibAttr.wMajorVerNum, oLibAttr.wMinorVerNum, oLibAttr.lcid, SYSKIND.SYS_WIN32) == 0)
            {
                File.Delete(tlbPath);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unregisters any earlier type library (its result is not checked), registers the assembly
        /// with its code base, exports and saves a fresh .tlb, and then registers that file. A load
        /// failure of the new file throws.
        /// </summary>
        private void RegisterSTCOMTypelib()
        {
            UnRegisterSTCOMTypelib();

            Assembly currentAssembly;
            string currentAssemblyPath;
            string tlbPath;

            currentAssembly = Assembly.GetExecutingAssembly();
            currentAssemblyPath = Path.GetDirectoryName(currentAssembly.Location);
            tlbPath = currentAssemblyPath + "\\C3UnifiedSametimeServer.tlb";

            RegistrationServices r = new RegistrationServices();
            r.RegisterAssembly(currentAssembly, AssemblyRegistrationFlags.SetCodeBase);
            TypeLibConverter converter = new TypeLibConverter();
            ConversionEventHandler eventHandler = new ConversionEventHandler();
            UCOMICreateITypeLib createTypeLib =
                (UCOMICreateITypeLib)converter.ConvertAssemblyToTypeLib(currentAssembly, tlbPath, TypeLibExporterFlags.None, eventHandler);
            createTypeLib.SaveAllChanges();

            IntPtr ITypLib = IntPtr.Zero;
            if (LoadTypeLib(tlbPath, ref ITypLib) != 0)
                throw new Exception();

            RegisterTypeLib(ITypLib, tlbPath, "");
            Marshal.Release(ITypLib);
        }

        /// <summary>
        /// Writes two fixed-GUID entries under HKLM …\Communicator\SessionManager\Apps, which needs
        /// machine-wide write access. The first starts this executable with -contactId %contact-id%
        /// from the main and conversation right-click menus. The second starts it with
        /// -conversationMenuClick from the conversation actions and context menus.
        /// </summary>
        private void Installation_AddMenuItems()
        {
            string appGuid = "{A7D330AC-6F12-3331-A8ED-04A9B8DCD012}";
            string registryPath = "Software\\Microsoft\\Communicator";
            RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(registryPath);
            registryKey = registryKey.CreateSubKey("SessionManager");
            registryKey = registryKey.CreateSubKey("Apps");
            registryKey = registryKey.CreateSubKey(appGuid);
            registryKey.SetValue("Name", "Place Sydenix C3 Unified Video Call");
            registryKey.SetValue("HelpMessage", "The Sydenix/MOC Integration is not installed. Contact the Help Desk for more information.");
            registryKey.SetValue("ApplicationType", 0, RegistryValueKind.DWord);
            registryKey.SetValue("ApplicationInstallPath", System.Windows.Forms.Application.ExecutablePath);
            registryKey.SetValue("Path", System.Windows.Forms.Application.ExecutablePath + " -contactId %contact-id% ");
            registryKey.SetValue("SessionType", 0, RegistryValueKind.DWord);
            registryKey.SetValue("ExtensibleMenu", "MainWindowRightClick;ConversationWindowRightClick");
            registryKey.SetValue("LargeIcon", System.Windows.Forms.Application.StartupPath + "\\Resources\\TabIntegration\\Sydenix_28.png");
            registryKey.SetValue("SmallIcon", System.Windows.Forms.Application.StartupPath + "\\Resources\\TabIntegration\\Webcam_16.png");


            string appGuidVC = "{A7D330AC-6F12-3331-A8ED-04A9B8DCD013}";
            registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(registryPath);
            registryKey = registryKey.CreateSubKey("SessionManager");
            registryKey = registryKey.CreateSubKey("Apps");
            registryKey = registryKey.CreateSubKey(appGuidVC);
            registryKey.SetValue("Name", "Place Sydenix C3 Unified Video Call");
            registryKey.SetValue("HelpMessage", "The Sydenix/MOC Integration is not installed. Contact the Help Desk for more information.");
            registryKey.SetValue("ApplicationType", 0, RegistryValueKind.DWord);
            registryKey.SetValue("ApplicationInstallPath", System.Windows.Forms.Application.ExecutablePath);
            registryKey.SetValue("Path", System.Windows.Forms.Application.ExecutablePath + " -conversationMenuClick ");
            registryKey.SetValue("SessionType", 0, RegistryValueKind.DWord);
            registryKey.SetValue("ExtensibleMenu", "ConversationWindowActions;ConversationWindowContextual");
            registryKey.SetValue("LargeIcon", System.Windows.Forms.Application.StartupPath + "\\Resources\\TabIntegration\\Sydenix_28.png");
            registryKey.SetValue("SmallIcon", System.Windows.Forms.Application.StartupPath + "\\Resources\\TabIntegration\\Webcam_16.png");
        }

        private void Installation_AddTabPage()
        {
            string appPath = System.Windows.Forms.Application.ExecutablePath;
            string appDir = Path.GetDirectoryName(appPath);
            string descrPath = appDir + "\\Resources\\TabIntegration\\descriptor.xml";

            string policyPath = "Software\\Policies\\Microsoft\\Communicator";
            RegistryKey policyKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(policyPath);
            policyKey.SetValue("TabURL", "file://" + descrPath);
        }

        /// <summary>
        /// Replaces %AppPath% with the install folder and writes the content back from the start of
        /// the same stream. After one run the placeholder is gone, so a second run writes the same
        /// content again.
        /// </summary>
        private void Installation_PatchTabPageFiles()
        {
            string appPath = System.Windows.Forms.Application.ExecutablePath;
            string appDir = Path.GetDirectoryName(appPath);
            string descrPath = appDir + "\\Resources\\TabIntegration\\descriptor.xml";

            FileStream fStream = File.Open(descrPath, FileMode.Open, FileAccess.ReadWrite);
            StreamReader SrInput = new StreamReader(fStream);
            string sContent = SrInput.ReadToEnd();
            sContent = sContent.Replace("%AppPath%", appDir);
            fStream.Position = 0;
            StreamWriter SwOutput = new StreamWriter(fStream);
            SwOutput.Write(sContent);
            SwOutput.Flush();
            fStream.Close();
        }

        /// <summary>
        /// Runs regasm from the current runtime folder on the executable and, if present,
        /// GARTARELBrand.dll, silently with /codebase. It waits for each run to finish before
        /// starting the next.
        /// </summary>
        private void Installation_RegisterCOM()
        {
            string appPath = System.Windows.Forms.Application.ExecutablePath;
            string regasmPath = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "regasm.exe");
            foreach (string assemblyPath in new[] { appPath, Path.Combine(Path.GetDirectoryName(appPath), "GARTARELBrand.dll") })
            {
                if (!File.Exists(assemblyPath))
                    continue;
                string arguments = "\"" + assemblyPath + "\" /codebase /s";
                Process p = Process.Start(regasmPath, arguments);
                p.WaitForExit();
            }
        }

        public static string Installation_Path_Check()
        {
            // The key is this assembly's type library GUID in braces ("B" format).
            string guid = Marshal.GetTypeLibGuidForAssembly(Assembly.GetExecutingAssembly()).ToString("B");
            string registryPath = "Software\\Microsoft\\Communicator";
            try
            {
                RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath);
                registryKey = registryKey.OpenSubKey("SessionManager");
                registryKey = registryKey.OpenSubKey("Apps");
                registryKey = registryKey.OpenSubKey(guid);
                var installPath = registryKey.GetValue("ApplicationInstallPath").toString();
                // A missing key anywhere along the path throws and is caught, and an empty value
                // is also reported as null, which means not installed.
                return installPath.IsNullOrEmpty() ? null : installPath;
            }
            catch (Exception)
            {
                return null;
            }
        }
        private void CreateWindows()
        {
            ManagementWindow = new ManagementWindow();
            DirectoryWindow = new GARTAREL.View.AddressBook.AddressBook();
            NotificationWindow = new NotificationWindow();
            // The notification window is created hidden, and users may move it except under the
            // LyncServer profile.
            NotificationWindow.IsMovable = !GARTARELApplicationProperties.IsLyncServerProfile;
            NotificationWindow.ShowInvisible();
            DualVideoWindow = new DualVideoWindow();
            CallHistoryWindow = new CallHistoryWindow();
            ToastWindow = new GARTAREL.View.Warning.ToastWindow();
        }

        private void DestroyWindows()
        {
            logger.threadDebug("closing the ManagementWindow...");
            ManagementWindow.SafelyCloseWindow();
            logger.threadDebug("closing the DirectoryWindow...");
            DirectoryWindow.SafelyCloseWindow();
            logger.threadDebug("closing the NotificationWindow...");
            NotificationWindow.SafelyCloseWindow();
            logger.threadDebug("closing the DualVideoWindow...");
            DualVideoWindow.SafelyCloseWindow();
            logger.threadDebug("closing the ToastWindow...");
            ToastWindow.SafelyCloseWindow();
            logger.threadDebug("closing the CallHistoryWindow...");
            CallHistoryWindow.SafelyCloseWindow();
        }

        public void StartShutdownProcess()
        {
            // Guard so that the many callers (startup failures, licensing, dispatcher errors) run
            // the teardown only once.
            if (IsShutdownInProgress) return;

            IsShutdownInProgress = true;

            // Перед окончательным закрытием клиения проверяем необходимость сохранения пароля за регистратора.
            SIPRegistrationManager.Instance.ForceCheckForRegistrarPassword();

            if (Storage.IsInitialized)
            {
                // Recorded only when Storage exists, since Preferences are kept there.
                Preferences.IsFirstStart = false;
            }

            RemoteUnit.Instance.Shutdown();
            DestroyWindows();

            // A new context instance, created the same way as in OnStarted, so a profile's
            // subclass gets its BeginShutdown hook.
            var serverContext = LocalFactory.CreateInstanceOf<GARTARELApplication.ApplicationContext>();
            serverContext.BeginShutdown();

            // Stop SIP registration manager.
            logger.debug("SIPRegistrationManager shutdown starting");
            SIPRegistrationManager.Instance.Shutdown();
            logger.debug("SIPRegistrationManager shutdown finished");
            
            logger.debug("LyncClientManager shutdown starting");
            logger.debug("LyncClientManager shutdown finished");

            logger.debug("ServiceFactory shutdown starting");
            ServiceFactory.shutdown();
            // The application event is signalled right after the ServiceFactory shutdown and
            // before LocalFactory goes down.
            SystemService.SignalApplicationEvent();
            logger.debug("ServiceFactory shutdown finished");

            logger.debug("LocalFactory shutdown starting");
            LocalFactory.Shutdown();
            logger.debug("LocalFactory shutdown finished");

            // stop windows session informer
            logger.debug("WindowsSessionInformer shutdown starting"); ;
            WindowsSessionInformer.Instance.Shutdown();
            logger.debug("WindowsSessionInformer shutdown finished");

            // Ends the WPF dispatcher last, after every service has been stopped.
            Application.Current.Shutdown();
        }

        internal void LicenseCheck()
        {
            var licensingService = ServiceFactory.getLicensingService();
            var licenseErrorHandler = licensingService;
            // A critical licensing error sets LicenseMode.Error, still handles command-line
            // requests, and starts shutdown. InitializeServices then sees IsShutdownInProgress and
            // stops startup.
            if (licenseErrorHandler.IsCriticalError())
            {
                logger.error("LicenseCheck: Critical LicenseService Error");
                Storage.ActualState.LicenseMode = LicenseMode.Error;
                this.ProcessCommandLineArguments();
                CheckAndShowFatalErrors();
                this.StartShutdownProcess();
                return;
            }

            // On a XenApp host the check is skipped and the license is treated as activated.
            if (ServiceFactory.getRemoteService().IsXenApp)
            {
                logger.info("LicenseCheck: Xen App, skip license check");
                Storage.ActualState.LicenseMode = LicenseMode.Activated;
                return;
            }

            if (licensingService.IsUnlimited())
            {
                logger.info("LicenseCheck: Unlimited License");
                Storage.ActualState.LicenseMode = LicenseMode.Activated;
                return;
            }

            // When license.txt parses, its activation codes and proxy are handed to the licensing
            // service. Any failure is only logged, and the classification below decides the
            // outcome.
            var licenseFilePath = StorageStringExtension.toPath("\\license.txt");
            var licenseParser = new LicenseParser(licenseFilePath);
            if (licenseParser.Parse())
            {
                try
                {
                    var activated = licenseErrorHandler.SetActivationCodes(licenseParser.ActivationCodes, licenseParser.ProxyHost, licenseParser.ProxyPort);
                    logger.debug("LicenseCheck: License activated {0}", activated);
                }
                catch (Exception e)
                {
                    logger.error("LicenseCheck: License activation failed: invalid activation code, {0}", e);
                }
            }

            // Re-checked after activation: unlimited gives Activated, trial gives Trial, and
            // anything else gives NoLicense, which handles command-line requests and then starts
            // shutdown.
            if (licensingService.IsUnlimited())
            {
                logger.info("LicenseCheck: Unlimited license");
                Storage.ActualState.LicenseMode = LicenseMode.Activated;
            }
            else if (licensingService.IsTrialPeriod())
            {
                logger.info("LicenseCheck: License in the trial mode");
                Storage.ActualState.LicenseMode = LicenseMode.Trial;
            }
            else
            {
                logger.error("LicenseCheck: No license found");
                Storage.ActualState.LicenseMode = LicenseMode.NoLicense;
                this.ProcessCommandLineArguments();
                CheckAndShowFatalErrors();
                this.StartShutdownProcess();
            }
        }

        private void MessengerEngine_OnUserSigninChanged(IMessengerEngine messenger)
        {
            logger.debug("MessengerEngine_OnUserSigninChanged: messenger.IsUserSignin ? {0}", messenger.IsUserSignin);
            // Ignored until ServiceFactory is up and once it is shutting down, because the handler
            // is also called directly during startup.
            if (!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
                return;

            UpdateRegistrationInfo(messenger);
        }

		public void CloseAllwindows()
		{
		    // Closes each session window but leaves it in sessionWindows.
		    foreach (SessionWindow sessionWindow in sessionWindows)
		    {
                sessionWindow.Close();
		    }
		}

        public void UpdateRegistrationInfo(IMessengerEngine messenger)
        {
            logger.debug("UpdateRegistrationInfo: messenger.IsUserSignin ? {0}", messenger.IsUserSignin);
            if (!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
                return;
            if (messenger.IsUserSignin)
            {
                // In remote mode with a remote connection in any state other than Disconnected,
                // local registration is left untouched.
                if (ServiceFactory.isSupportedRemoteMode() && Storage.RemoteConnection.Code != RemoteConnectionCode.Disconnected)
                {
                    return;
                }
                try
                {
                    var engine = ServiceFactory.getEngineService();
                    IExtContact communicatorContact = messenger.SigninUser;
                    // On sign-in, the engine takes the signed-in user, the saved auto-answer mode
                    // and the firewall preference, which SettingsService seeds from the service if
                    // it was unset. Then SIP registration is refreshed. Errors are logged and not
                    // rethrown.
                    engine.CurrentUser = communicatorContact;
                    engine.AutoAnswerMode = (Engine.AnswerMode) Preferences.AnswerMode;

                    ServiceFactory.getFirewallService().IsEnabled = SettingsService.FirewallEnabled;
                    
                    SIPRegistrationManager.Instance.UpdateRegistrationInfo(messenger);
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            }
            else
            {
                // On sign-out, sessions are cleared, registration and firewall traversal are
                // disabled, auto-answer is set to DoNothing, every session window is closed and
                // forgotten, and the other main windows are hidden.
                logger.debug("MessengerEngine_OnUserSigninChanged: unregistering");
                Engine engine = ServiceFactory.getEngineService();
                SIPSettings sipSettings = ServiceFactory.getSIPSettingsService();
                Firewall firewall = ServiceFactory.getFirewallService();
                
                engine.ClearAllSession();
                sipSettings.IsRegistationEnabled = false;
                
                firewall.IsEnabled = false;
                engine.AutoAnswerMode = Engine.AnswerMode.DoNothing;
                foreach (SessionWindow sessionWindow in sessionWindows)
                {
                    sessionWindow.Close();
                }
                sessionWindows.Clear();
                if (CallHistoryWindow != null) CallHistoryWindow.HideAsync();
                if (ManagementWindow != null) ManagementWindow.HideAsync();
                if (DirectoryWindow != null) DirectoryWindow.HideAsync();
            }
        }

	    private void Instance_OnSessionRemoved(Engine sender, Shared.Model.Session session)
	    {
	        // Restores the screen saver only if it was active when the inbound session disabled
	        // it.
	        if (ScreenSaverActive)
	        {
	            ScreenSaverManager.RestoreSS();
	        }
	        // The window is unregistered before the busy state is recomputed. Unsubscribing from
	        // the presentation event is best-effort, and any exception from it is ignored.
	        removeSessionWindow(session);
	        updateCommunicatorStatus();
	        try
	        {
	            session.OnIncomingPresentationChanged.EventHandler -= activeSession_OnSharingModeChanged;
	        }
	        catch
	        {
	        }
	    }

        private void Instance_OnSessionCreated(Engine sender, Shared.Model.Session session) //сессия помещаестя в список сессий в engine до вызова колбека.
        {
            IMessengerEngine engineMessenger = LocalFactory.MessengerEngine;
            try
            {
                // Subscribes first so that presentation changes during setup reach the dual video
                // window.
                session.OnIncomingPresentationChanged.EventHandler += activeSession_OnSharingModeChanged;

                if (engineMessenger.IsUserSignin)
                {
                    // Each session gets its own window only while a user is signed in. Otherwise
                    // the session is closed straight away.
                    SessionWindow sessionWindow = addSessionWindow(session); //creating a Window on Session. For each session created a Window created.
                    sessionWindow.Show();
                    sessionWindow.Activate();
                    updateCommunicatorStatus();
                }
                else
                {
                    logger.debug("Instance_OnSessionCreated, mocService.IsUserSignin==false!");
                    session.LifeCycle.Close();
                }
            }
            catch (Exception exx)
            {
                logger.debug("SessionWindow show error", exx);
            }
        }

		private void Instance_OnInboundSessionCreated(Engine engineService, Shared.Model.Session session)
		{
		    // The screen saver state is recorded before it is disabled, so
		    // Instance_OnSessionRemoved knows whether to restore it.
		    ScreenSaverActive = WindowsSystem.IsScreenSaverActive();
            ScreenSaverManager.TryDisableSS();
            // The mutex follows whether any incoming session is still pending, not just this one.
            ApplicationHasInboundPopup.Enable = engineService.IsIncomingSessionPresent;
		}

		private void Instance_OnInboundSessionRemoved(Engine engineService, Shared.Model.Session session)
		{
            // Cleared only once no incoming session is left in the engine.
            ApplicationHasInboundPopup.Enable = engineService.IsIncomingSessionPresent;
		}

		private void updateCommunicatorStatus()
		{
            // update signin status
            Engine engine = ServiceFactory.getEngineService();
			// Busy when any engine session is not Closed. With no sessions, the messenger is told
			// the user is not busy.
			bool isBusy = false;
            foreach (Shared.Model.Session activeSession in engine.Sessions)
			{
				if(activeSession.State.Status != SessionStatus.Closed)
				{
					isBusy = true;
				}
			}

            IMessengerEngine messengerEngine = LocalFactory.MessengerEngine;
            messengerEngine.UpdateStatus(isBusy);
		}

		
		private void activeSession_OnSharingModeChanged(Shared.Model.Session session, bool isIncoming)
		{
			// One DualVideoWindow serves all sessions: it is shown and activated on incoming
			// sharing and hidden otherwise.
			if(isIncoming)
			{
                DualVideoWindow.Show();
                DualVideoWindow.Activate();
			}
			else
			{
                DualVideoWindow.Hide();		
			}
		}

		public static void InstallSkin()
		{
            
                
                // Title precedence: the ApplicationTitle app setting, then
                // BrandStrings.ApplicationTitle, then the assembly title attribute. An exception
                // falls back to the assembly title.
                GARTARELApplicationProperties.ApplicationTitle = BrandStrings.ApplicationTitle; 
                try
                {

                    GARTARELApplicationProperties.ApplicationTitle = ConfigurationSettings.AppSettings["ApplicationTitle"];

                    if (string.IsNullOrEmpty(GARTARELApplicationProperties.ApplicationTitle))
                    {
                        GARTARELApplicationProperties.ApplicationTitle = BrandStrings.ApplicationTitle;
                    }
                    if (GARTARELApplicationProperties.ApplicationTitle.IsNullOrEmpty())
                    {
                        GARTARELApplicationProperties.ApplicationTitle = GetApplicationTitle();
                    }
                }
                catch (Exception)
                {
                    //Note: The application still needs to show something even if the title can't be parsed from the executable
                    //      somehow. So use a default.
                    GARTARELApplicationProperties.ApplicationTitle = GetApplicationTitle();
                }

                GARTARELApplicationProperties.ApplicationIcon = GetGartarelApplicationIcon();
                
            
		}

        /// <summary>
        /// Icon precedence: the file named by the AppIcon setting next to the executable, then the
        /// brand assembly's pack resource, then the application's own. loadIcon turns each failure
        /// into null so the next source is tried. A missing AppIcon setting yields a folder path
        /// that fails to load.
        /// </summary>
        public static ImageSource GetGartarelApplicationIcon()
        {
            ImageSource icon=null;
            var executingAssemblyFilePath = Assembly.GetExecutingAssembly().Location;
            string dirPath = Path.GetDirectoryName(executingAssemblyFilePath);
            string localIconPath =  dirPath + "\\"+ConfigurationSettings.AppSettings["AppIcon"];
            string brandIconPath = "pack://application:,,,/GARTARELBrand;component/Resources/Images/ApplicationIcon.ico";
            const string commonIconPath = "pack://application:,,,/Resources/Images/ApplicationIcon.ico";

            try
            {
                //local that will be provided by Product.Main
                icon = loadIcon(localIconPath); 
                if (icon == null)
                {
                    icon = loadIcon(brandIconPath);
                }
                if (icon == null)
                {
                    icon = loadIcon(commonIconPath);
                }
            }
            catch (Exception)
            {
                icon = getIconSource(commonIconPath);
            }

            return icon;

        }

        /// <summary>
        /// Turns a GDI bitmap into a WPF BitmapSource through its HBITMAP handle, with no palette
        /// and the full image.
        /// </summary>
        private static BitmapSource CreateBitmapSource(System.Drawing.Bitmap gdiBitmap)
        {
            IntPtr ip = gdiBitmap.GetHbitmap();
            BitmapSource bitmapSource =
                System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                                                                             BitmapSizeOptions.FromEmptyOptions());
            return bitmapSource;
        }

        /// <summary>
        /// Any failure converting the icon yields an empty BitmapImage instead of an exception.
        /// </summary>
        private static BitmapSource CreateBitmapSource(System.Drawing.Icon icon)
        {
            try
            {
                var gdiBitmap = icon.ToBitmap();
                return CreateBitmapSource(gdiBitmap);
            }
            catch (Exception)
            {
                return new BitmapImage();
            }
        }

        public static string GetSIPUserAgent()
        {
            try
            {
                // Reads AssemblyUserAgentAttribute from the brand assembly. A missing assembly or
                // attribute (index 0 of an empty array) falls into the catch and returns an empty
                // user agent.
                var sipUserAgentAttribute = GetAssemblyByName("GARTARELBrand.dll").GetCustomAttributes(typeof(AssemblyUserAgentAttribute), false)[0] as AssemblyUserAgentAttribute;
                return sipUserAgentAttribute.UserAgent;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetApplicationTitle()
        {
            try
            {
                // Read from the executing assembly's AssemblyTitleAttribute. A missing attribute
                // throws and returns a fixed default title.
                string title = ((AssemblyTitleAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
                return title;
            }
            catch (Exception)
            {
                //Note: This is the default name for the Sydenix application.
                return "Sydenix C3 Unified - OCS Edition";
            }
        }

        private static ImageSource loadIcon(String path) 
        {
            try
            {
                // Wraps getIconSource so that any load or decode failure becomes null.
                return getIconSource(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static ImageSource getIconSource(String path)
        {
            Uri iconPath = new Uri(path, UriKind.RelativeOrAbsolute);
            IconBitmapDecoder iconDecoder = new IconBitmapDecoder(
                iconPath, BitmapCreateOptions.None, BitmapCacheOption.Default);
            return iconDecoder.Frames[0];
        }

		private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
		{
			switch (e.Mode)
			{
				case PowerModes.Resume:
					break;
				case PowerModes.StatusChange:
					break;
				case PowerModes.Suspend:
					break;
			}
		}


        private static MediaMode getCallMode(String strCallMode, MediaMode defMode)
        {
            if (string.IsNullOrEmpty(strCallMode))
                return defMode;

            // Comparison ignores case via ToLower. For example, "AudioOnly" gives
            // MediaMode.AudioOnly, while "video" falls back to defMode.
            switch (strCallMode.ToLower())
            {
                case "audioonly":
                    return MediaMode.AudioOnly;
                case "videoonly":
                    return MediaMode.VideoOnly;
                case "audiovideo":
                    return MediaMode.AudioVideo;
            }
            return defMode;
        }


        private static String getParameter(String[] args, String name)
        {
            // Matches by substring and returns the whole argument, so "-killall" would match
            // "-kill". It returns null when nothing matches.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].Contains(name))
                {
                    return args[i];
                }
            }
            return null;
        }

        private static string getParameterValue(String[] args, String name)
        {
            // The loop stops one short of the end, so a switch given as the last argument has no
            // value and yields null. For example, {"-kill","500"} gives "500", but {"-kill"} gives
            // null.
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i].Contains(name))
                {
                    return args[i + 1];
                }
            }
            return null;
        }

        #region Nested types

        /// <summary>
        /// Startup and shutdown hooks that a profile may override, created through
        /// LocalFactory.CreateInstanceOf. Each instance captures the running application and the
        /// full process command line, with the executable path at index 0.
        /// </summary>
        public class ApplicationContext
        {
            protected GARTARELApplication application;
            protected String[] applicationStartArgs;

            public ApplicationContext()
            {
                application = Current;
                applicationStartArgs = System.Environment.GetCommandLineArgs();
            }

            public string GetParameterValue(String name)
            {
                return getParameterValue(applicationStartArgs, name);
            }

            public string GetParameter(String name)
            {
                return getParameter(applicationStartArgs, name);
            }
            
            public virtual void CultureInitialize()
            {
                // -language carries a numeric culture id. For example, "-language 1033" stores
                // 1033 in ActualState.LanguageID. A non-numeric value makes Int32.Parse throw.
                var language = getParameterValue(applicationStartArgs, "-language");
                if (language.IsNotEmpty())
                {
                    Storage.ActualState.LanguageID = Int32.Parse(language);
                }
                UICultureInitialize();
            }

            public virtual void UICultureInitialize()
            {
                CultureInfo ci;
                try
                {
                    // An id that CultureInfo rejects falls back to en-US.
                    ci = new CultureInfo(Storage.ActualState.LanguageID);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    ci = new CultureInfo("en-US");
                }
                // The same culture goes to the thread and to the three resource classes, so all
                // strings switch together.
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

                BrandResources.Culture = ci;
                SIPResources.Culture = ci;

                GARTAREL.Properties.Resources.Culture = ci;
            }

            public virtual void CheckSecondApplication()
            {
                logger.info("CheckSecondApplication start");
                // Only the two communicator plugin profiles use the second-instance logic. Other
                // profiles return and continue startup.
                switch (GARTARELApplicationProperties.PluginLFProfile)
                {
                    case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                    case LocalFactoryProfiles.MicrosoftLyncPlugin:
                        string contactId = getParameterValue(applicationStartArgs, "-contactId");
                        string contactName = getParameterValue(applicationStartArgs, "-contactName");
                        string shutdown = getParameter(applicationStartArgs, "-shutdown");
                        string kill = getParameter(applicationStartArgs, "-kill");
                        // The value after -kill is an optional delay, in milliseconds, before the
                        // other processes are killed.
                        string timeout = getParameterValue(applicationStartArgs, "-kill");
                        string terminateAllConferences = getParameter(applicationStartArgs, "-terminateAllConferences");
                        string conversationWindowClick = getParameter(applicationStartArgs, "-conversationMenuClick");
                        var sCallMode = getParameterValue(applicationStartArgs, "-callMode");
                        var callMode = getCallMode(sCallMode, MediaMode.AudioVideo);
                        string audioVideoSettings = getParameter(applicationStartArgs, "-settingsAudioVideo");
                        string meetNow = getParameter(applicationStartArgs, "-meetNow");

                        // Call requests and the settings request need a running main instance, so
                        // the method waits for one to activate.
                        var isUseNewInstance = contactId.IsNotEmpty() ||
                                               contactName.IsNotEmpty() ||
                                               conversationWindowClick.IsNotEmpty() ||
                                               audioVideoSettings.IsNotEmpty();
                        if (isUseNewInstance)
                        {
                            AwaitServerActivated();
                        }

                        // A main instance is active: this process joins as a client, forwards one
                        // request in priority order, and then exits through ShutdownException.
                        if (LocalFactory.IsServerActivated())
                        {
                            LocalFactory.Initialize(LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin, LocalFactoryMode.Client);
                            var c3AppService = LocalFactory.CreateInstanceOf<MocRemoteController>();
                            IntPtr windowHandle = IntPtr.Zero;
                            if (!contactId.IsNullOrEmpty())
                            {
                                callMode = getCallMode(sCallMode, MediaMode.AudioVideo);
                                windowHandle = c3AppService.CallContactList(contactId, callMode);
                            }
                            else if (!contactName.IsNullOrEmpty())
                            {
                                callMode = getCallMode(sCallMode, MediaMode.AudioVideo);
                                windowHandle = c3AppService.PlaceCallByName(contactName, callMode);
                            }
                            else if (!conversationWindowClick.IsNullOrEmpty())
                            {
                                callMode = getCallMode(sCallMode, MediaMode.AudioVideo);
                                c3AppService.PlaceCallFromConversationWindowAsync(callMode, IntPtr.Zero);
                            }
                            else if (!shutdown.IsNullOrEmpty())
                            {
                                c3AppService.ShutdownAsync();
                            }
                            else if (!terminateAllConferences.IsNullOrEmpty())
                            {
                                c3AppService.TerminateAllConferenceAsync();
                            }
                            else if (!audioVideoSettings.IsNullOrEmpty())
                            {
                                windowHandle = c3AppService.OpenManagementWindowAsync();
                                // If the async open returns no handle, the existing management
                                // window's handle is asked for instead.
                                if (windowHandle == IntPtr.Zero)
                                {
                                   windowHandle = c3AppService.GetManagementWindowHandle();
                                }
                            }
                            else if (!string.IsNullOrEmpty(meetNow))
                            {
                                c3AppService.MeetNowAsync();
                            }

                            // Kills every other process with the same name, after the optional
                            // delay. An unparseable delay becomes 0.
                            if (kill.IsNotEmpty())
                            {
                                Process currentProcess = Process.GetCurrentProcess();
                                Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);

                                processes = processes.Where(process => process.Id != currentProcess.Id).ToArray();

                                if (timeout.IsNotEmpty())
                                {
                                    int millisecondsTimeout = 0;
                                    int.TryParse(timeout, out millisecondsTimeout);
                                    Thread.Sleep(millisecondsTimeout);
                                }

                                foreach (var process in processes)
                                {
                                    process.Kill();
                                }
                            }

                            // Brings the window returned by the forwarded request to the front,
                            // since this process is about to exit.
                            if (IntPtr.Zero != windowHandle)
                            {
                                WinAPI.SetForegroundWindow(windowHandle);
                            }
                            logger.info("CheckSecondApplication 1 end");
                            throw new ShutdownException();
                        }
                        // With no main instance, shutdown, kill and terminate requests have
                        // nothing to act on, so this process simply exits.
                        if (shutdown.IsNotEmpty() || kill.IsNotEmpty())
                        {
                            throw new ShutdownException();
                        }
                        if (terminateAllConferences.IsNotEmpty())
                        {
                            throw new ShutdownException();
                        }
                        // With no main instance, call and settings requests show a warning under
                        // the LyncServer profile, or run through this process's own argument
                        // handling, and then exit.
                        if (isUseNewInstance)
                        {
                            if (GARTARELApplicationProperties.IsLyncServerProfile)
                            {
                                ShowCallWarning(true);
                            }
                            else
                            {
                                application.ProcessCommandLineArguments();
                            }
                            logger.info("CheckSecondApplication 2 end");
                            throw new ShutdownException();
                        }
                        logger.info("CheckSecondApplication 3 end");
                    break;
                }
            }

            protected void AwaitServerActivated()
            {
                // Shows the wait cursor only while LocalFactory.WaitForActivated(2000) blocks, and
                // skips the wait when a server is already active.
                if (!LocalFactory.IsServerActivated())
                {
                    logger.info("CheckSecondApplication wait starts");
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    LocalFactory.WaitForActivated(2000);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    logger.info("CheckSecondApplication wait ends");
                }
            }


            public virtual void InitializeMediaEngine(Int32? prefRxBandwidthValueFrom13, Int32? prefTxBandwidthValueFrom13)
            {
                var engineService = ServiceFactory.getEngineService();
                var sipSettingsService = ServiceFactory.getSIPSettingsService();
                var firewall = ServiceFactory.getFirewallService();
                var callSettingsService = ServiceFactory.getCallSettingsService();

                // The engine's session events go to the application instance captured at
                // construction.
                engineService.OnSessionCreated.EventHandler += application.Instance_OnSessionCreated;
                engineService.OnSessionRemoved.EventHandler += application.Instance_OnSessionRemoved;
                engineService.OnInboundSessionCreated.EventHandler += application.Instance_OnInboundSessionCreated;
                engineService.OnInboundSessionRemoved.EventHandler += application.Instance_OnInboundSessionRemoved;
                WindowsSessionInformer.Instance.PowerModeChanged.EventHandler += application.SystemEvents_PowerModeChanged;
                // The preferences store seconds and the engine takes milliseconds. For example,
                // RingTimeout 30 gives 30000.
                engineService.TimeoutInterval = (int) TimeSpan.FromSeconds(Preferences.RingTimeout).TotalMilliseconds;
                engineService.BusyTimeoutInterval = (int)TimeSpan.FromSeconds(Preferences.BusyTimeout).TotalMilliseconds;
                engineService.SessionMaxCount = 100;
                engineService.EnableConference = true;
                engineService.AutoTransferEnable = true;

                ServiceFactory.getMediaService().DefaultAcousticEchoCancellation = GARTARELApplicationProperties.IsAecEnable;

                engineService.InitDefaultSettings();

                // On first start the flag is cleared and the preferences take the engine's current
                // registration and firewall values.
                if (Preferences.IsFirstStart)
                {
                    Preferences.IsFirstStart = false;

                    Preferences.IsSIPRegistrationEnabled = sipSettingsService.IsRegistationEnabled;
                    Preferences.IsFirewallTraversalEnabled = firewall.IsEnabled;
                }
                // Workaround for dectector MO-210, detect main and preferred bandwidth.
                callSettingsService.DefaultPreferredReceiveBandwidth = prefRxBandwidthValueFrom13 ?? 1152;
                // Legacy values win where they were found, else 1152 receive and 384 transmit. For
                // example, a legacy receive of 768 with no transmit value gives 768 and 384. Both
                // maximums are fixed at 1152.
                callSettingsService.DefaultPreferredTransmitBandwidth = prefTxBandwidthValueFrom13 ?? 384;
                callSettingsService.MaximumReceiveBandwidth = 1152;
                callSettingsService.MaximumTransmitBandwidth = 1152;

                ServiceFactory.getNetworkSettingsService().SIPUserAgent = GetSIPUserAgent();

                // With data sharing off, dual video is disabled in the network settings as well.
                if (!GARTARELApplicationProperties.IsDataSharingEnable)
                {
                    ServiceFactory.getNetworkSettingsService().EnableLifeSizeDualVideo = false;
                }

                // Runs last, once the network settings service has been configured.
                application.InitializePrioritizedLists();
                logger.debug("out of InitializeMediaEngine OK.");
            }

            /// <summary>
            /// Called as the last step of a successful OnStarted; the base class does nothing.
            /// </summary>
            public virtual void FinishStartup()
            {
            }

            /// <summary>
            /// Called during StartShutdownProcess after the windows are destroyed; the base class
            /// does nothing.
            /// </summary>
            public virtual void BeginShutdown()
            {
            }
        }

        /// <summary>
        /// Keeps nullable preferences in step with the live services. A preference that was never
        /// set is seeded from the service on first read, and a set writes both the service and the
        /// preference.
        /// </summary>
        public static class SettingsService
        {
            public static bool SIPRegistrationEnabled
            {
                get
                {
                    if (Preferences.IsSIPRegistrationEnabled == null)
                    {
                        Preferences.IsSIPRegistrationEnabled = ServiceFactory.getSIPSettingsService().IsRegistationEnabled;
                    }
                    return Preferences.IsSIPRegistrationEnabled.Value;
                }
                set
                {
                    ServiceFactory.getSIPSettingsService().IsRegistationEnabled = value;
                    Preferences.IsSIPRegistrationEnabled = value;
                }
            }

            public static bool FirewallEnabled
            {
                get
                {
                    if (Preferences.IsFirewallTraversalEnabled == null)
                    {
                        Preferences.IsFirewallTraversalEnabled = ServiceFactory.getFirewallService().IsEnabled;
                    }
                    return Preferences.IsFirewallTraversalEnabled.Value;
                }
                set
                {
                    ServiceFactory.getFirewallService().IsEnabled = value;
                    Preferences.IsFirewallTraversalEnabled = value;
                }
            }
        }

        /// <summary>
        /// A COM import maps methods to vtable slots by declaration order, so the earlier
        /// placeholder methods keep SaveAllChanges in its slot even though only that method is
        /// called.
        /// </summary>
        [ComImportAttribute()]
        [GuidAttribute("00020406-0000-0000-C000-000000000046")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(false)]
        public interface UCOMICreateITypeLib
        {
            void CreateTypeInfo();
            void SetName();
            void SetVersion();
            void SetGuid();
            void SetDocString();
            void SetHelpFileName();
            void SetHelpContext();
            void SetLcid();
            void SetLibFlags();
            void SaveAllChanges();
        }

        /// <summary>
        /// Notification sink required by ConvertAssemblyToTypeLib. It ignores export events and
        /// resolves no referenced assemblies.
        /// </summary>
        private class ConversionEventHandler : ITypeLibExporterNotifySink
        {
            public void ReportEvent(ExporterEventKind eventKind, int eventCode, string eventMsg)
            {
            }
            public Object ResolveRef(Assembly assembly)
            {
                return null;
            }
        }

        /// <summary>
        /// Thrown to stop startup when shutdown has already been started. OnStarted catches it and
        /// does nothing more.
        /// </summary>
        public class StartupInterruptException : Exception
        {
        }

        /// <summary>
        /// Thrown to stop startup and request a shutdown. Because it derives from
        /// StartupInterruptException, its catch must come first in OnStarted.
        /// </summary>
        public class ShutdownException : StartupInterruptException
        {
        }

        #endregion

        #region System

        // RegisterCOM
        [DllImport("oleaut32.dll", EntryPoint = "LoadTypeLib", CharSet = CharSet.Unicode)]
        private static extern int LoadTypeLib([MarshalAs(UnmanagedType.LPWStr)] string libPath,
                                              ref IntPtr ITypLib);

        /// <summary>
        /// These functions return an HRESULT. The callers treat 0 as success, and LoadTypeLib has
        /// the same contract.
        /// </summary>
        [DllImport("oleaut32.dll", EntryPoint = "RegisterTypeLib", CharSet = CharSet.Unicode)]
        private static extern int RegisterTypeLib(IntPtr ITypLib,
                                                  [MarshalAs(UnmanagedType.LPWStr)] string libPath,
                                                  [MarshalAs(UnmanagedType.LPWStr)] string helpDir);

        /// <summary>
        /// Takes the library id, version, LCID and SYSKIND read from the file's TYPELIBATTR in
        /// UnRegisterSTCOMTypelib.
        /// </summary>
        [DllImport("oleaut32.dll", EntryPoint = "UnRegisterTypeLib", CharSet = CharSet.Unicode)]
        private static extern int UnRegisterTypeLib(ref Guid libID, short wVerMajor, short wVerMinor, int LCID,
                                                    SYSKIND syskind);

        #endregion          
	}
}
