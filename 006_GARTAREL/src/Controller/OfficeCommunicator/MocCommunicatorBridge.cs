/*
 * Bridges the application to a locally running Office Communicator or Lync client through the
 * MOCLib COM Messenger, and exposes it as a messenger engine and a contact list. In local mode,
 * Initialize creates the two wrapper objects. A registry observer on the client's UpAndRunning
 * flag then drives updateMocCommunicator, which either creates the COM Messenger and hands it to
 * both wrappers, or hands them null and releases it. Releasing the connection also queues the
 * application's own shutdown. In remote mode there is no observer and there are no wrappers; only
 * the remote controller type is registered. Version checks read the client's version from the
 * registry and compare its major number with the active plugin profile.
 */
using System; 
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.Settings;
using MOCLib;
using Shared.Events;
using Shared.Model.Common;
using Shared.Utils;
using Shared.Logger;


namespace GARTAREL.Controller.OfficeCommunicator
{
    public partial class MocCommunicatorBridge : ICommunicatorBridge, IDisposable
    {
        #region Fields

        /// <summary>
        /// Serializes creating and releasing the COM Messenger between Initialize and
        /// registry-change callbacks.
        /// </summary>
        private readonly object mocLock = new object();
        /// <summary>
        /// Holds the live COM Messenger, or null while the client is not running. Only
        /// CreateMocMessenger sets it and only ReleaseMocMessenger clears it.
        /// </summary>
        private Messenger mocLibMessenger;
        private RegistryObserver mocRunObserver;
        /// <summary>
        /// The logger name joins the current process name and this type with "!".
        /// </summary>
        private static Logger logger = new Logger((Process.GetCurrentProcess().ProcessName) + "!" + typeof(MocCommunicatorBridge));

        private MocMessenger _mocService;
        private MocContactList _mocContactList;
        /// <summary>
        /// Set at the end of Initialize, so repeated calls return early.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Fixed at construction. It decides whether Initialize sets up local COM access or only
        /// registers the remote controller as a client type.
        /// </summary>
        protected bool isRemote;

        #endregion

        #region Contructor

        public MocCommunicatorBridge(bool isRemote)
        {
            this.isRemote = isRemote;
        }
        #endregion

        #region ICommunicatorService Members

        public void Initialize()
        {
            logger.threadDebug(" in initialize()");
            if (isInitialized)
            {
                return;
            }

            if (!isRemote)
            {
                // Watches the client's UpAndRunning registry value; each change reruns
                // updateMocCommunicator through the handler below.
                mocRunObserver = new RegistryObserver(@"Software\IM Providers\Communicator\UpAndRunning");
                mocRunObserver.OnChanged.EventHandler += mocCommunicator_OnStartedFlagChanged;


                // mocLibMessenger is still null here. The wrappers start without a Messenger and
                // receive the live one later through UpdateMocCommunicator.
                _mocContactList = new MocContactList(mocLibMessenger);
                _mocService = new MocMessenger(mocLibMessenger);

                // Syncs with the client's current state before the observer starts, so a client
                // that is already running is attached right away.
                updateMocCommunicator();

                mocRunObserver.Start();

                // Local mode registers MocRemoteController as the service implementation for
                // RemoteController. The remote branch below registers the same pair as a client
                // type instead.
                LocalFactory.RegisterServiceType(new Type[]{typeof(RemoteController), LocalFactory.GetTypeOf<MocRemoteController>()});
            }
            else
            {
                _mocContactList = null;
                _mocService = null;

                LocalFactory.RegisterClientType(new Type[]{typeof(RemoteController), LocalFactory.GetTypeOf<MocRemoteController>()});
            }
            isInitialized = true;
        }

        

        public void Shutdown()
        {
            logger.threadDebug(" in shutdown()");

            // Each step has its own try, so a failure while stopping the observer still lets the
            // COM Messenger be released.
            try
            {
                if (mocRunObserver != null)
                {
                    mocRunObserver.Stop();
                }
            }
            catch (Exception e)
            {
                logger.error("Error: {0}", e);
            }

            try
            {
                ReleaseMocCommunicator();
            }
            catch (Exception e)
            {
                logger.error("Error: {0}", e);
            }
            
            // After this, MessengerEngine and ContactList return null. isInitialized stays true,
            // so Initialize will not rebuild them.
            _mocContactList = null;
            _mocService     = null;
        }

		public IMessengerEngine MessengerEngine
        {
            get { return _mocService; }
        }

        public IContactList ContactList
        {
            get { return _mocContactList; }
        }

        /// <summary>
        /// True when the installed client's major version fits the active plugin profile: 2 or 3
        /// for the Office Communicator profile, 4 or higher for Lync, and false for any other
        /// profile. For example, "3.5.6907.0" gives major 3, so only the Communicator profile
        /// accepts it.
        /// </summary>
        public bool IsSupportedVersionInstalled
        {
            get
            {
                int major, minor, maintenance, build;
                string name;

                // Comminicator Version 2.0, 3.5 or 4.
                GetCommunicatorVersion(out major, out minor, out maintenance, out build, out name);

                switch (GARTARELApplicationProperties.PluginLFProfile)
                {
                    case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                        return 2 <= major && major < 4;

                    case LocalFactoryProfiles.MicrosoftLyncPlugin:
                        return 4 <= major;

                    default:
                        return false;
                }
            }
        }

        #endregion

        #region Private Methods 

        private void updateMocCommunicator()
        {
            logger.threadDebug(" in updateMocCommunicator()");

            // Holding the lock keeps one callback from releasing the Messenger while another is
            // creating it.
            lock (mocLock)
            {
                if (isCommunicatorRunning())
                {
                    CreateMocCommunicator();
                }
                else
                {
                    ReleaseMocCommunicator();
                }
            }
        }

        /// <summary>
        /// Decides "running" in three stages. The registry flag must exist and be neither 0 nor 1,
        /// the installed major version must match the active plugin profile, and a process named
        /// "communicator" must exist. For example, flag 2 with a 4.x version under the Lync profile
        /// still returns false if no such process is found.
        /// </summary>
        private bool isCommunicatorRunning()
        {
            if (mocRunObserver.Value == null)
            {
                logger.threadDebug(" isCommunicatorRunning() returning FALSE for mocRunObserver is NULL");
                return false;
            }

            int runValue = mocRunObserver.Value.toInt().Value;
            if (runValue == 0 ||
                runValue == 1)
            {
                logger.threadDebug(" isCommunicatorRunning() returning FALSE for runValue=" + runValue.ToString());
                return false;
            }

            int major;
            int minor;
            int maintenance;
            int build;
            string name;
            GetCommunicatorVersion(out major, out minor, out maintenance, out build, out name);

            // A profile that is neither Lync nor Communicator passes both checks below and goes
            // straight to the process test.
            bool isCommunicatorLyncInstalled = 4 <= major;
            bool isCommunicatorOCSInstalled = 2 <= major && major < 4;

            if (GARTARELApplicationProperties.PluginLFProfile == LocalFactoryProfiles.MicrosoftLyncPlugin
                && !isCommunicatorLyncInstalled)
            {
                logger.threadDebug(" isCommunicatorRunning() returning FALSE for isCommunicatorLyncInstalled= {0}", isCommunicatorLyncInstalled);
                return false;
            }
            
            if (GARTARELApplicationProperties.PluginLFProfile == LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin
                && !isCommunicatorOCSInstalled)
            {
                logger.threadDebug(" isCommunicatorRunning() returning FALSE for isCommunicatorOCSInstalled= {0}", isCommunicatorOCSInstalled);
                return false;
            }

            // The same process name is looked up under both the Lync and the Communicator profile.
            Process[] processes = Process.GetProcessesByName("communicator");
            if (processes.Length > 0)
            {
                logger.threadDebug(" isCommunicatorRunning() returning TRUE");
                return true;
            }
            else
            {
                logger.threadDebug(" isCommunicatorRunning() returning FALSE for process NOT FOUND");
                return false;
            }
        }


        /// <summary>
        /// Uses newValue only for logging and rereads the full state through updateMocCommunicator.
        /// </summary>
        private void mocCommunicator_OnStartedFlagChanged(RegistryObserver registryObserver, object newValue)
        {
            logger.threadDebug(" in mocCommunicator_OnStartedFlagChanged() with newValue=" + newValue.toString());
            updateMocCommunicator();
        }

       
        /// <summary>
        /// Subscribed in CreateMocMessenger to the Messenger's OnAppShutdown event, which it raises
        /// when the client exits.
        /// </summary>
        private void mocCommunicator_OnAppShutdown()
        {
            logger.threadDebug(" in mocCommunicator_OnAppShutdown()");
            ReleaseMocCommunicator();
        }

        /// <summary>
        /// Reuses a Messenger that is already held, then points both wrappers at it. The wrappers
        /// are used without a null check, so Initialize's local branch must have created them.
        /// </summary>
        private void CreateMocCommunicator()
        {
            logger.threadDebug(" in CreateMocCommunicator()");
            CreateMocMessenger();
            _mocService.UpdateMocCommunicator(mocLibMessenger);
            _mocContactList.UpdateMocCommunicator(mocLibMessenger);
        }

        /// <summary>
        /// Detaches both wrappers before the COM reference is released, so they stop using it
        /// first, then asks the application to start its own shutdown asynchronously. This runs
        /// both when the client stops and from Shutdown.
        /// </summary>
        private void ReleaseMocCommunicator()
        {   
            logger.threadDebug(" in ReleaseMocCommunicator()");

            if (_mocService != null)
            {
                _mocService.UpdateMocCommunicator(null);
            }

            if (_mocContactList != null)
            {
                _mocContactList.UpdateMocCommunicator(null);
            }

            ReleaseMocMessenger();
            DispatcherCall call = GARTARELApplication.Current.StartShutdownProcess;
            call.AsyncCall();
        }

        /// <summary>
        /// Returns early when a Messenger is already held, so repeated registry changes create no
        /// second COM object and no duplicate event subscription.
        /// </summary>
        private void CreateMocMessenger()
        {
            if (mocLibMessenger != null)
            {
                return;
            }

            logger.threadDebug(" in CreateMocMessenger()");
            mocLibMessenger = new Messenger();
            mocLibMessenger.OnAppShutdown += mocCommunicator_OnAppShutdown;
        }

        /// <summary>
        /// Unsubscribes before releasing the COM object. The field is cleared even if that throws,
        /// so the next CreateMocMessenger builds a fresh instance.
        /// </summary>
        private void ReleaseMocMessenger()
        {
            if (mocLibMessenger == null)
            {
                return;
            }

            logger.threadDebug(" in ReleaseMocMessenger()");
            try
            {
                mocLibMessenger.OnAppShutdown -= mocCommunicator_OnAppShutdown;
                Marshal.ReleaseComObject(mocLibMessenger);
            }
            catch (Exception e)
            {
                logger.error("Error: {0}", e);
            }
            mocLibMessenger = null;
        }

        
        #endregion



        /// <summary>
        /// Reads the client version from the registry into four numeric parts and a component name,
        /// and returns true only when all four parts parse. The machine-wide Active Setup component
        /// key is tried first and its "Version" value is read. If that key cannot be opened, the
        /// per-user Communicator key is used and "ProductVersion" is read instead. When neither key
        /// opens or anything throws, every part is 0, the name is "Communicator" and the result is
        /// false.
        /// </summary>
        public static bool GetCommunicatorVersion(out int major, out int minor, out int maintenance, out int build, out string name)
        {
            logger.threadDebug("call GetCommunicatorVersion ");
            try
            {
                var isCTr = false;
                RegistryKey regkey = null;
                try
                {
                    regkey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Active Setup\Installed Components\{0EEB34F6-991D-4a1b-8EEB-772DA0EADB22}");
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    logger.info(@"HKLMSoftware\Microsoft\Active Setup\Installed Components\{0EEB34F6-991D-4a1b-8EEB-772DA0EADB22} isn't  accessible.");
                }
                if (regkey == null)
                {
                    try
                    {
                        // Marks the per-user fallback, which keeps the version under a different
                        // value name.
                        isCTr = true;
                        regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Communicator");
                    }
                    catch (Exception ex)
                    {
                        logger.error(ex);
                        logger.info(@"HKÑÃSoftware\Microsoft\Communicator isn't  accessible.");
                    }
                }
                if (regkey != null)
                {
                    name = (string)regkey.GetValue("ComponentID", "Communicator");
                    logger.threadDebug(" GetCommunicatorName {0}", name);

                    string version = (string)regkey.GetValue(isCTr ? "ProductVersion" : "Version", "0.0.0.0");
                    logger.threadDebug(" GetCommunicatorVersion {0}", version);

                    bool parseResult = true;
                    // A string with fewer than four parts, such as "4.0", throws on indexing. The
                    // outer catch then falls through to the zeroed defaults.
                    string[] strVersion = version.Split('.');
                    parseResult &= int.TryParse(strVersion[0], out major);
                    parseResult &= int.TryParse(strVersion[1], out minor);
                    parseResult &= int.TryParse(strVersion[2], out maintenance);
                    parseResult &= int.TryParse(strVersion[3], out build);

                    regkey.Close();
                    return parseResult;
                }
            }
            catch (Exception e)
            {
                logger.threadDebug(" GetCommunicatorVersion failed {0}", e);
            }

            major = 0;
            minor = 0;
            maintenance = 0;
            build = 0;
            name = "Communicator";

            return false;
        }


        #region  IDisposable Members

        /// <summary>
        /// Disposes only the registry observer and swallows any exception; the COM Messenger is
        /// released through Shutdown instead.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (mocRunObserver != null) 
                {
                    mocRunObserver.Dispose();
                }
            }
            catch{}
        }


        #endregion
    }
}
