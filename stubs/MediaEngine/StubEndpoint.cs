// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 004_ConferenceEngine.
using System;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubEndpoint : Endpoint
    {
        readonly Dictionary<string, StubSettings> settings = new Dictionary<string, StubSettings>();

        public StubEndpoint(StubEngineThread thread)
        {
            Thread = thread;
            StubCalls = new StubCalls(this);
            StubCSTASessions = new StubCSTASessions(this);
            StubNetworking = new StubNetworking();
            StubSIPRegistration = new StubSIPRegistration();
        }

        public StubEngineThread Thread { get; }
        public StubCalls StubCalls { get; }
        public StubCSTASessions StubCSTASessions { get; }
        public StubNetworking StubNetworking { get; }
        public StubSIPRegistration StubSIPRegistration { get; }

        /// <summary>The far end of an outgoing call: answers with its SIP Contact, or declines with null. By default it answers.</summary>
        public Func<StubCall, string> RemoteParty { get; set; } = call => call.CallInfo.RemoteURL;

        public Calls Calls => StubCalls;
        public CSTASessions CSTASessions => StubCSTASessions;
        public Networking Networking => StubNetworking;
        public SIPRegistration SIPRegistration => StubSIPRegistration;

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

        public event _IEndpointEvents_OnIncomingCallEventHandler OnIncomingCall;
        public event _IEndpointEvents_OnOutgoingCallEventHandler OnOutgoingCall;
        public event _IEndpointEvents_OnNewCallAllowedStateEventHandler OnNewCallAllowedState;

        internal void RaiseOutgoingCall(StubCall call) => OnOutgoingCall?.Invoke(call);

        public CallLog CallLog => throw new NotImplementedException();
        public FirewallTraversal FirewallTraversal => throw new NotImplementedException();
        public MediaControls MediaControls => throw new NotImplementedException();
        public MicrosoftUCExtensions MicrosoftUCExtensions => throw new NotImplementedException();
        public CertificateProvider CertificateProvider => throw new NotImplementedException();
        public ConferenceServices ConferenceServices => throw new NotImplementedException();
        public Conferences Conferences => throw new NotImplementedException();
        public string InstanceUUID => throw new NotImplementedException();
        public string epid => throw new NotImplementedException();
        public void Test(string testID, string testArgs) => throw new NotImplementedException();
        public event _IEndpointEvents_OnSIPRegistrationStateEventHandler OnSIPRegistrationState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnFirewallTraversalStateEventHandler OnFirewallTraversalState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnNetworkingStateEventHandler OnNetworkingState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnDeviceAvailabilityChangedEventHandler OnDeviceAvailabilityChanged { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnDeviceSelectionChangedEventHandler OnDeviceSelectionChanged { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnIncomingCSTASessionEventHandler OnIncomingCSTASession { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnIncomingCallAsinEventHandler OnIncomingCallAsin { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnAudioInputVolumeChangedEventHandler OnAudioInputVolumeChanged { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnAudioOutputVolumeChangedEventHandler OnAudioOutputVolumeChanged { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnRingingVolumeChangedEventHandler OnRingingVolumeChanged { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnNewConferenceAllowedStateEventHandler OnNewConferenceAllowedState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnIncomingInvitationToConferenceEventHandler OnIncomingInvitationToConference { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCalledIntoConferenceEventHandler OnCalledIntoConference { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnReceivedCallFromConferenceEventHandler OnReceivedCallFromConference { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnConferenceServiceProvisionedEventHandler OnConferenceServiceProvisioned { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCallLogRecordCreatedEventHandler OnCallLogRecordCreated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCallLogRecordUpdatedEventHandler OnCallLogRecordUpdated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCallLogRecordsDeletedEventHandler OnCallLogRecordsDeleted { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnOffHookEventHandler OnOffHook { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnAudioMuteEventHandler OnAudioMute { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IEndpointEvents_OnCertificateRetrievalStateEventHandler OnCertificateRetrievalState { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }
}
