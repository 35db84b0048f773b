using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using MediaEngineStub;
using Shared.Common;
using Shared.Model;
using Shared.Model.Conference2;
using Shared.Model.Session2;
using Xunit;
using static GARTAREL.Tests.C3.C3Harness;
using static GARTAREL.Tests.Model.ModelHarness;
using ModelError = Shared.Model.Common.ConferenceEngineError;

namespace GARTAREL.Tests.Model
{
    /// <summary>C3 conferences created from the UI through the model, ConferenceEngine and the engine's CSTA sessions.</summary>
    [Collection("C3")]
    public class ConferenceTests
    {
        const string Bob = "sip:bob@example.com";

        /// <summary>The C3 conference server: answers the engine's CSTA requests (and sends the events that follow).</summary>
        static void PlayServer(ModelHarness h, Func<StubCSTASession, bool> reachable = null)
        {
            int lastID = 0;
            // calls to the conference center answer as its conference API; calls to people as people
            h.Endpoint.RemoteParty = call => call.CallInfo.RemoteURL.EndsWith("@c3.example.com") ? "<" + call.CallInfo.RemoteURL + ">;+com.sydenix.confapi.v1" : call.CallInfo.RemoteURL;
            h.Endpoint.StubCSTASessions.Server = (session, request) =>
            {
                if (reachable != null && !reachable(session))
                    throw new SipFailure(503);
                var x = XElement.Parse(request);
                string Text(string name) => x.Descendants(x.Name.Namespace + name).First().Value;
                string Then(string response, params string[] events)
                {
                    foreach (string e in events) session.SendFromServer(e);
                    return response;
                }
                switch (x.Name.LocalName)
                {
                    case "RequestSystemStatus": return M("RequestSystemStatusResponse", "<systemStatus>normal</systemStatus>");
                    case "GetCSTAFeatures": return M("GetCSTAFeaturesResponse", "<supportedServices><callControlServList><clearConnection/><holdCall/><makeCall/><retrieveCall/></callControlServList>"
                        + "<physDevServList><setSpeakerMute/></physDevServList><monitoringServList><monitorStop/></monitoringServList></supportedServices><supportedEvents><callControlEvtsList>"
                        + "<connectionCleared/><established/><failed/><held/><retrieved/></callControlEvtsList><physDevEvtsList><speakerMute/></physDevEvtsList></supportedEvents>");
                    case "MakeConnection": return M("MakeConnectionResponse", Conn("initiatingDevice", "0", Conf));
                    case "MonitorStart": return Then(M("MonitorStartResponse", "<monitorCrossRefID>m1</monitorCrossRefID>"),
                        M("OriginatedEvent", Conn("originatedConnection", "0", Conf) + Dev("callingDevice", Conf) + Dev("calledDevice", Pin) + "<cause>DevNotObject</cause>"));
                    case "MakeCall":
                        string id = "p" + Interlocked.Increment(ref lastID), to = new XText(Text("calledDirectoryNumber")).ToString();
                        return Then(M("MakeCallResponse"), M("OriginatedEvent", Conn("originatedConnection", id, Conf) + Dev("callingDevice", Conf) + Dev("calledDevice", to) + "<cause>CallState</cause>"),
                            Established(id, to, "<voice>true</voice><image>true</image>"));
                    case "SetSpeakerMute": return Then(M("SetSpeakerMuteResponse"), M("SpeakerMuteEvent",
                        $"<auditoryApparatus>{Text("auditoryApparatus")}</auditoryApparatus><speakerMuteOn>{Text("speakerMuteOn")}</speakerMuteOn>"));
                    default: return M(x.Name.LocalName + "Response");
                }
            };
            Ui(() => EngineService.C3ConferenceServiceSettings.ConferenceCenters = new List<string> { Cc });
        }

        static bool Create(params string[] participants) =>
            Ui(() => EngineService.CreateConference(new Collection<ISimpleContact>(participants.Select(p => ContactFactory.CreateSipContact(p)).ToList()), MediaMode.AudioVideo));

        [Fact]
        public void C3Conference_CreatedWithParticipant_MutedAll()
        {
            using (var h = new ModelHarness())
            {
                PlayServer(h);
                Session conference = null;
                EngineService.OnSessionCreated.EventHandler += (e, s) =>
                {
                    conference = s;
                    h.Tell("conference " + s.Conference.IsConference + " " + s.Conference.Uri);
                    s.OnConferenceParticipantsChanged.EventHandler += (x, all) => h.Tell("participants " + string.Join(",", all.Select(p => p.Url)));
                    s.OnCallParticipantModeChanged.EventHandler += (x, p, mode, muted) => h.Tell(p.Url + " " + mode + " muted " + muted);
                    h.Tell("participants " + string.Join(",", s.Conference.CallParticipans.Select(p => p.Url)));
                };
                Assert.True(Create(Bob));
                h.Expect("conference True " + Conf, "participants " + Bob);
                Assert.Equal(ConferenceActivityStatus.Active, Ui(() => conference.Conference.State));
                Ui(() => conference.Conference.MuteAll());
                h.Expect(Bob + " AudioVideo muted True");
                Assert.True(Ui(() => conference.Conference.IsAllMuted));
            }
        }

        [Fact]
        public void IncomingCall_MergedIntoActiveCallsConference()
        {
            using (var h = new ModelHarness())
            {
                PlayServer(h);
                Session active = h.InCall("bob"), incoming = h.Incoming("carol", out _);
                EngineService.OnSessionCreated.EventHandler += (e, s) => s.OnConferenceParticipantsChanged.EventHandler += (x, all) =>
                    h.Tell("participants " + s.Conference.IsConference + " " + string.Join(",", all.Select(p => p.Url).OrderBy(u => u)));
                EngineService.OnSessionRemoved.EventHandler += (e, s) => h.Tell("removed " + s.State.Contact.DisplayName);
                Ui(() => active.Conference.AddParticipant(incoming)); // the popup's Merge
                h.Expect("bob Transfer", "carol InCall", "carol Closed"); // both calls are transferred into the conference
                h.Expect("removed carol"); // the merged caller's session (and its call window) goes
                StubCSTASession server = h.Endpoint.StubCSTASessions.Sessions.Last();
                server.SendFromServer(Established("p1", Bob, "<voice>true</voice>"));
                server.SendFromServer(Established("p2", "sip:carol@example.com", "<voice>true</voice>"));
                h.Expect("participants True " + Bob + ",sip:carol@example.com");
            }
        }

        [Fact]
        public void ConferenceFailures_ReportedToUI()
        {
            using (var h = new ModelHarness())
            {
                EngineService.OnCreateConferenceFailed.EventHandler += (e, s, error) => h.Tell("failed " + error);
                Assert.False(Ui(() => EngineService.JoinConference("sip:conf-9@c3.example.com", null, MediaMode.AudioVideo)));
                h.Expect("failed " + ModelError.CEE_SERVICE_NOT_SUPPORTED);
                PlayServer(h, session => false); // the conference center does not answer
                Assert.True(Create(Bob));
                h.Expect("failed " + ModelError.CEE_SERVICE_NOT_SUPPORTED, "failed " + ModelError.CEE_UNABLE_TO_CONNECT_TO_CC);
            }
        }
    }
}
