using System.Collections.Generic;
using System.Linq;
using ConferenceEngine;
using ConferenceEngine.Common;
using MediaEngineStub;
using DVCallState = MediaEngineLib.DVCallState;
using Xunit;
using static GARTAREL.Tests.C3.C3Harness;

namespace GARTAREL.Tests.C3
{
    [Collection("C3")]
    public class ConferenceJobTests
    {
        [Fact]
        public void CreateConference_CallsParticipantIn()
        {
            using (var h = new C3Harness())
            {
                var conference = h.Start("sip:bob@example.com");
                h.Expect("new " + Conf, "call " + Conf, "state PREPARING", "state ACTIVE",
                    "sip:bob@example.com joins", "sip:bob@example.com INVITING", "sip:bob@example.com ESTABLISHED", "sip:bob@example.com AUDIO_VIDEO");
                Assert.Equal(DVCallState.DVCS_ESTABLISHED, conference.ConferenceCall.State);
                Assert.Equal(APIVersion.VERSION_1, conference.APIVersion);
                Assert.Same(conference.ConferenceCall, h.Session.Call); // CSTA moved onto the conference call
                var ns = h.Request("MakeConnection").Name.Namespace;
                Assert.Equal(Cc, h.Request("MakeConnection").Element(ns + "initiatingDevice").Value);
                Assert.Equal("2", h.Request("MakeConnection").Element(ns + "maxDevices").Value);
                Assert.Equal("device", h.Request("MonitorStart").Element(ns + "monitorType").Value);
                var makeCall = h.Request("MakeCall");
                Assert.Equal(new[] { Pin, "sip:bob@example.com" }, new[] { "callingDevice", "calledDirectoryNumber" }.Select(e => makeCall.Element(ns + e).Value));
                Assert.Equal("InviteParticipant", makeCall.Descendants().Single(e => e.Name.LocalName == "action").Value);
            }
        }

        [Fact]
        public void Participant_HoldRetrieveMuteDrop()
        {
            const string bob = "sip:bob@example.com";
            using (var h = new C3Harness())
            {
                h.Start(bob);
                h.Expect(bob + " ESTABLISHED");
                var participant = h.Participant(bob);
                Assert.Equal(ConferenceEngineError.CEE_OK, participant.Hold());
                h.Expect(bob + " LOCAL_HOLD");
                Assert.Equal(ConferenceEngineError.CEE_OK, participant.Resume());
                h.Expect(bob + " LOCAL_HOLD", bob + " ESTABLISHED");
                Assert.Equal(ConferenceEngineError.CEE_OK, participant.Mute());
                h.Expect(bob + " muted True");
                Assert.Equal(ConferenceEngineError.CEE_OK, participant.HangUp());
                h.Expect(bob + " FINISHED", bob + " left");
                Assert.Empty(h.Conference.GetParticipantsList());
            }
        }

        [Fact]
        public void ServerEvents_UpdateConferenceAndParticipants()
        {
            const string carol = "sip:carol@example.com";
            using (var h = new C3Harness())
            {
                h.Start();
                h.Session.SendFromServer(M("DeliveredEvent", Conn("connection", "p9", Conf) + Dev("callingDevice", carol) + Dev("calledDevice", Conf)));
                h.Session.SendFromServer(Established("p9", carol, "<voice>true</voice><image>false</image>"));
                h.Session.SendFromServer(M("PrivateEvent", "<privateData><private><ActiveSpeakerEvent xmlns=\"http://www.sydenix.com/conference/csta-ext/2010/namespace\">"
                    + "<activeSpeaker>p9</activeSpeaker><previousActiveSpeakerId/></ActiveSpeakerEvent></private></privateData>"));
                h.Session.SendFromServer(M("ConnectionClearedEvent", Conn("droppedConnection", "p9", Conf)));
                h.Expect(carol + " joins", carol + " RINGING", carol + " ESTABLISHED", carol + " AUDIO_ONLY", "speaker >" + carol, carol + " FINISHED", carol + " left");
                h.Session.SendFromServer(M("ConnectionClearedEvent", Conn("droppedConnection", "0", Conf)));
                h.Expect("state FINISHED");
                Assert.Null(h.Manager.FindConference(h.Conference.ConferenceCall));
            }
        }

        [Fact]
        public void CSTAErrorCode_ReportsAddParticipantFailure()
        {
            using (var h = new C3Harness())
            {
                var conference = h.Start();
                h.Answers["MakeCall"] = (s, x) => M("CSTAErrorCode", "<systemResourceAvailability>conferenceMemberLimitExceeded</systemResourceAvailability>");
                Assert.Equal(ConferenceEngineError.CEE_OK, conference.AddParticipants(new[] { new ParticipantURI("sip:dave@example.com") }));
                h.Expect("add failed sip:dave@example.com CEE_CAPACITY_OVERFLOW");
                Assert.Empty(conference.GetParticipantsList());
            }
        }

        [Fact]
        public void SipFailure_TriesNextConferenceCenter_ThenReports()
        {
            const string cc2 = "sip:cc2@c3.example.com";
            using (var h = new C3Harness())
            {
                var down = new HashSet<string> { Cc, cc2 };
                h.Engine.StubEndpoint.StubCSTASessions.Server = (s, r) => down.Contains(s.RemoteURL) ? throw new SipFailure(503) : h.Answer(s, r);
                h.Manager.GetConferenceCenters().Add(cc2);
                Assert.Equal(ConferenceEngineError.CEE_OK, h.Manager.CreateConference(new ParticipantURI[0], null, null));
                h.Expect("create failed CEE_UNABLE_TO_CONNECT_TO_CC");
                Assert.Equal(new[] { Cc, cc2 }, h.Engine.StubEndpoint.StubCSTASessions.Sessions.Select(s => s.RemoteURL));
                down.Remove(cc2);
                h.Start();
                Assert.Equal(cc2, h.Request("MakeConnection").Elements().First().Value);
            }
        }
    }
}
