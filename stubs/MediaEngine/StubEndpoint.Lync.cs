// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared
// (CertificateProvider, Engine, Conference2/Lync) for the LyncServer profile.
// The endpoint's Microsoft parts: the sign-in certificate, the UC extensions the Lync server provisions, the conference
// services and conferences; the Lync server is played by the test through them.
using MediaEngineLib;

namespace MediaEngineStub
{
    public partial class StubEndpoint
    {
        void InitializeLync()
        {
            StubCertificateProvider = new StubCertificateProvider(this);
            StubMicrosoftUCExtensions = new StubMicrosoftUCExtensions();
            StubConferenceServices = new StubConferenceServices(this);
            StubConferences = new StubConferences(this);
        }

        public StubCertificateProvider StubCertificateProvider { get; private set; }
        public StubMicrosoftUCExtensions StubMicrosoftUCExtensions { get; private set; }
        public StubConferenceServices StubConferenceServices { get; private set; }
        public StubConferences StubConferences { get; private set; }

        public CertificateProvider CertificateProvider => StubCertificateProvider;
        public MicrosoftUCExtensions MicrosoftUCExtensions => StubMicrosoftUCExtensions;
        public ConferenceServices ConferenceServices => StubConferenceServices;
        public Conferences Conferences => StubConferences;

        /// <summary>The endpoint id a Lync server knows this endpoint by (SIP instance), from the instance UUID.</summary>
        public string epid => InstanceUUID.Replace("-", "").Substring(0, 10);

        internal void RaiseNewConferenceAllowedState(bool allowed, DVNewConferenceAllowedReasonCode reasonCode) =>
            Thread.Post(() => OnNewConferenceAllowedState?.Invoke(allowed, reasonCode));
        internal void RaiseCertificateRetrievalState(DVCertificateRetrievalState state, DVCertificateRetrievalReasonCode reasonCode, string privateKey, string certificate) =>
            Thread.Post(() => OnCertificateRetrievalState?.Invoke(state, reasonCode, privateKey, certificate));
        internal void RaiseIncomingInvitationToConference(StubConference conference, string fromURI, string fromDisplayName) =>
            Thread.Post(() => OnIncomingInvitationToConference?.Invoke(conference, null, fromURI, fromDisplayName, DVParticipantMediaMode.DVPMM_AudioVideo));
        /// <summary>Raised on the engine thread once the conference's call has taken this endpoint into the conference.</summary>
        internal void RaiseCalledIntoConference(StubConference conference, StubCall call) => OnCalledIntoConference?.Invoke(conference, call);

        public event _IEndpointEvents_OnIncomingInvitationToConferenceEventHandler OnIncomingInvitationToConference;
        public event _IEndpointEvents_OnCalledIntoConferenceEventHandler OnCalledIntoConference;
    }
}
