// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// The endpoint raises its events on the engine thread; the Raise* methods are how its parts (and a test playing the
// network, the devices or a caller) make it report something.
using System;
using System.Collections.Generic;
using System.Reflection;
using MediaEngineLib;

namespace MediaEngineStub
{
    public partial class StubEndpoint : Endpoint
    {
        readonly Dictionary<string, StubSettings> settings = new Dictionary<string, StubSettings>();

        public StubEndpoint(StubEngineThread thread)
        {
            Thread = thread;
            StubCalls = new StubCalls(this);
            StubCSTASessions = new StubCSTASessions(this);
            StubNetworking = new StubNetworking(this);
            StubSIPRegistration = new StubSIPRegistration(this);
            StubFirewallTraversal = new StubFirewallTraversal(this);
            StubMediaControls = new StubMediaControls(this);
            StubCallLog = new StubCallLog();
            InitializeLync();
        }

        public StubEngineThread Thread { get; }
        public StubCalls StubCalls { get; }
        public StubCSTASessions StubCSTASessions { get; }
        public StubNetworking StubNetworking { get; }
        public StubSIPRegistration StubSIPRegistration { get; }
        public StubFirewallTraversal StubFirewallTraversal { get; }
        public StubMediaControls StubMediaControls { get; }
        public StubCallLog StubCallLog { get; }

        /// <summary>The far end of an outgoing call: answers with its SIP Contact, or declines with null. By default it answers.</summary>
        public Func<StubCall, string> RemoteParty { get; set; } = call => call.CallInfo.RemoteURL;

        /// <summary>Whether the far end of a call we transfer reaches the transfer target. By default it does.</summary>
        public Func<string, bool> TransferTarget { get; set; } = url => true;

        public Calls Calls => StubCalls;
        public CSTASessions CSTASessions => StubCSTASessions;
        public Networking Networking => StubNetworking;
        public SIPRegistration SIPRegistration => StubSIPRegistration;
        public FirewallTraversal FirewallTraversal => StubFirewallTraversal;
        public MediaControls MediaControls => StubMediaControls;
        public CallLog CallLog => StubCallLog;
        public string InstanceUUID { get; } = Guid.NewGuid().ToString();

        public Settings GetSettings(string settingsKey)
        {
            lock (settings)
            {
                StubSettings result;
                if (!settings.TryGetValue(settingsKey, out result))
                    settings[settingsKey] = result = new StubSettings();
                return result;
            }
        }

        /// <summary>A call comes in from remoteURL: it rings until answered, refused or hung up by the caller.</summary>
        public StubCall Ring(string remoteURL, string remoteDisplayName)
        {
            var call = StubCalls.Add(remoteURL, remoteDisplayName, DVCallType.DVCT_Inbound);
            call.Ring();
            Thread.Post(() =>
            {
                OnIncomingCall?.Invoke(call, Missing.Value);
                OnIncomingCallAsin?.Invoke(call, Missing.Value);
            });
            return call;
        }

        public void RaiseOutgoingCall(StubCall call) => OnOutgoingCall?.Invoke(call);
        public void RaiseNewCallAllowedState(bool allowed, DVNewCallAllowedReasonCode reasonCode) => Thread.Post(() => OnNewCallAllowedState?.Invoke(allowed, reasonCode));
        public void RaiseSIPRegistrationState(DVSIPRegistrationState state, DVSIPRegistrationReasonCode reasonCode, int sipResponseCode) =>
            Thread.Post(() => OnSIPRegistrationState?.Invoke(state, reasonCode, sipResponseCode, "", ""));
        public void RaiseNetworkingState(DVNetworkingState state, DVNetworkingReasonCode reasonCode) =>
            Thread.Post(() => OnNetworkingState?.Invoke(state, reasonCode, StubNetworking.contactUrl, StubNetworking.secureContactUrl, StubNetworking.currentSipProxy));
        public void RaiseFirewallTraversalState(DVFirewallTraversalState state, DVFirewallTraversalReasonCode reasonCode, DVFirewallType type) =>
            Thread.Post(() => OnFirewallTraversalState?.Invoke(state, reasonCode, type));
        public void RaiseDeviceAvailabilityChanged() => Thread.Post(() => OnDeviceAvailabilityChanged?.Invoke());
        public void RaiseDeviceSelectionChanged() => Thread.Post(() => OnDeviceSelectionChanged?.Invoke());
        public void RaiseAudioInputVolumeChanged(int value) => Thread.Post(() => OnAudioInputVolumeChanged?.Invoke(value));
        public void RaiseAudioOutputVolumeChanged(int value) => Thread.Post(() => OnAudioOutputVolumeChanged?.Invoke(value));
        public void RaiseRingingVolumeChanged(int value) => Thread.Post(() => OnRingingVolumeChanged?.Invoke(value));
        /// <summary>A headset's mute button is pressed.</summary>
        public void RaiseAudioMute(bool muted) => Thread.Post(() => OnAudioMute?.Invoke(muted));

        public event _IEndpointEvents_OnIncomingCallEventHandler OnIncomingCall;
        public event _IEndpointEvents_OnIncomingCallAsinEventHandler OnIncomingCallAsin;
        public event _IEndpointEvents_OnOutgoingCallEventHandler OnOutgoingCall;
        public event _IEndpointEvents_OnNewCallAllowedStateEventHandler OnNewCallAllowedState;
        public event _IEndpointEvents_OnNewConferenceAllowedStateEventHandler OnNewConferenceAllowedState;
        public event _IEndpointEvents_OnSIPRegistrationStateEventHandler OnSIPRegistrationState;
        public event _IEndpointEvents_OnNetworkingStateEventHandler OnNetworkingState;
        public event _IEndpointEvents_OnFirewallTraversalStateEventHandler OnFirewallTraversalState;
        public event _IEndpointEvents_OnDeviceAvailabilityChangedEventHandler OnDeviceAvailabilityChanged;
        public event _IEndpointEvents_OnDeviceSelectionChangedEventHandler OnDeviceSelectionChanged;
        public event _IEndpointEvents_OnAudioInputVolumeChangedEventHandler OnAudioInputVolumeChanged;
        public event _IEndpointEvents_OnAudioOutputVolumeChangedEventHandler OnAudioOutputVolumeChanged;
        public event _IEndpointEvents_OnRingingVolumeChangedEventHandler OnRingingVolumeChanged;
        public event _IEndpointEvents_OnOffHookEventHandler OnOffHook;
        public event _IEndpointEvents_OnAudioMuteEventHandler OnAudioMute;
        public event _IEndpointEvents_OnCertificateRetrievalStateEventHandler OnCertificateRetrievalState;

        public void Test(string testID, string testArgs) => throw new NotImplementedException();
        public event _IEndpointEvents_OnIncomingCSTASessionEventHandler OnIncomingCSTASession { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnReceivedCallFromConferenceEventHandler OnReceivedCallFromConference { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnConferenceServiceProvisionedEventHandler OnConferenceServiceProvisioned { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCallLogRecordCreatedEventHandler OnCallLogRecordCreated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCallLogRecordUpdatedEventHandler OnCallLogRecordUpdated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCallLogRecordsDeletedEventHandler OnCallLogRecordsDeleted { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }
}
