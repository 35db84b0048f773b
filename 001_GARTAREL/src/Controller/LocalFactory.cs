/*
 * Coordinates a single-instance plug-in host with the processes that talk to it over .NET Remoting
 * IPC. Initialize picks server or client mode and a communicator bridge, and derives the channel
 * names from the application mutex name. RegisterServiceType then publishes singleton services on
 * this side's port, and RegisterClientType points proxies at the counterpart's port. Two named
 * interprocess mutexes carry the shared state: one marks that a server exists and the other that
 * it has finished activating. GetMainApplicationState and WaitForActivated read that state.
 * Shutdown releases the mutexes, the bridge and both channels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Resources;
using Microsoft.Win32;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Controller.SametimeConnect;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Utils;
using Shared.Utils.Common;
using SameTime.Meeting;

namespace GARTAREL.Controller
{
    public static class LocalFactory
    {
        /// <summary>
        /// Built from the application mutex name in Initialize, so every process using the same
        /// mutex name computes the same pair of channel names.
        /// </summary>
        private static string serverChannelName;
        private static string clientChannelName;
        private static IpcChannel serverChannel;
        private static IpcChannel clientChannel;
        /// <summary>
        /// True in client mode; it decides which of the two channel names each registration method
        /// uses as this side's name or the counterpart's.
        /// </summary>
        private static bool isRemote;
        private static ICommunicatorBridge _communicatorBridge;

        /// <summary>
        /// Marks that a server instance exists; IsServerRegistered reads its state and server-mode
        /// Initialize enables it.
        /// </summary>
        static InterprocessMutex singleInstanceEvent = new InterprocessMutex(GARTARELApplicationProperties.ApplicationMutex);
        /// <summary>
        /// Marks that the server has finished activating; Activate enables it and IsServerActivated
        /// reads it.
        /// </summary>
        static InterprocessMutex activateInstanceEvent = new InterprocessMutex(GARTARELApplicationProperties.ApplicationMutexActivate);

        public static void Initialize(LocalFactoryProfiles profile, LocalFactoryMode mode)
        {
            // Only a server claims the single-instance mutex, and a second server is refused
            // before it changes any shared state.
            if (mode == LocalFactoryMode.Server)
            {
                if (IsServerRegistered())
                {
                    throw new ControllerException(ControllerErrorCode.AlreadyExist); 
                }

                singleInstanceEvent.Enable = true;
            }
            
            // init local facrory environment
            isRemote = mode == LocalFactoryMode.Client;
            // Office Communicator and Lync share one bridge type; the remote flag tells the bridge
            // whether it runs in the client process.
            switch (profile)
            {
                case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                case LocalFactoryProfiles.MicrosoftLyncPlugin:
                    _communicatorBridge = new MocCommunicatorBridge(isRemote);
                    break;
                case LocalFactoryProfiles.IBMLotusSametimeConnectPlugin:
                    _communicatorBridge = new StCommunicatorBridge(isRemote);
                    break;
                
                default:
                    break;
            }

            // Both names share the mutex prefix, so server and client agree on port names without
            // exchanging them.
            serverChannelName = GARTARELApplicationProperties.ApplicationMutex + "_IPCSERVERCHANNEL";
            clientChannelName = GARTARELApplicationProperties.ApplicationMutex + "_IPCCLIENTCHANNEL";
            _communicatorBridge.Initialize();
        }

        public static void Shutdown()
        {
            // Each resource is released and nulled in turn, so a second Shutdown call skips work
            // already done.
            if (singleInstanceEvent != null)
            {
                singleInstanceEvent.Enable = false;
                singleInstanceEvent = null;
            }

            if (activateInstanceEvent != null)
            {
                activateInstanceEvent.Enable = false;
                activateInstanceEvent = null;
            }

            if (_communicatorBridge != null)
            {
                _communicatorBridge.Shutdown();
                _communicatorBridge = null;
            }

            // Unregisters only channels still known to ChannelServices, which avoids an error for
            // a channel that was never registered or was already removed.
            if (clientChannel != null && ChannelServices.GetChannel(clientChannel.ChannelName) != null)
            {
                ChannelServices.UnregisterChannel(clientChannel);
            }

            if (serverChannel != null && ChannelServices.GetChannel(serverChannel.ChannelName) != null)
            {
                ChannelServices.UnregisterChannel(serverChannel);
            }

            clientChannel = null;
            serverChannel = null;
        }

        public static IMessengerEngine MessengerEngine
        {
            get { return _communicatorBridge.MessengerEngine; }
        }

        public static IContactList ContactList
        {
            get { return _communicatorBridge.ContactList; }
        }

        public static bool IsServerRegistered()
        {
            // Reflects the named mutex, so it can report a server started by another process.
            return singleInstanceEvent.IsEnabled;
        }

        public static bool IsServerActivated()
        {
            return activateInstanceEvent.IsEnabled;
        }

        public static void WaitForActivated(int ms)
        {
            // Polls every 100 ms; for example, ms = 1000 gives 11 checks and at most about 1.1 s
            // of sleeping, and ms below 100 still gives one check.
            int count = ms / 100 + 1;
            for (int i = 0; i < count; i++)
            {
                if (IsServerActivated())
                    break;

                System.Threading.Thread.Sleep(100);
            }
        }

        public static void Activate()
        {
            activateInstanceEvent.Enable = true;
        }

        public static ApplicationState GetMainApplicationState()
        {
            // A missing server gives Failed, a server not yet activated gives Initializing, and an
            // activated one gives Success.
            if (!IsServerRegistered())
            {
                return ApplicationState.Failed;
            }

            if (!IsServerActivated())
            {
                return ApplicationState.Initializing;
            }

            return ApplicationState.Success;
        }

        public static void RegisterServiceType(params Type[] serviceTypes)
        {
            // Restricts the listening channel to the account of the current Windows user.
            SecurityIdentifier sid = WindowsIdentity.GetCurrent().User;
            NTAccount acc = (NTAccount)sid.Translate(typeof(NTAccount));

            // The channel's name and port are this side's own name: the server name in server
            // mode, the client name in client mode.
            Dictionary<string, string> properties = new Dictionary<string, string>
                                                        {
                                                            { "name", isRemote ? clientChannelName : serverChannelName},
                                                            { "authorizedGroup", acc.Value},
                                                            { "portName", isRemote ? clientChannelName : serverChannelName},
                                                            { "exclusiveAddressUse", "false"}
                                                        };

            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            // Full filter level lets the binary formatter deserialize arbitrary types, such as
            // object references passed as arguments.
            serverProvider.TypeFilterLevel = TypeFilterLevel.Full;

            BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();

            if (serverChannel == null)
            {
                serverChannel = new IpcChannel(properties, clientProvider, serverProvider);
            }

            // Once the channel is registered, a later call returns here and registers no further
            // service types.
            if (ChannelServices.GetChannel(serverChannel.ChannelName) != null)
                return; // already registered

            // regist ipc channel
            ChannelServices.RegisterChannel(serverChannel, false);

            // regist singleton socket service object 
            foreach (Type serviceType in serviceTypes)
            {
                RemotingConfiguration.RegisterWellKnownServiceType(serviceType, serviceType.Name, WellKnownObjectMode.Singleton);
            }
        }

        public static void RegisterClientType(params Type[] serviceTypes)
        {
            // Any earlier client channel is dropped, so each call builds the proxy channel afresh.
            if(clientChannel != null && ChannelServices.GetChannel(clientChannel.ChannelName) != null)
            {
                ChannelServices.UnregisterChannel(clientChannel);
                clientChannel = null;
            }
            
            // Uses the well-known World SID, the Everyone group, as the authorized group for this
            // channel.
            SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            NTAccount acc = (NTAccount)sid.Translate(typeof(NTAccount));

            // The channel name is the counterpart's port name, so the URI built from it below
            // reaches the other side's service channel. The port gets a "_sync" suffix, which
            // keeps this channel's own listening port apart from that name.
            Dictionary<string, string> properties = new Dictionary<string, string>
                                                        {
                                                            { "name", isRemote ? serverChannelName : clientChannelName},
                                                            { "authorizedGroup", acc.Value},
                                                            { "portName", (isRemote ? serverChannelName : clientChannelName) + "_sync"},
                                                            { "exclusiveAddressUse", "false"}
                                                        };

            // Null sink providers make the channel use its default formatters.
            BinaryServerFormatterSinkProvider serverProvider = null;
            BinaryClientFormatterSinkProvider clientProvider = null;

            if (clientChannel == null)
            {
                clientChannel = new IpcChannel(properties, clientProvider, serverProvider);
            }

            if (ChannelServices.GetChannel(clientChannel.ChannelName) != null)
                return; // already registered

            // regist ipc channel
            ChannelServices.RegisterChannel(clientChannel, false);

            // regist singleton socket service object 
            foreach (Type serviceType in serviceTypes)
            {
                try
                {
                    string uri = "ipc://" + clientChannel.ChannelName + "/" + serviceType.Name;
                    RemotingConfiguration.RegisterWellKnownClientType(serviceType, uri);
                }
                catch(Exception)
                {
                }
            }
        }

       

        public static LocalFactoryProfiles DetectActiveXProfile()
        {

            // Chooses the profile from the host process name. Only "communicator" gives Office
            // Communicator, and every other name, including unknown ones, falls back to Sametime.
            string procName = Process.GetCurrentProcess().ProcessName;
            
            switch (procName)
            {
                case "sametime":
                    return LocalFactoryProfiles.IBMLotusSametimeConnectPlugin;
               
                case "notes":
                    return LocalFactoryProfiles.IBMLotusSametimeConnectPlugin;
               
                case "communicator":
                    return LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin;
 
                default:
                    return LocalFactoryProfiles.IBMLotusSametimeConnectPlugin;
            }
        }

        public static string GetClientName()
        {
            switch (GARTARELApplicationProperties.PluginLFProfile)
            {
                case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                case LocalFactoryProfiles.MicrosoftLyncPlugin:
                    int major;
                    int minor;
                    int build;
                    int revision;
                    string uiCulture;
                    // For Communicator or Lync, the name returned is the UI culture string
                    // reported with the installed client's version.
                    MocCommunicatorBridge.GetCommunicatorVersion(out major, out minor, out build, out revision, out uiCulture);
                    return uiCulture;
                case LocalFactoryProfiles.IBMLotusSametimeConnectPlugin:
                default:
                    return "Application";
            }
        }

        public static LocalFactoryProfiles GetLocalFactoryProfile(string profile)
        {
            // The match is case-sensitive; any unrecognized value, including null, gives the
            // Office Communicator profile.
            switch (profile)
            {
                case "Sametime":
                    return LocalFactoryProfiles.IBMLotusSametimeConnectPlugin;
                case "Lync":
                    return LocalFactoryProfiles.MicrosoftLyncPlugin;
                case "OCS":
                    return LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin;
                default:
                    return LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin;
            }
        }

        public static bool IsSupportCurrentClientVersion()
        {
            return _communicatorBridge.IsSupportedVersionInstalled;
        }
    }
}
