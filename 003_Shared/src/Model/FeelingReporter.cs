/*
 * Tracks the endpoint's firewall, network, call and conference permission, and media-device
 * status, and republishes each change as an event for the rest of the application. The constructor
 * attaches handlers to the endpoint and to the LDAP and engine services, then init seeds every
 * value from the endpoint's current properties. Handlers convert the media-engine DV enums through
 * NetworkExtension and the Firewall and SIPSettings helpers, then assign properties whose setters
 * raise an event only when the value differs. Network and firewall state go through
 * SurgeSuppressor, so their change events come from a timer only after a value has held for over
 * five seconds. The NotifyControl events pass every raw notification straight through.
 */
using System;
using MediaEngineLib;
using Shared.Events;

namespace Shared.Model
{
    public partial class FeelingReporter
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof (FeelingReporter));

        private readonly Endpoint endpoint;
        /// <summary>
        /// Debounces FirewallState; its Value is the committed state that init seeded or
        /// OnFirewallStateChange last reported.
        /// </summary>
        private readonly SurgeSuppressor<FirewallState> firewallStateController;
        /// <summary>
        /// Reason codes, unlike the two suppressed states, are stored directly and reported at once
        /// with no delay.
        /// </summary>
        private FirewallTraversalReasonCode firewallReasonCode;
        private readonly SurgeSuppressor<NetworkingState> networkingStateController;
        private NetworkingReasonCode networkingReasonCode;
        private NewCallAllowedReasonCode newCallAllowedReasonCode;
        private bool newSessionAllow;
        private NewConferenceAllowedReasonCode newConferenceAllowedReasonCode;
        private bool newConferenceAllow;
        /// <summary>
        /// Each device field holds one of three outcomes, computed by the same rule in init and
        /// CheckDeviceAvailabilityChanging; before init it holds the enum's default value.
        /// </summary>
        private DeviceAvailability audioInputDevice;
        private DeviceAvailability audioOutputDevice;
        private DeviceAvailability ringingDevice;
        private DeviceAvailability videoDevice;
        /// <summary>
        /// Guards init so that seeding and its events happen once; the constructor already calls
        /// init, so any later public call returns at once.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Raised by the suppressor's timer callback with the previous and new committed state, so
        /// handlers run on a thread-pool thread rather than the thread that wrote the value.
        /// </summary>
        public CustomEvent<FirewallState, FirewallState> OnFirewallStateChange =
            new CustomEvent<FirewallState, FirewallState>();

        public CustomEvent<FirewallTraversalReasonCode, FirewallTraversalReasonCode> OnFirewallReasonCodeChange =
            new CustomEvent<FirewallTraversalReasonCode, FirewallTraversalReasonCode>();

        public CustomEvent<NetworkingState, NetworkingState> OnNetworkStateChanged =
            new CustomEvent<NetworkingState, NetworkingState>();

        /// <summary>
        /// Carries the committed network state alongside the new reason code, not a previous/new
        /// pair like the other change events.
        /// </summary>
        public CustomEvent<NetworkingState, NetworkingReasonCode> OnNetworkReasonCodeChanged =
            new CustomEvent<NetworkingState, NetworkingReasonCode>();

        public CustomEvent<NewCallAllowedReasonCode, NewCallAllowedReasonCode> OnNewCallAllowedReasonCodeChanged =
            new CustomEvent<NewCallAllowedReasonCode, NewCallAllowedReasonCode>();

        public CustomEvent<bool, bool> OnNewSessionAllowChanged = new CustomEvent<bool, bool>();

        public CustomEvent<NewConferenceAllowedReasonCode, NewConferenceAllowedReasonCode>
            OnNewConferenceAllowedReasonCodeChanged =
                new CustomEvent<NewConferenceAllowedReasonCode, NewConferenceAllowedReasonCode>();

        public CustomEvent<bool, bool> OnNewConferenceAllowChanged = new CustomEvent<bool, bool>();

        public CustomEvent<DeviceAvailability, DeviceAvailability> OnAudioInputDevicesChanged =
            new CustomEvent<DeviceAvailability, DeviceAvailability>();

        public CustomEvent<DeviceAvailability, DeviceAvailability> OnAudioOutputDevicesChanged =
            new CustomEvent<DeviceAvailability, DeviceAvailability>();

        public CustomEvent<DeviceAvailability, DeviceAvailability> OnRingingDeviceChanged =
            new CustomEvent<DeviceAvailability, DeviceAvailability>();

        public CustomEvent<DeviceAvailability, DeviceAvailability> OnVideoDevicesChanged =
            new CustomEvent<DeviceAvailability, DeviceAvailability>();

        /// <summary>
        /// The NotifyControl events forward each engine notification as it arrives, whether or not
        /// anything changed; for SIP registration the certificate argument is dropped and only
        /// stsURI is passed on.
        /// </summary>
        public CustomEvent<SIPRegistrationState, SIPRegistrationReasonCode, int, string> OnRegistrationStateNotifyControl
            =
            new CustomEvent<SIPRegistrationState, SIPRegistrationReasonCode, int, string>();

        public CustomEvent<NetworkingState, NetworkingReasonCode, string, string, string> OnNetworkingStateNotifyControl
            =
            new CustomEvent<NetworkingState, NetworkingReasonCode, string, string, string>();

        public CustomEvent<FirewallTraversalState, FirewallTraversalReasonCode, FirewallType>
            OnFirewallStateNotifyControl =
                new CustomEvent<FirewallTraversalState, FirewallTraversalReasonCode, FirewallType>();

        /// <summary>
        /// The DateTime? slot is filled from a non-nullable DateTime in controller_LDAPStateChange,
        /// so values arriving by that path are never null.
        /// </summary>
        public CustomEvent<LDAP_Status, DateTime?> OnLDAPStateNotifyControl =
            new CustomEvent<LDAP_Status, DateTime?>();

        /// <summary>
        /// The suppressors must exist before init runs because init writes through them; AddEvents
        /// runs first, so handlers are attached before the starting values are read.
        /// </summary>
        public FeelingReporter(Endpoint endpoint)
        {
            this.endpoint = endpoint;
            networkingStateController = new SurgeSuppressor<NetworkingState>(OnNetworkStateChanged);
            firewallStateController = new SurgeSuppressor<FirewallState>(OnFirewallStateChange);
            AddEvents();
            init();

        }

        /// <summary>
        /// Handlers keep the cached state in step with the endpoint, while the engine's session
        /// created and removed events re-read IsNewSessionAllow.
        /// </summary>
        private void AddEvents()
        {
            endpoint.OnNewCallAllowedState += endpoint_OnNewCallAllowedState;
            endpoint.OnNewConferenceAllowedState += endpoint_OnNewConferenceAllowedState;
            endpoint.OnSIPRegistrationState += endpoint_OnSIPRegistrationState;
            endpoint.OnNetworkingState += endpoint_OnNetworkingState;
            endpoint.OnFirewallTraversalState += endpoint_OnFirewallTraversalState;
            endpoint.OnDeviceSelectionChanged += endpoint_OnDeviceSelectionChanged;
            ServiceFactory.getLDAPSettingsService().OnStateChange.EventHandler += controller_LDAPStateChange;
            ServiceFactory.getEngineService().OnSessionCreated.EventHandler += controller_OnSessionCreated;
            ServiceFactory.getEngineService().OnSessionRemoved.EventHandler += controller_OnSessionRemoved;
        }

        public void init()
        {
            if (initialized) return;
            initialized = true;
        
            // Seeds the committed values through Value, which raises no event. The later
            // FirewallState and NetworkState writes go through NextValue, so a real state that
            // differs is reported later as a change from these seeds. For example, with seed
            // Disabled and an endpoint connected with DV_Success, OnFirewallStateChange fires
            // (Disabled, Success) about six seconds later.
            firewallStateController.Value = FirewallState.Disabled;
            // In remote mode the network starts committed as down. FirewallState's setter ignores
            // writes while NetworkState is NetworkDown, so the firewall assignment below is then
            // skipped and the state stays Disabled.
            if (ServiceFactory.isSupportedRemoteMode())
                networkingStateController.Value = NetworkingState.NetworkDown;
            else
                networkingStateController.Value = NetworkingState.NetworkActive;
            // Written to the field directly, so no OnFirewallReasonCodeChange fires for the
            // starting code.
            firewallReasonCode = ServiceFactory.getFirewallService().Reason;
            if (endpoint.FirewallTraversal.State == DVFirewallTraversalState.DV_NoFirewall)
                FirewallState = FirewallState.Disabled;
            else
            {
                // Success needs both a DV_Success reason and the connected state; connecting, or
                // connected with any other reason, counts as Failed.
                if (endpoint.FirewallTraversal.reasonCode == DVFirewallTraversalReasonCode.DV_Success &&
                    endpoint.FirewallTraversal.State == DVFirewallTraversalState.DV_ConnectedToFirewallTraversalServer)
                    FirewallState = FirewallState.Success;
                else
                    FirewallState = FirewallState.Failed;
            }
            // Goes through the property, so a code that differs from the field's default raises
            // OnNetworkReasonCodeChanged, carrying the committed seed state.
            NetworkReasonCode = endpoint.Networking.reasonCode.getNetworkingReasonCode();
            // InitializationPending is presented as NetworkActive whatever state the engine
            // reports, both here and in endpoint_OnNetworkingState.
            if (NetworkReasonCode == NetworkingReasonCode.InitializationPending)
            {
                NetworkState = NetworkingState.NetworkActive;
            }
            else
            {
                NetworkState = endpoint.Networking.State.getNetworkingState();
            }
            // These four values are written to fields, so no events fire. Conference permission
            // starts as Unknown and false and changes only when the endpoint reports a
            // conference-allowed state.
            newCallAllowedReasonCode = endpoint.Calls.reasonCode.getNewCallAllowedReasonCode();
            newSessionAllow = ServiceFactory.getEngineService().IsNewSessionAllow;
            newConferenceAllowedReasonCode = NewConferenceAllowedReasonCode.Unknown;
            newConferenceAllow = false;
            // Device properties go through their setters, so each one that differs from its
            // default fires its event, before code outside the constructor can have attached
            // handlers.
            if (endpoint.MediaControls.ActiveAudioInput != null)
                AudioInputDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableAudioInputDevices.Count == 0)
                    AudioInputDevice = DeviceAvailability.DevicesAbsent;
                else
                    AudioInputDevice = DeviceAvailability.FreeDeviceAbsent;
            }
            if (endpoint.MediaControls.ActiveAudioOutput != null)
                AudioOutputDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableAudioOutputDevices.Count == 0)
                    AudioOutputDevice = DeviceAvailability.DevicesAbsent;
                else
                    AudioOutputDevice = DeviceAvailability.FreeDeviceAbsent;
            }
            if (endpoint.MediaControls.ActiveRingingDevice != null)
                RingingDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableAudioRingingDevices.Count == 0)
                    RingingDevice = DeviceAvailability.DevicesAbsent;
                else
                    RingingDevice = DeviceAvailability.FreeDeviceAbsent;
            }
            if (endpoint.MediaControls.ActiveVideoInput != null)
                VideoDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableVideoInputDevices.Count == 0)
                    VideoDevice = DeviceAvailability.DevicesAbsent;
                else
                    VideoDevice = DeviceAvailability.FreeDeviceAbsent;
            }
        }

        /// <summary>
        /// The setter compares first and fires (old, new) before storing, so a handler that reads
        /// the property during the event still sees the old value; the other plain setters follow
        /// the same order except NetworkReasonCode.
        /// </summary>
        public bool NewSessionAllow
        {
            set
            {
                if (value == newSessionAllow)
                    return;
                OnNewSessionAllowChanged.fire(newSessionAllow, value);
                newSessionAllow = value;
            }
            get { return newSessionAllow; }
        }

        public bool NewConferenceAllow
        {
            set
            {
                if (value == newConferenceAllow)
                    return;
                OnNewConferenceAllowChanged.fire(newConferenceAllow, value);
                newConferenceAllow = value;
            }
            get { return newConferenceAllow; }
        }

        /// <summary>
        /// Writes are dropped entirely while the committed network state is NetworkDown and are
        /// otherwise only queued. The getter returns the committed value, so a read right after a
        /// write can return the previous state for about five to six seconds.
        /// </summary>
        public FirewallState FirewallState
        {
            set
            {
                if (NetworkState == NetworkingState.NetworkDown)
                    return;
                firewallStateController.NextValue = value;
            }
            get { return firewallStateController.Value; }
        }

        public FirewallTraversalReasonCode FirewallReasonCode
        {
            set
            {
                if (value == firewallReasonCode)
                    return;
                OnFirewallReasonCodeChange.fire(firewallReasonCode, value);
                firewallReasonCode = value;
            }
            get { return firewallReasonCode; }
        }

        /// <summary>
        /// There is no equality guard here because the suppressor ignores a value equal to the
        /// pending one. A write that restores the committed value before the delay ends cancels the
        /// pending change without raising an event.
        /// </summary>
        public NetworkingState NetworkState
        {
            set { networkingStateController.NextValue = value; }
            get { return networkingStateController.Value; }
        }

        public NetworkingReasonCode NetworkReasonCode
        {
            set
            {
                // The field is stored before firing, so handlers already see the new code through
                // the property. The event's first argument is the committed network state, which
                // may still be delayed, not the old code.
                if (value == networkingReasonCode)
                    return;
                networkingReasonCode = value;
                logger.debug("Fire OnNetworkReasonCodeChanged: {0}", value);
                OnNetworkReasonCodeChanged.fire(networkingStateController.Value, networkingReasonCode);
            }
            get { return networkingReasonCode; }
        }

        public NewCallAllowedReasonCode NewCallAllowedReasonCode
        {
            set
            {
                if (value == newCallAllowedReasonCode)
                    return;
                OnNewCallAllowedReasonCodeChanged.fire(newCallAllowedReasonCode, value);
                newCallAllowedReasonCode = value;
            }
            get { return newCallAllowedReasonCode; }
        }

        public NewConferenceAllowedReasonCode NewConferenceAllowedReasonCode
        {
            set
            {
                if (value == newConferenceAllowedReasonCode)
                    return;
                OnNewConferenceAllowedReasonCodeChanged.fire(newConferenceAllowedReasonCode, value);
                newConferenceAllowedReasonCode = value;
            }
            get { return newConferenceAllowedReasonCode; }
        }

        public DeviceAvailability AudioInputDevice
        {
            set
            {
                if (value == audioInputDevice)
                    return;
                OnAudioInputDevicesChanged.fire(audioInputDevice, value);
                audioInputDevice = value;
            }
            get { return audioInputDevice; }
        }

        public DeviceAvailability AudioOutputDevice
        {
            set
            {
                if (value == audioOutputDevice)
                    return;
                OnAudioOutputDevicesChanged.fire(audioOutputDevice, value);
                audioOutputDevice = value;
            }
            get { return audioOutputDevice; }
        }

        public DeviceAvailability RingingDevice
        {
            set
            {
                if (value == ringingDevice)
                    return;
                OnRingingDeviceChanged.fire(ringingDevice, value);
                ringingDevice = value;
            }
            get { return ringingDevice; }
        }

        public DeviceAvailability VideoDevice
        {
            set
            {
                if (value == videoDevice)
                    return;
                OnVideoDevicesChanged.fire(videoDevice, value);
                videoDevice = value;
            }
            get { return videoDevice; }
        }

        /// <summary>
        /// Reads the endpoint live rather than the cached properties: true only when traversal is
        /// connecting or connected while SIP registration is DV_NotRegistered.
        /// </summary>
        public bool IsSipFirewallConflict
        {
            get
            {
                var badFirewall = endpoint.FirewallTraversal.State == DVFirewallTraversalState.DV_ConnectedToFirewallTraversalServer ||
                                  endpoint.FirewallTraversal.State == DVFirewallTraversalState.DV_ConnectingToFirewallTraversalServer;
                var badSip = endpoint.SIPRegistration.State == DVSIPRegistrationState.DV_NotRegistered;
                return badFirewall && badSip;
            }
        }

        /// <summary>
        /// The newState flag is not used; permission is re-read from the engine service after the
        /// reason code has been reported.
        /// </summary>
        private void endpoint_OnNewCallAllowedState(bool newState, DVNewCallAllowedReasonCode reasonCode)
        {
            NewCallAllowedReasonCode = reasonCode.getNewCallAllowedReasonCode();
            NewSessionAllow = ServiceFactory.getEngineService().IsNewSessionAllow;
        }

        private void endpoint_OnNewConferenceAllowedState(bool newState, DVNewConferenceAllowedReasonCode reasonCode)
        {
            NewConferenceAllowedReasonCode = reasonCode.getNewConferenceAllowedReasonCode();
            NewConferenceAllow = ServiceFactory.getEngineService().IsConferencesAvailable;
        }

        private void endpoint_OnSIPRegistrationState(DVSIPRegistrationState newState,
            DVSIPRegistrationReasonCode reasonCode, int SIPResponseCode, string certificate, string stsURI)
        {
            OnRegistrationStateNotifyControl.fire(SIPSettings.getSIPRegistrationState(newState),
                SIPSettings.getSIPRegistrationReasonCode(reasonCode), SIPResponseCode, stsURI);
        }

        /// <summary>
        /// The reason code is updated first, so its event carries the previously committed state.
        /// For example, DVN_InitializationPending with NetworkDown queues NetworkActive, while
        /// OnNetworkingStateNotifyControl still reports NetworkDown and InitializationPending at
        /// once.
        /// </summary>
        private void endpoint_OnNetworkingState(DVNetworkingState newState, DVNetworkingReasonCode reasonCode,
            string contactUrl, string secureContactUrl, string currentSipProxy)
        {
            logger.debug("endpoint_OnNetworkingState {0}", newState);
            NetworkReasonCode = reasonCode.getNetworkingReasonCode();

            if (NetworkReasonCode == NetworkingReasonCode.InitializationPending)
            {
                NetworkState = NetworkingState.NetworkActive;
            }
            else
            {
                NetworkState = newState.getNetworkingState();
            }


            // Raised on every notification with the raw mapped values, bypassing both the
            // InitializationPending override and the delay.
            OnNetworkingStateNotifyControl.fire(newState.getNetworkingState(), reasonCode.getNetworkingReasonCode(),
                contactUrl, secureContactUrl, currentSipProxy);
        }

        private void endpoint_OnFirewallTraversalState(DVFirewallTraversalState newState,
            DVFirewallTraversalReasonCode reasonCode, DVFirewallType firewallType)
        {
            // The control event always fires first; the reason and state updates below are skipped
            // while the committed network state is down.
            OnFirewallStateNotifyControl.fire(Firewall.getFirewallTraversalState(newState), Firewall.getFirewallTraversalReasonCode(reasonCode), Firewall.getFirewallType(firewallType));
            if (NetworkState == NetworkingState.NetworkDown)
                return;
            FirewallReasonCode = Firewall.getFirewallTraversalReasonCode(reasonCode);
            // State is derived from the endpoint's current FirewallTraversal properties, not from
            // the newState and reasonCode arguments, using the same rule as init.
            if (endpoint.FirewallTraversal.State == DVFirewallTraversalState.DV_NoFirewall)
                FirewallState = FirewallState.Disabled;
            else
            {
                if (endpoint.FirewallTraversal.reasonCode == DVFirewallTraversalReasonCode.DV_Success &&
                    endpoint.FirewallTraversal.State == DVFirewallTraversalState.DV_ConnectedToFirewallTraversalServer)
                    FirewallState = FirewallState.Success;
                else
                    FirewallState = FirewallState.Failed;
            }
        }

        private void controller_LDAPStateChange(LDAPSettings sender, LDAP_Status p1, DateTime p2)
        {
            OnLDAPStateNotifyControl.fire(p1, p2);
        }

        /// <summary>
        /// Any selection change re-evaluates all four device kinds.
        /// </summary>
        private void endpoint_OnDeviceSelectionChanged()
        {
            CheckDeviceAvailabilityChanging();
        }

        /// <summary>
        /// For each device kind, an active device gives DeviceAvailable; otherwise an empty
        /// available list gives DevicesAbsent and a non-empty one gives FreeDeviceAbsent. For
        /// example, two cameras listed with ActiveVideoInput null yields FreeDeviceAbsent. Only the
        /// kinds whose result changed fire events.
        /// </summary>
        public void CheckDeviceAvailabilityChanging()
        {
            if (endpoint.MediaControls.ActiveAudioInput != null)
                AudioInputDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableAudioInputDevices.Count == 0)
                    AudioInputDevice = DeviceAvailability.DevicesAbsent;
                else
                {
                    AudioInputDevice = DeviceAvailability.FreeDeviceAbsent;
                }
            }
            if (endpoint.MediaControls.ActiveAudioOutput != null)
                AudioOutputDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableAudioOutputDevices.Count == 0)
                    AudioOutputDevice = DeviceAvailability.DevicesAbsent;
                else
                    AudioOutputDevice = DeviceAvailability.FreeDeviceAbsent;
            }
            if (endpoint.MediaControls.ActiveRingingDevice != null)
                RingingDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableAudioRingingDevices.Count == 0)
                    RingingDevice = DeviceAvailability.DevicesAbsent;
                else
                    RingingDevice = DeviceAvailability.FreeDeviceAbsent;
            }
            if (endpoint.MediaControls.ActiveVideoInput != null)
                VideoDevice = DeviceAvailability.DeviceAvailable;
            else
            {
                if (endpoint.MediaControls.AvailableVideoInputDevices.Count == 0)
                    VideoDevice = DeviceAvailability.DevicesAbsent;
                else
                    VideoDevice = DeviceAvailability.FreeDeviceAbsent;
            }
        }

        /// <summary>
        /// Creating or removing a session can change IsNewSessionAllow, so both session events
        /// re-read it, and the setter fires only if the value changed.
        /// </summary>
        private void controller_OnSessionRemoved(Engine sender, Session param)
        {
            NewSessionAllow = ServiceFactory.getEngineService().IsNewSessionAllow;
        }

        private void controller_OnSessionCreated(Engine sender, Session param)
        {
            NewSessionAllow = ServiceFactory.getEngineService().IsNewSessionAllow;
        }
    }
}
