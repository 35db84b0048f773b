/*
 * Holds the process-wide media engine COM objects and the model services built on them, all in
 * static fields. initialize creates and initializes the engine and fetches its Endpoint, Calls and
 * MediaControls. It then builds the conference manager, Engine, FeelingReporter and Authorization
 * at once. The other services are created lazily by their getters from those raw references and
 * cached. shutdown tears the services down, terminates and releases the engine, and clears
 * IsInitialized. Lazy getters read meEngine or meEndpoit, so they depend on running between
 * initialize and shutdown.
 */
using System;
using Shared.Logger;
using Shared.Model.Common;
using Shared.Model.Conference2;

namespace Shared.Model
{
    /// <summary>
    /// Every lazily created service follows one pattern: create it on first call and cache it in
    /// its field. On failure it logs, throws ControllerException(InitializationError) and leaves
    /// the field null, so the next call tries again.
    /// </summary>
    public class ServiceFactory
    {
        #region Constants
        /// <summary>
        /// COM HRESULT for a timed-out call. During initialize it causes the Endpoint read to be
        /// retried instead of failing.
        /// </summary>
        private const int RPC_E_TIMEOUT = unchecked((int)0x8001011F);
        #endregion

        #region Static Fields
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(ServiceFactory));

        /// <summary>
        /// Raw reference to Media Engine instance
        /// </summary>
        internal static MediaEngineLib.IMediaEngine meEngine = null;

        /// <summary>
        /// Creates the Media Engine instance (the COM class unless replaced, e.g. by tests)
        /// </summary>
        internal static Func<MediaEngineLib.IMediaEngine> MediaEngineFactory = () => new MediaEngineLib.MediaEngineClass();

        /// <summary>
        /// Creates the Media Engine's device profiles (the COM class unless replaced, e.g. by tests)
        /// </summary>
        internal static Func<MediaEngineLib.DeviceProfiles> DeviceProfilesFactory = () => new MediaEngineLib.DeviceProfilesClass();

        /// <summary>
        /// Raw reference to Endpoint instance
        /// </summary>
        internal static MediaEngineLib.Endpoint meEndpoit = null;

        /// <summary>
        /// Raw reference to Calls instance
        /// </summary>
        internal static MediaEngineLib.Calls meCalls = null;

        /// <summary>
        /// Raw reference to MediaControls instance
        /// </summary>
        internal static MediaEngineLib.MediaControls meMediaControls = null;

        #region Shared.Model implementations
        /// <summary>
        /// Engine (=Media Engine + Engine)
        /// </summary>
        private static Engine engineInstance = null;

        /// <summary>
        /// AddressBook Service
        /// </summary>
        private static AddressBook addressBookInstance = null;

        /// <summary>
        /// FeelingReporter Service
        /// </summary>
        private static FeelingReporter _feelingReporterInstance = null;

        /// <summary>
        /// HTTPProxyInstance Service
        /// </summary>
        private static HTTPProxy httpProxyInstance = null;

        /// <summary>
        /// SIPSettingsInstance Service
        /// </summary>
        private static SIPSettings sipSettingsInstance = null;

        /// <summary>
        /// Firewall Service
        /// </summary>
        private static Firewall firewallInstance = null;

        /// <summary>
        /// MediaController Service
        /// </summary>
        private static MediaController mediaControllerInstance = null;

        /// <summary>
        /// History Service
        /// </summary>
        private static History historyInstance = null;

        /// <summary>
        /// LDAPSettings Service
        /// </summary>
        private static LDAPSettings ldapSettingsInstance = null;

        /// <summary>
        /// NetworkSettings Service
        /// </summary>
        private static NetworkSettings networkSettingsInstance = null;

        /// <summary>
        /// SystemEnvironment Service
        /// </summary>
        private static SystemEnvironment systemEnvironmentInstance = null;

        /// <summary>
        /// Licensing Service
        /// </summary>
        private static Licensing licensingInstance = null;

        /// <summary>
        /// Setting Service
        /// </summary>
        private static SettingsImpl settingsInstance = null;

        /// <summary>
        /// Default Call Settings Service.
        /// </summary>
        private static DefCallSettings defCallSettingsInstance = null;

        /// <summary>
        /// Certificate storage Service.
        /// </summary>
        private static CertStore certStore = null;

        /// <summary>
        /// Authorization Service.
        /// </summary>
        private static Authorization authorization = null;

        /// <summary>
        /// RemoteService Service.
        /// </summary>
        private static RemoteService remoteService = null;

        /// <summary>
        /// ConferenceManager
        /// </summary>
        private static IConferenceManager conferenceManager = null;
        #endregion

        #region Initalize State

        /// <summary>
        /// Initialized State.
        /// </summary>
        public static bool IsInitialized = false;

        /// <summary>
        /// ShuttingDown State.
        /// </summary>
        public static bool IsShuttingDown = false;
        #endregion

        #endregion

        #region Property

        /// <summary>
        /// Set by initialize from its mode argument before the engine's Initialize runs, so it
        /// holds the requested mode even if initialization then fails.
        /// </summary>
        public static EngineMode MediaEngineMode { get; set; }

        #endregion

        #region Static Methods
        #region Lifecycle
        /// <summary>
        /// Initialize Common Model
        /// </summary>
        /// <param name="instanceName">merge mode = "TouchConferencing", 
        /// communication mode = "CommunicationController"</param>
        public static void initialize(string instanceName)
        {
            // Uses a fixed conference server type and EngineMode.Default, so no remote mode
            // constraint is written to the engine.
            initialize(instanceName, ConferenceServerType.SydenixC3Conference, EngineMode.Default);
        }

        /// <summary>
        /// Initialize Common Model
        /// </summary>
        /// <param name="instanceName">merge mode = "TouchConferencing", 
        /// communication mode = "CommunicationController"</param>
        public static void initialize(string instanceName, ConferenceServerType conferenceServerType, EngineMode mode)
        {
            logger.debug("Initial properties loaded");

            try
            {
                // The engine is created through the replaceable factory. Any failure here is
                // reported as DllIsNotRegistered, whatever its actual cause.
                meEngine = MediaEngineFactory();
            }
            catch (System.Exception e)
            {
                logger.fatal(e);
                throw new ControllerException(ControllerErrorCode.DllIsNotRegistered);
            }

            // Initialize MediaEngine
            try
            {
                MediaEngineMode = mode;

                // The remote mode constraint is written only for a non-default mode, and always
                // before Initialize is called.
                if (mode != EngineMode.Default)
                {
                    meEngine.RemoteModeConstraint = ServiceFactoryExtension.toMediaEngineMode(mode);
                }
                meEngine.Initialize(instanceName);
            }
            catch (System.Runtime.InteropServices.COMException cme)
            {
                logger.fatal(cme);
                // Known engine HRESULTs become specific ControllerErrorCode values. Two codes each
                // lead to ApplicationIsAlreadyRunning and CannotCreateDataFolder, and any other
                // COM error becomes InitializationError. The exception is logged as fatal before
                // the throw.
                switch (cme.ErrorCode)
                {
                    case unchecked((int)0x80040201):
                    case unchecked((int)0x80040202):
                        throw new ControllerException(ControllerErrorCode.ApplicationIsAlreadyRunning);
                    case unchecked((int)0x80040203):      
                    case unchecked((int)0x80040204):
                        throw new ControllerException(ControllerErrorCode.CannotCreateDataFolder);
                    case unchecked((int)0x80040205):
                        throw new ControllerException(ControllerErrorCode.LackOfDiskSpace);
                    case unchecked((int)0x80040207):  
                        throw new ControllerException(ControllerErrorCode.RemoteModeNotAllowed);
                    case unchecked((int)0x80040208):
                        throw new ControllerException(ControllerErrorCode.LocalModeNotAllowed);
                    case unchecked((int)0x80040206):
                        throw new ControllerException(ControllerErrorCode.InvalidMediaEngineLicense);
                    default:
                        throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            catch (System.Exception e)
            {
                logger.fatal(e);
                // A non-COM failure during engine setup is always reported as InitializationError.
                throw new ControllerException(ControllerErrorCode.InitializationError);
            }

            try
            {
                // Hands the engine's debug logging object to the shared Logger. A failure is only
                // logged, and initialization continues without it.
                Logger.Logger.instance = meEngine.DebugLogging;
            }
            catch (Exception e)
            {
                logger.error(e);
            }

            // The Endpoint is read at most three times, waiting one second after each timeout.
            // Success sets retryCount to 0, and the decrement at the end makes it -1, ending the
            // loop. Three timeouts take it from 3 through 2 and 1 down to 0.
            int retryCount = 3;
            do
            {
                try
                {
                    meEndpoit = meEngine.Endpoint;
                    retryCount = 0;
                }
                catch (System.Runtime.InteropServices.COMException cme)
                {
                    if (cme.ErrorCode == RPC_E_TIMEOUT)
                    {
                        logger.warn("Endpoint initialization is timed out. Waiting one second and will try again.");
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        logger.fatal(cme);
                        // The same HRESULT that Initialize reports as InvalidMediaEngineLicense is
                        // reported here as LicensingInvalidLicense.
                        if (cme.ErrorCode == unchecked((int)0x80040206))
                        {
                            throw new ControllerException(ControllerErrorCode.LicensingInvalidLicense);
                        }
                        throw new ControllerException(ControllerErrorCode.InitializationError);
                    }
                }
                catch (System.Exception e)
                {
                    logger.fatal(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
                --retryCount;
            } while (retryCount > 0);

            try
            {
                // Calls and MediaControls come from the endpoint fetched above; a failure here
                // aborts initialization.
                meCalls = meEndpoit.Calls;
                meMediaControls = meEndpoit.MediaControls;
            }
            catch (System.Exception e)
            {
                logger.fatal(e);
                throw new ControllerException(ControllerErrorCode.InitializationError);
            }

            // ConferenceManager 반드시 EngineInstance 보다 먼저 초기화한다.
            conferenceManager = ConferenceManagerFactory.CreateConferenceManager(conferenceServerType);

            // Engine takes the conference manager as a constructor argument, so the manager must
            // already exist at this point.
            engineInstance = new Engine(meEngine, meEndpoit, meCalls, conferenceManager);
            logger.debug("MediaEngine created");

            // mark as initialized state
            IsInitialized = true;

            // IsInitialized is already true while FeelingReporter and Authorization are
            // constructed and conferenceManager.Initialize runs. An exception from these leaves it
            // true and propagates out of initialize unwrapped.
            _feelingReporterInstance = new FeelingReporter(meEndpoit);
            logger.debug("FeelingReporter Service created & initialized");

            authorization = new Authorization(meEngine, meEndpoit);
            logger.debug("Authorization Service created & initialized");

            // The conference manager is initialized last, after Engine and the other eager
            // services exist.
            conferenceManager.Initialize();
            logger.debug("conferenceManager initialized");
            logger.debug("ServiceFactory initializing finshed");
        }

        /// <summary>
        /// Shutdown Common Model
        /// </summary>
        public static void shutdown()
        {
            // Set first, so getSIPSettingsService and getFirewallService log a debug message and a
            // stack trace if called during teardown. This method does not reset it.
            IsShuttingDown = true;
            try
            {
               logger.debug("Services shutdown");

                if (conferenceManager != null)
                {
                    // The conference manager is shut down before the Engine that was built with
                    // it.
                    conferenceManager.Shutdown();
                    conferenceManager = null;
                }

                logger.debug("conferenceManager shutdown");

                // Most services are simply dropped. Only those with engine event hookups or their
                // own shutdown are called first.
                remoteService = null;
                logger.debug("RemoteService deleted");

                authorization = null;
                logger.debug("Authorization deleted");

                ldapSettingsInstance = null;
                logger.debug("LDAPSettings deleted");

                addressBookInstance = null;
                logger.debug("AddressBook deleted");

                networkSettingsInstance = null;
                logger.debug("Networking deleted");

                systemEnvironmentInstance = null;
                logger.debug("SystemEnvironment deleted");

                licensingInstance = null;
                logger.debug("Licensing deleted");

                _feelingReporterInstance = null;
                logger.debug("FeelingReporter Manager deleted");

                historyInstance = null;
                logger.debug("History deleted");

                if (mediaControllerInstance != null)
                {
                    mediaControllerInstance.RemoveEvents();
                    mediaControllerInstance = null;
                }
                logger.debug("MediaController deleted");

                if (firewallInstance != null)
                {
                    // RemoveEvents receives meEndpoit, which is still set here because the raw
                    // references are cleared only further down.
                    firewallInstance.RemoveEvents(meEndpoit);
                    firewallInstance = null;
                }
                logger.debug("Firewall deleted");


                if (sipSettingsInstance != null)
                {
                    sipSettingsInstance.Shutdown();
                    sipSettingsInstance = null;
                }
                logger.debug("SIPSettings deleted");


                httpProxyInstance = null;
                logger.debug("HTTPProxy deleted");

                certStore = null;
                defCallSettingsInstance = null;
                settingsInstance = null;
                logger.debug("Settings deleted");

                try
                {
                    // Engine shutdown has its own try, so a failure there still lets the raw
                    // references be cleared and the engine terminated.
                    if (engineInstance != null)
                    {
                        engineInstance.Shutdown();
                        engineInstance = null;
                    }
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                logger.debug("Engine deleted");

                try
                {
                    meEndpoit = null;
                    meCalls = null;
                    meMediaControls = null;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                try
                {
                    // The shared Logger stops using the engine's debug logging before the engine
                    // is terminated.
                    Logger.Logger.instance = null;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                try
                {
                    int refCount = 0;
                    if (meEngine != null)
                    {
                        // Terminate always runs first, but ReleaseComObject is applied only to a
                        // real COM wrapper. A non-COM engine from MediaEngineFactory is terminated
                        // but not released, and the logged count stays 0. For a COM object, the
                        // logged count is the wrapper's remaining reference count after the
                        // release.
                        meEngine.Terminate();
                        if (System.Runtime.InteropServices.Marshal.IsComObject(meEngine))
                            refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(meEngine);
                    }

                    logger.debug("MediaEngine COM reference count ={0}", refCount);
                    meEngine = null;

                    // The collection runs after every static engine reference above has been
                    // cleared.
                    GC.Collect();
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }

            // Reached even when teardown threw, because the outer catch only logs.
            IsInitialized = false;
        }
        #endregion

        #region Model-View Interface
        /// <summary>
        /// Returns Engine service
        /// </summary>
        /// <returns></returns>
        public static Engine getEngineService()
        {
            // Returns null before initialize and after shutdown; it never creates the Engine.
            return engineInstance;
        }

        /// <summary>
        /// Return the number of monitors
        /// </summary>
        /// <returns></returns>
        public static int GetNumberOfMonitors()
        {
            // Reads through meEndpoit on every call rather than through the cached
            // meMediaControls. It throws NullReferenceException while meEndpoit is null.
            return meEndpoit.MediaControls.NumberOfMonitors;
        }

        /// <summary>
        /// Returns Address book service
        /// </summary>
        /// <returns></returns>
        public static AddressBook getAddressBookService()
        {
            if (addressBookInstance == null)
            {
                try
                {
                    // Wraps the engine's AddressBook COM object; the wrapper is kept until
                    // shutdown drops it.
                    addressBookInstance = new AddressBook(meEngine.AddressBook);
                    logger.debug("AddressBook Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return addressBookInstance;
        }

        /// <summary>
        /// Get FeelingReporter service
        /// 
        /// Note.
        ///  to avoid race condition between initialize and create AddressBook, this service must be intialized after any initializing another sub service
        /// </summary>
        /// <returns></returns>
        public static FeelingReporter getFeelingReporterService()
        {
            // Created eagerly by initialize, so this returns null before initialize and after
            // shutdown; there is no lazy creation.
            return _feelingReporterInstance;
        }

        /// <summary>
        /// Returns HTTPProxy service
        /// </summary>
        /// <returns></returns>
        public static HTTPProxy getHTTPProxyService()
        {
            if (httpProxyInstance == null)
            {
                try
                {
                    httpProxyInstance = new HTTPProxy(meEndpoit);
                    logger.debug("HTTPProxy Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return httpProxyInstance;
        }

        /// <summary>
        /// Returns SIPSettings service
        /// </summary>
        /// <returns></returns>
        public static SIPSettings getSIPSettingsService()
        {
            // Calling this before initialize or during shutdown only logs; creation still proceeds
            // with whatever meEndpoit holds.
            if (!IsInitialized || IsShuttingDown)
            {
                logger.debug("getSIPSettingsService, ServiceFactory is uninitialized.");
                logger.printStack();
            }
                
            if (sipSettingsInstance == null)
            {
                try
                {
                    sipSettingsInstance = new SIPSettings(meEndpoit);
                    logger.debug("SIPSettings Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return sipSettingsInstance;
        }

        /// <summary>
        /// Returns Firewall service
        /// </summary>
        /// <returns></returns>
        public static Firewall getFirewallService()
        {
            // Same diagnostic as getSIPSettingsService; it does not prevent creation.
            if (!IsInitialized || IsShuttingDown)
            {
                logger.debug("getFirewallService, ServiceFactory is uninitialized.");
                logger.printStack();
            }
            if (firewallInstance == null)
            {
                try
                {
                    firewallInstance = new Firewall(meEndpoit);
                    logger.debug("Firewall Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return firewallInstance;
        }

        /// <summary>
        /// Returns MediaController service
        /// </summary>
        /// <returns></returns>
        public static MediaController getMediaService()
        {
            // No initialization check here. The controller is built from meEndpoit on first call,
            // and its events are removed at shutdown.
            if (mediaControllerInstance == null)
            {
                try
                {
                    mediaControllerInstance = new MediaController(meEndpoit);
                    logger.debug("MediaController Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return mediaControllerInstance;
        }

        /// <summary>
        /// Returns History service
        /// </summary>
        /// <returns></returns>
        public static History getHistoryService()
        {
            if (historyInstance == null)
            {
                try
                {
                    // History wraps the endpoint's CallLog as read at creation time.
                    historyInstance = new History(meEndpoit.CallLog);
                    logger.debug("History Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return historyInstance;
        }

        /// <summary>
        /// Returns LDAPSettings service
        /// </summary>
        /// <returns></returns>
        public static LDAPSettings getLDAPSettingsService()
        {
            if (ldapSettingsInstance == null)
            {
                try
                {
                    // Reaches the LDAP settings through the engine's AddressBook, independently of
                    // the AddressBook service wrapper.
                    ldapSettingsInstance = new LDAPSettings(meEngine.AddressBook.LDAPSettings);
                    logger.debug("LDAPSettings Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return ldapSettingsInstance;
        }

        /// <summary>
        /// Returns NetworkSettings service
        /// </summary>
        /// <returns></returns>
        public static NetworkSettings getNetworkSettingsService()
        {
            if (networkSettingsInstance == null)
            {
                try
                {
                    // Wraps the endpoint's Networking object.
                    networkSettingsInstance = new NetworkSettings(meEndpoit.Networking);
                    logger.debug("NetworkSettings Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return networkSettingsInstance;
        }

        /// <summary>
        /// Returns SystemEnvironment service
        /// </summary>
        /// <returns></returns>
        public static SystemEnvironment getSystemEnvironmentService()
        {
            if (systemEnvironmentInstance == null)
            {
                try
                {
                    // Built from the engine's HardwareCaps object.
                    systemEnvironmentInstance = new SystemEnvironment(meEngine.HardwareCaps);
                    logger.debug("SystemEnvironment Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return systemEnvironmentInstance;
        }

        /// <summary>
        /// Returns Licensing service
        /// </summary>
        /// <returns></returns>
        public static Licensing getLicensingService()
        {
            if (licensingInstance == null)
            {
                try
                {
                    // Wraps the engine's Licensing object.
                    licensingInstance = new Licensing(meEngine.Licensing);
                    logger.debug("Licensing Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return licensingInstance;
        }

        /// <summary>
        /// Returns settings service
        /// </summary>
        /// <returns></returns>
        public static ISettings getSettingsService()
        {
            if (settingsInstance == null)
            {
                try
                {
                    // Uses Common storage; getCallSettingsService builds on this same cached
                    // instance.
                    settingsInstance = new SettingsImpl(meEndpoit, SettingsImpl.StorageType.Common);
                    logger.debug("Settings Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return settingsInstance;
        }

        /// <summary>
        /// Returns DefCallSettings Service.
        /// </summary>
        /// <returns></returns>
        public static DefCallSettings getCallSettingsService()
        {
            if (defCallSettingsInstance == null)
            {
                try
                {
                    // This may create the settings service as a side effect. A failure there
                    // already arrives as a ControllerException, which is logged and rethrown as
                    // InitializationError.
                    defCallSettingsInstance = new DefCallSettings(getSettingsService());
                    logger.debug("Def Call Settings Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }

            return defCallSettingsInstance;
        }

        /// <summary>
        /// Returns certificate store service.
        /// </summary>
        /// <returns></returns>
        public static CertStore getCertStoreService()
        {
            if (certStore == null)
            {
                try
                {
                    // This local settingsInstance shadows the static field. The certificate store
                    // gets its own SettingsImpl over Certificates storage, and the cached Common
                    // settings are neither used nor replaced.
                    ISettings settingsInstance = new SettingsImpl(meEndpoit, SettingsImpl.StorageType.Certificates);
                    certStore = new CertStore(settingsInstance);
                    logger.debug("Certificate Storage Service created");
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return certStore;
        }

        /// <summary>
        /// Returns authorization manager
        /// </summary>
        /// <returns></returns>
        public static Authorization getAuthorizationService()
        {
            // Built eagerly in initialize, so this returns null before it and after shutdown.
            return authorization;
        }

        /// <summary>
        /// Returns remote service
        /// </summary>
        /// <returns></returns>
        public static RemoteService getRemoteService()
        {
            if (remoteService == null)
            {
                try
                {
                    logger.debug("RemoteService initialize");
                    // RemoteService takes no engine reference, so it can be created even before
                    // initialize.
                    remoteService = new RemoteService();
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    throw new ControllerException(ControllerErrorCode.InitializationError);
                }
            }
            return remoteService;
        }

        public static bool isSupportedRemoteMode()
        {
            // Creates the remote service on first use, so a construction failure surfaces here as
            // a ControllerException.
            return getRemoteService().IsRemoteMode;
        }
        #endregion
        #endregion
    }
}
