using System.Collections.ObjectModel;
using System.Linq;
using MediaEngineLib;
using MediaEngineStub;
using Shared.Common;
using Shared.Extension;
using Shared.Model;
using Shared.Model.Conference2;
using Shared.Model.Session2;
using Xunit;
using static GARTAREL.Tests.Model.ModelHarness;

namespace GARTAREL.Tests.Model
{
    /// <summary>The LyncServer profile (ConferenceServerType.MicrosoftLync): sign-in, phone numbers and Lync conferences,
    /// driven as SipRegistrationManager, LyncRemoteController and the windows drive them; the test plays the Lync server.</summary>
    [Collection("C3")]
    public class LyncTests
    {
        const string Sts = "https://pool.example.com/CertProv/CertProvisioningService.svc";
        const string FocusFactory = "sip:me@example.com;gruu;opaque=app:conf:focusfactory";
        const string Meeting = "sip:alice@example.com;gruu;opaque=app:conf:focus:id:M1";
        const string Bob = "sip:bob@example.com", Carol = "sip:carol@example.com";

        [Fact]
        public void SignInCertificate_ObtainedAndRegistered_RefusedForWrongPassword()
        {
            using (var h = new ModelHarness(ConferenceServerType.MicrosoftLync))
            {
                // the Lync server: its registrar asks for a certificate from its STS, which knows me/secret once it answers
                var provider = h.Endpoint.StubCertificateProvider;
                h.Endpoint.StubSIPRegistration.MSSecurityTokenServiceURI = Sts;
                h.Endpoint.StubSIPRegistration.Registrar = r => r.ClientCertificate != "" && r.ClientCertificate == provider.certificate ? 200 : 401;
                var sip = ServiceFactory.getSIPSettingsService();
                sip.OnRegistrationStateChange.EventHandler += s => h.Tell("registration " + s.RegistrarState + " " + s.RegistrarReason);
                sip.CertificateProvider.OnCertificateRetrievalStateChange.EventHandler += (c, state, reason) => h.Tell("certificate " + state + " " + reason);
                Ui(() =>
                {
                    sip.SetRegistrationOptions("sip:me@example.com", "sip:pool.example.com", "me", "wrong");
                    sip.IsRegistationEnabled = true;
                });
                h.Expect("registration NotRegistered AuthenticationFailed");
                Assert.True(Ui(() => sip.IsMsSecurityTokenServiceAvailable));

                Obtain(sip, "me", "secret");
                h.Expect("certificate Obtaining Ok", "certificate NotObtained Failed"); // the STS does not answer
                provider.Sts = (aor, user, password) => user == "me" && password == "secret";
                Obtain(sip, "me", "wrong");
                h.Expect("certificate NotObtained AuthenticationFailed");
                Assert.False(Ui(() => sip.CertificateProvider.IsCertificateAvailable));
                Obtain(sip, "me", "secret");
                h.Expect("certificate Obtained Ok");
                Assert.Equal(Sts + " pool.example.com " + h.Endpoint.epid, provider.StsURI + " " + provider.Host + " " + provider.Epid);
                // SipRegistrationManager.ApplyObtainedCertificate
                Ui(() => sip.SetCertificateOptions(sip.CertificateProvider.Certificate, sip.CertificateProvider.PrivateKey));
                h.Expect("registration Registered Success");
            }
        }

        /// <summary>What SipRegistrationManager.ObtainCertificate asks of the model.</summary>
        static void Obtain(SIPSettings sip, string user, string password) => Ui(() =>
        {
            sip.CertificateProvider.MsSecurityTokenServiceUri = sip.MsSecurityTokenServiceUri;
            sip.CertificateProvider.Host = sip.RegistrarURL.RemoveSipPrefix();
            sip.CertificateProvider.ObtainCertificate(sip.SIPURI, user, password);
        });

        [Fact]
        public void PhoneNumber_DialledAfterNormalization()
        {
            using (var h = new ModelHarness(ConferenceServerType.MicrosoftLync))
            {
                var provisioned = h.Endpoint.StubMicrosoftUCExtensions;
                provisioned.EnterpriseVoice = provisioned.AudioVideo = true;
                provisioned.DialPlan = s => s.Length == 10 ? "tel:+1" + s : null;
                provisioned.EmergencyNumbers.Add("911");
                Assert.True(Ui(() => EngineService.TelephonyEnabled && EngineService.AudioVideoEnabled));
                // LyncRemoteController.CallPhoneNumber: the contact's number, normalized, called audio only
                var dave = Ui(() => h.Watch("dave", EngineService.CreateSession(
                    ContactFactory.CreateSimpleContact(EngineService.NormalizeEndpointURI("tel:4255550100"), "Dave"), MediaMode.AudioOnly)));
                h.Expect("dave InCall");
                Assert.Equal("tel:+14255550100", h.EngineCall(dave).CallInfo.RemoteURL);
                Assert.False(Ui(() => dave.isEmergencyCall()));
                Assert.Equal("911", Ui(() => EngineService.GetEmergencyNumber(EngineService.NormalizeEndpointURI("911"))));
            }
        }

        /// <summary>The Lync server provisions its conference service; the UI is told of each conference session and its participants.</summary>
        static StubConferences PlayLyncServer(ModelHarness h)
        {
            h.Endpoint.StubConferenceServices.Provision(FocusFactory);
            h.Settle();
            Assert.True(Ui(() => EngineService.IsConferencesAvailable));
            EngineService.OnSessionCreated.EventHandler += (e, s) => { if (s.Conference.IsConference) Watch(h, "conference", s); };
            return h.Endpoint.StubConferences;
        }

        static Session Watch(ModelHarness h, string name, Session s)
        {
            h.Watch(name, s);
            s.OnConferenceParticipantsChanged.EventHandler += (x, all) => h.Tell(name + " participants " + string.Join(",", all.Where(p => !p.IsSelf).Select(p => p.Url)));
            s.OnCallParticipantStatusChanged.EventHandler += (x, p, status) => { if (!p.IsSelf) h.Tell(p.Url + " " + status); };
            return s;
        }

        static Collection<ISimpleContact> Contacts(params string[] urls) => new Collection<ISimpleContact>(urls.Select(u => ContactFactory.CreateSipContact(u)).ToList());

        [Fact]
        public void LyncConference_CreatedWithParticipants_CallConverted()
        {
            using (var h = new ModelHarness(ConferenceServerType.MicrosoftLync))
            {
                PlayLyncServer(h).Joins = uri => uri != Carol; // carol does not take the invitation
                Assert.True(Ui(() => EngineService.CreateConference(Contacts(Bob, Carol), MediaMode.AudioVideo)));
                h.Expect("conference InCall");
                h.Expect(Bob + " InCall");
                h.Expect(Carol + " Closed", "conference participants " + Bob);

                var dave = Watch(h, "dave", h.InCall("dave"));
                Assert.True(Ui(() => EngineService.ConvertCallToConference(dave, Contacts("sip:erin@example.com"))));
                h.Expect("dave participants sip:dave@example.com,sip:erin@example.com");
                h.Expect("sip:erin@example.com InCall");
                h.Settle();
                Assert.Equal(SessionStatus.InCall, Ui(() => dave.State.Status));
                Assert.Equal(Ui(() => dave.Conference.Uri), h.EngineCall(dave).CallInfo.RemoteURL); // the session holds the conference's call
                Assert.Equal(2, Ui(() => EngineService.Sessions.Count));
                Assert.Equal(DVCallState.DVCS_FINISHED, h.Endpoint.StubCalls.Created.Single(c => c.CallInfo.RemoteURL == "sip:dave@example.com").State); // dave came in by transfer
            }
        }

        [Fact]
        public void LyncConference_JoinedByUrl()
        {
            using (var h = new ModelHarness(ConferenceServerType.MicrosoftLync))
            {
                var server = PlayLyncServer(h);
                server.Meetings[Meeting] = new[] { "sip:alice@example.com" };
                // the Lync toolbar's Join (RemoteController.JoinConference, Engine.TryJoinConference)
                Assert.True(Ui(() => EngineService.JoinConference(Meeting, "conversation-1", MediaMode.AudioVideo)));
                h.Expect("conference InCall", "conference participants sip:alice@example.com");
                Assert.Equal(Meeting, Ui(() => EngineService.ActiveSession.Conference.Uri));
                Assert.Equal("conversation-1", server.Created.Single().ConversationID);

                var closed = Ui(() => EngineService.ActiveSession);
                EngineService.OnSessionRemoved.EventHandler += (e, s) => { closed = s; h.Tell("removed"); };
                Assert.True(Ui(() => EngineService.JoinConference(Meeting + "0", "conversation-2", MediaMode.AudioVideo))); // no such meeting
                h.Expect("conference Closed");
                h.Expect("removed");
                Assert.Equal(ConferenceEndReasonCode.ConferenceDoesntExist, Ui(() => closed.Conference.EndReasonCode));
            }
        }

        [Fact]
        public void LyncInvitation_Answered()
        {
            using (var h = new ModelHarness(ConferenceServerType.MicrosoftLync))
            {
                var server = PlayLyncServer(h);
                server.Meetings[Meeting] = new[] { "sip:alice@example.com", Bob };
                server.Invite(Meeting, "sip:alice@example.com", "Alice");
                h.Expect("inbound Alice");
                var invitation = Ui(() => Watch(h, "alice", EngineService.InboundSessions.Single()));
                Assert.Equal(SessionStatus.Ringing, Ui(() => invitation.State.Status));
                Ui(() => invitation.LifeCycle.Open());
                h.Expect("alice InCall", "alice participants sip:alice@example.com," + Bob);
                Assert.Same(invitation, Ui(() => EngineService.ActiveSession));
                Assert.Empty(Ui(() => EngineService.InboundSessions));
            }
        }

        [Fact]
        public void LyncParticipants_ListedAndRemoved()
        {
            using (var h = new ModelHarness(ConferenceServerType.MicrosoftLync))
            {
                var server = PlayLyncServer(h);
                Assert.True(Ui(() => EngineService.CreateConference(Contacts(Bob), MediaMode.AudioVideo)));
                h.Expect(Bob + " InCall");
                var conference = server.Created.Single();
                conference.Join(Carol, "Carol"); // carol dials in
                h.Expect("conference participants " + Bob + "," + Carol);
                var bob = Ui(() => EngineService.ActiveSession.Conference.CallParticipans.Single(p => p.Url == Bob));
                Assert.True(Ui(() => bob.IsHangUpSupported));
                Ui(() => bob.HangUp()); // the participant menu's Hang up
                h.Expect("conference participants " + Carol);
                conference.StubParticipants.Find(Carol).Leave(); // carol hangs up
                h.Expect("conference participants ");
            }
        }
    }
}
