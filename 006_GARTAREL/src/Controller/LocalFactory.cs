/*
 * Holds the process-wide controller state: two named interprocess mutex wrappers, a communicator
 * bridge chosen by profile or supplied by an optional brand assembly, and the .NET Remoting IPC
 * channels. The mutex wrappers record whether a main instance is registered and whether it has
 * finished activating. Initialize must run first, because it creates the mutexes, sets isRemote,
 * derives the channel names and builds the bridge. RegisterServiceType and RegisterClientType read
 * that state to publish or consume remoted types over IPC. Shutdown disables the mutexes, shuts
 * down the bridge and unregisters the channels, and it nulls every field so a later Initialize
 * starts from scratch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using GARTAREL.Controller.OfficeCommunicator;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Security.Principal;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using Shared.Utils;
using Shared.Model.Common;
using System.Reflection;
using Microsoft.Win32;
namespace GARTAREL.Controller
{
    public static class LocalFactory
    {
        static InterprocessMutex singleInstanceEvent = null;
        static InterprocessMutex activateInstanceEvent = null;

        /// <summary>
        /// Creates each mutex wrapper only when its field is null, so repeated calls keep the same
        /// instances, and a call after Shutdown creates new ones.
        /// </summary>
        public static void InitializeEvents()
        {
            if (singleInstanceEvent == null)
            {
                singleInstanceEvent = 
                    new InterprocessMutex(GARTARELApplicationProperties.ApplicationMutex);
            }

            if (activateInstanceEvent == null)
            {
                activateInstanceEvent =
                    new InterprocessMutex(GARTARELApplicationProperties.ApplicationMutexActivate);
            }
        }

        /// <summary>
        /// This is should be called when application is been started. this ensure clean situation.
        /// </summary>
        public static void Initialize(LocalFactoryProfiles profile, LocalFactoryMode mode)
        {
            InitializeEvents();
            // Only the main application claims the single-instance flag, and it checks the flag
            // first, so a second main instance throws ApplicationIsAlreadyRunning before enabling
            // anything.
            if (mode == LocalFactoryMode.MainApplication)
            {
                if (IsServerRegistered())
                {
                    throw new ControllerException(ControllerErrorCode.ApplicationIsAlreadyRunning);
                }
                
                singleInstanceEvent.Enable = true;
            }

            // isRemote is true only in Client mode; it goes to the bridge constructor and decides
            // which channel name each Register method uses.
            isRemote = mode == LocalFactoryMode.Client;
            // A brand assembly may supply a concrete ICommunicatorBridge taking isRemote; if it
            // does not, the Sametime profile gets StCommunicatorBridge and every other profile
            // gets MocCommunicatorBridge.
            _communicatorBridge = CreateInstanceOf<ICommunicatorBridge>(isRemote)
                ?? (profile == LocalFactoryProfiles.IBMLotusSametimeConnectPlugin
                    ? (ICommunicatorBridge)new SametimeConnect.StCommunicatorBridge(isRemote)
                    : new MocCommunicatorBridge(isRemote));
            // Both names come from the shared mutex name plus fixed suffixes, so the main
            // application and its clients compute identical channel names without exchanging them.
            serverChannelName = GARTARELApplicationProperties.ApplicationMutex + "_IPCSERVERCHANNEL";
            clientChannelName = GARTARELApplicationProperties.ApplicationMutex + "_IPCCLIENTCHANNEL";
            // Bridge initialization runs last, after the channel names are set.
            _communicatorBridge.Initialize();
        }

        /// <summary>
        /// clean all external resources (shared mutex, communicator bridge, IPC channels).
        /// </summary>
        public static void Shutdown()
        {
            // release utilitary resources.            
            if (null != singleInstanceEvent)
            {
                singleInstanceEvent.Enable = false;
                singleInstanceEvent = null;
            }

            if (null != activateInstanceEvent)
            {
                activateInstanceEvent.Enable = false;
                activateInstanceEvent = null;
            }

            if (null != _communicatorBridge)
            {
                _communicatorBridge.Shutdown();
                _communicatorBridge = null;
            }

            // unregister IPC channels
            if (clientChannel != null && null != ChannelServices.GetChannel(clientChannel.ChannelName))
            {
                ChannelServices.UnregisterChannel(clientChannel);                
            }
            
            if (serverChannel != null && null != ChannelServices.GetChannel(serverChannel.ChannelName))
            {
                ChannelServices.UnregisterChannel(serverChannel);
            }
            clientChannel = null;
            serverChannel = null;
        }


        /// <summary>
        /// Returns null before Initialize or after Shutdown, because the bridge field is null then.
        /// </summary>
        public static IMessengerEngine MessengerEngine
        {
            get
            {
                return (_communicatorBridge != null)
                    ? _communicatorBridge.MessengerEngine
                    : null;
            }
        }

        /// <summary>
        /// Like MessengerEngine, this is null whenever no bridge exists.
        /// </summary>
        public static IContactList ContactList
        {
            get
            {
                return (_communicatorBridge != null)
                    ? _communicatorBridge.ContactList
                    : null;
            }
        }
        
        /// <summary>
        /// Set by Initialize; it is the channel name the main application registers and clients
        /// connect to.
        /// </summary>
        private static string serverChannelName;
        
        /// <summary>
        /// Set by Initialize; it is the channel name a client process registers for its own service
        /// side.
        /// </summary>
        private static string clientChannelName;
        
        /// <summary>
        /// Built lazily by RegisterServiceType and cleared by Shutdown.
        /// </summary>
        private static IpcChannel serverChannel;
        
        /// <summary>
        /// Built lazily by RegisterClientType; that method also drops it and builds it again on
        /// each call.
        /// </summary>
        private static IpcChannel clientChannel;

        /// <summary>
        /// Determines if the bridge is remote or local.
        /// </summary>
        private static Boolean isRemote;

        private static ICommunicatorBridge _communicatorBridge;        

        /// <summary>
        /// Determines if there is any other instance of the same application.
        /// </summary>
        public static Boolean IsServerRegistered()
        {
            // False before InitializeEvents has run, because the wrapper is still null.
            return singleInstanceEvent != null && singleInstanceEvent.IsEnabled;
        }

        public static Boolean IsServerActivated()
        {
            return activateInstanceEvent != null && activateInstanceEvent.IsEnabled;
        }

        /// <summary>
        /// Polls the activation flag every 100 ms, returning early once it is set; tries = ms / 100
        /// + 1, so ms = 250 gives 3 checks and at most 300 ms of sleep, and ms = 0 still checks
        /// once and sleeps once. It reports nothing, so callers read IsServerActivated afterwards.
        /// </summary>
        public static void WaitForActivated(int ms)
        {
            const int sleepingInterval = 100;
            int tries = ms / sleepingInterval + 1;
            for (int i = 0; i < tries; ++i)
            {
                if (IsServerActivated())
                {
                    break;
                }

                Thread.Sleep(sleepingInterval);
            }            
        }

        /// <summary>
        /// Does nothing if InitializeEvents has not created the activation mutex.
        /// </summary>
        public static void Activate()
        {
            if (activateInstanceEvent != null)
            {
                activateInstanceEvent.Enable = true;
            }
        }
        
        /// <summary>
        /// It shows progress of initialization for starter app.
        /// </summary>
        /// <returns>Initialization status</returns>
        public static ApplicationState GetMainApplicationState()
        {
            // if Initialize is not called or server is not registered - Failed state
            if (!IsServerRegistered())
            {
                return ApplicationState.Failed;
            }

            // if IpcServerReady event is not set - Initializing state
            if (!IsServerActivated())
            {
                return ApplicationState.Initializing;
            }

            return ApplicationState.Success;
        }

        /// <summary>
        /// Opens this process's serving IPC channel, restricted to the current Windows user's
        /// account name, and publishes each given type as a Singleton under its type name. The main
        /// application uses serverChannelName and a client uses clientChannelName. If the channel
        /// is already registered the method returns early, so types passed to a later call are not
        /// published.
        /// </summary>
        public static void RegisterServiceType(params Type[] serviceTypes)
        {
            // unauthorized users will not have access to server side channel
            var userSID = WindowsIdentity.GetCurrent().User;
            var userNTAccount = (NTAccount)userSID.Translate(typeof(NTAccount));

            Dictionary<string, string> channelProperties =
                new Dictionary<string, string>();

            channelProperties.Add("name", isRemote ? clientChannelName : serverChannelName);
            channelProperties.Add("authorizedGroup", userNTAccount.Value);
            // name must be unique for multicasted channel
            channelProperties.Add("portName", isRemote ? clientChannelName : serverChannelName);
            channelProperties.Add("exclusiveAddressUse", "false");

            BinaryServerFormatterSinkProvider serverProvider =
                new BinaryServerFormatterSinkProvider();

            serverProvider.TypeFilterLevel = TypeFilterLevel.Full;

            BinaryClientFormatterSinkProvider clientProvider =
                new BinaryClientFormatterSinkProvider();

            // create a channel on the server side for our clients
            if (serverChannel == null)
            {
                // The channel is created once and reused, so a later call keeps its original
                // properties even if isRemote has changed.
                serverChannel = new IpcChannel(
                    channelProperties,
                    clientProvider,
                    serverProvider);
            }

            // already registered
            if (null != ChannelServices.GetChannel(serverChannel.ChannelName))
            {
                return;
            }

            // register the channel, do not create a new channel, false means -> do not ensure security
            ChannelServices.RegisterChannel(serverChannel, false);

            foreach (Type type in serviceTypes)
            {
                RemotingConfiguration.RegisterWellKnownServiceType(
                    type, 
                    type.Name, 
                    WellKnownObjectMode.Singleton);
            }            
        }

        /// <summary>
        /// Drops any registered client channel first, so each call rebuilds it with the current
        /// names. It then registers every given type as a well-known client type pointing at the
        /// channel name on the other side. The allowed group is the localized account name of the
        /// Everyone SID.
        /// </summary>
        public static void RegisterClientType(params Type[] serviceTypes)
        {
            if (clientChannel != null && null != ChannelServices.GetChannel(clientChannel.ChannelName))
            {
                ChannelServices.UnregisterChannel(clientChannel);
                clientChannel = null;
            }

            // unauthorized users will not have access to server side channel
            var everyoneSID = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var everyoneNTAccount = (NTAccount)everyoneSID.Translate(typeof(NTAccount));

            Dictionary<string, string> channelProperties =
                new Dictionary<string, string>();

            // The names are the reverse of RegisterServiceType: a client targets
            // serverChannelName, and the main application targets clientChannelName.
            channelProperties.Add("name", isRemote ? serverChannelName : clientChannelName);
            channelProperties.Add("authorizedGroup", everyoneNTAccount.Value);
            // name must be unique for multicasted channel
            channelProperties.Add("portName", 
                (isRemote ? serverChannelName : clientChannelName) + "_sync");
            channelProperties.Add("exclusiveAddressUse", "false");

            // only for unmanaged backward calls
            BinaryServerFormatterSinkProvider serverProvider = null;
            BinaryClientFormatterSinkProvider clientProvider = null;

            // create a channel on the client side for our server            
            if (clientChannel == null)
            {
                clientChannel = new IpcChannel(
                    channelProperties,
                    clientProvider,
                    serverProvider);
            }

            // already registered
            if (null != ChannelServices.GetChannel(clientChannel.ChannelName))
            {
                return;
            }

            // register the channel
            ChannelServices.RegisterChannel(clientChannel, false);
            
            foreach (Type type in serviceTypes)
            {
                // connect self to the server
                try
                {
                    String sObjectUrl = "ipc://" + clientChannel.ChannelName + "/" + type.Name;
                    // A failure here is swallowed per type, so the remaining types are still
                    // registered.
                    RemotingConfiguration.RegisterWellKnownClientType(type, sObjectUrl);
                }
                catch (Exception)
                { 
                    // no connection registered                    
                }                
            }

        }

        /// <summary>
        /// Maps the host process name to a profile: "communicator" gives the Office Communicator
        /// profile, and "sametime", "notes" or any other name gives the Sametime profile.
        /// </summary>
        public static LocalFactoryProfiles DetectActiveXProfile()
        {
            // Detect Lotus process
            string sProcessName = Process.GetCurrentProcess().ProcessName;
            switch (sProcessName)
            {
                case "sametime":
                case "notes":
                    return LocalFactoryProfiles.IBMLotusSametimeConnectPlugin; // Lotus - share
                case "communicator":
                    return LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin; // Microsoft    
            }
            return LocalFactoryProfiles.IBMLotusSametimeConnectPlugin; // default Lotus - share
        }

        /// <summary>
        /// Only the Lync and Office Communicator profiles query the installed client through
        /// MocCommunicatorBridge; every other profile returns the fixed text "Application".
        /// </summary>
        public static string GetClientName()
        {
            switch (GARTARELApplicationProperties.PluginLFProfile)
            {
                case LocalFactoryProfiles.MicrosoftLyncPlugin:
                case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                    int major, minor, build, revision;
                    string clientName;
                    MocCommunicatorBridge.GetCommunicatorVersion(out major, out minor, out build, out revision, out clientName);
                    return clientName;
            }
            return "Application";
        }


        /// <summary>
        /// Matching is exact and case-sensitive; "OCS", any unrecognized text and null all fall to
        /// the Office Communicator profile.
        /// </summary>
        public static LocalFactoryProfiles GetLocalFactoryProfile(String profile)
        {
            switch (profile)
            {
                case "Sametime":
                    return LocalFactoryProfiles.IBMLotusSametimeConnectPlugin;
                case "Lync":
                    return LocalFactoryProfiles.MicrosoftLyncPlugin;
                case "OCS":
                default:
                    return LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin;
            }
        }

        /// <summary>
        /// Requires Initialize to have set the bridge, because the field is read without a check.
        /// </summary>
        public static Boolean IsSupportCurrentClientVersion()
        {
            return _communicatorBridge.IsSupportedVersionInstalled;
        }

        /// <summary>
        /// Resolution runs in two steps. First it calls the static GetType(Type) method on
        /// GARTARELBrand.BrandDependencies in the brand assembly and accepts the result only if it
        /// is concrete. Otherwise it falls back to T itself if T is concrete, and it returns null
        /// otherwise. For example, ICommunicatorBridge with no brand assembly gives null.
        /// </summary>
        public static Type GetTypeOf<T>() where T : class
        {
            // trying to resolve the type throug the BrandDepndencies
            var brandDependencies = BrandAssembly?.GetType("GARTARELBrand.BrandDependencies", false);
            var loaderType = brandDependencies?.GetMethod("GetType", new[] { typeof(Type) })?.Invoke(null, new object[] { typeof(T) }) as Type;
            if (loaderType != null
                && loaderType.IsInterface == false
                && loaderType.IsAbstract == false)
            {
                return loaderType;
            }

            // just verifying if the type could not be loaded directly
            loaderType = typeof(T);
            if (loaderType.IsInterface == false 
                && loaderType.IsAbstract == false)
            {
                return loaderType;
            }

            // not loadable type
            return null;
        }

        /// <summary>
        /// Cached brand assembly; it stays null when loading failed or no brand is present.
        /// </summary>
        private static Assembly brandAssembly;
        /// <summary>
        /// Set before the load attempt, so the load is tried at most once even when it throws.
        /// </summary>
        private static Boolean isBrandAssemblyLoaded;

        /// <summary>
        /// The brand assembly (GARTARELBrand.dll beside GARTAREL), null if there is no brand.
        /// </summary>
        public static Assembly BrandAssembly
        {
            get
            {
                if (!isBrandAssemblyLoaded)
                {
                    isBrandAssemblyLoaded = true;
                    try
                    {
                        brandAssembly = Assembly.Load("GARTARELBrand");
                    }
                    catch (Exception)
                    {
                        brandAssembly = null;
                    }
                }
                return brandAssembly;
            }
        }

        /// <summary>
        /// args go to Activator.CreateInstance, which picks the matching constructor, for example
        /// the single isRemote argument from Initialize. The result is null when no concrete type
        /// resolves or when the instance is not a T.
        /// </summary>
        public static T CreateInstanceOf<T>(params object[] args) where T : class
        {
            var loaderType = GetTypeOf<T>();
            if (loaderType != null)
            {
                return Activator.CreateInstance(loaderType, args) as T;
            }

            return null;
        }

        /// <summary>
        /// Resolves the type through T but casts the instance to B, so the result is null when the
        /// resolved type does not derive from or implement B.
        /// </summary>
        public static B CreateInstanceOf<T, B>(params object[] args) where T : class where B : class
        {
            var loaderType = GetTypeOf<T>();
            if (loaderType != null)
            {
                return Activator.CreateInstance(loaderType, args) as B;
            }

            return null;
        }
    }
}
