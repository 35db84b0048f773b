using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using ConferenceEngine;
using ConferenceEngine.Common;
using Call = MediaEngineLib.Call;
using MediaEngineStub;
using Xunit;

namespace GARTAREL.Tests.C3
{
    [CollectionDefinition("C3", DisableParallelization = true)]
    public class C3Collection { }

    /// <summary>
    /// ConferenceEngine joined as the program joins it (C3ConferenceService.Create over the media engine), with the test
    /// playing the C3 conference server on the stand-in's CSTA sessions and recording what the engine tells its listeners.
    /// </summary>
    sealed class C3Harness : IConferenceManagerListener, IConferenceListener, IDisposable
    {
        public const string Cc = "sip:cc@c3.example.com", Conf = "sip:conf-7@c3.example.com", Pin = "sip:conf-7*1234@c3.example.com";
        static readonly XNamespace Ed5 = "http://www.ecma-international.org/standards/ecma-323/csta/ed5";

        public readonly StubMediaEngine Engine = new StubMediaEngine();
        public readonly IConferenceManager Manager;
        public readonly List<XElement> Requests = new List<XElement>();
        public readonly Dictionary<string, Func<StubCSTASession, XElement, string>> Answers;
        readonly List<string> log = new List<string>();
        public IConference Conference;
        int lastCallID;

        public C3Harness()
        {
            Answers = new Dictionary<string, Func<StubCSTASession, XElement, string>>
            {
                ["RequestSystemStatus"] = (s, x) => M("RequestSystemStatusResponse", "<systemStatus>normal</systemStatus>"),
                ["GetCSTAFeatures"] = (s, x) => M("GetCSTAFeaturesResponse", "<supportedServices><callControlServList><clearConnection/><holdCall/><makeCall/><retrieveCall/></callControlServList>"
                    + "<physDevServList><setSpeakerMute/></physDevServList><monitoringServList><monitorStop/></monitoringServList></supportedServices><supportedEvents><callControlEvtsList>"
                    + "<connectionCleared/><established/><failed/><held/><retrieved/></callControlEvtsList><physDevEvtsList><speakerMute/></physDevEvtsList></supportedEvents>"),
                ["MakeConnection"] = (s, x) => M("MakeConnectionResponse", Conn("initiatingDevice", "0", Conf)),
                ["MonitorStart"] = (s, x) => Then(s, M("MonitorStartResponse", "<monitorCrossRefID>m1</monitorCrossRefID>"),
                    M("OriginatedEvent", Conn("originatedConnection", "0", Conf) + Dev("callingDevice", Conf) + Dev("calledDevice", Pin) + "<cause>DevNotObject</cause>")),
                ["MakeCall"] = (s, x) =>
                {
                    string id = "p" + Interlocked.Increment(ref lastCallID), to = Text(x, "calledDirectoryNumber");
                    return Then(s, M("MakeCallResponse"), M("OriginatedEvent", Conn("originatedConnection", id, Conf) + Dev("callingDevice", Conf) + Dev("calledDevice", to) + "<cause>CallState</cause>"),
                        Established(id, to, "<voice>true</voice><image>true</image>"));
                },
                ["HoldCall"] = (s, x) => Then(s, M("HoldCallResponse"), M("HeldEvent", Conn("heldConnection", Text(x, "callID"), Conf) + Dev("holdingDevice", Conf))),
                ["RetrieveCall"] = (s, x) => Then(s, M("RetrieveCallResponse"), M("RetrievedEvent", Conn("retrievedConnection", Text(x, "callID"), Conf) + Dev("retrievingDevice", Conf))),
                ["SetSpeakerMute"] = (s, x) => Then(s, M("SetSpeakerMuteResponse"), M("SpeakerMuteEvent", $"<auditoryApparatus>{Text(x, "auditoryApparatus")}</auditoryApparatus><speakerMuteOn>{Text(x, "speakerMuteOn")}</speakerMuteOn>")),
                ["ClearConnection"] = (s, x) => Then(s, M("ClearConnectionResponse"), M("ConnectionClearedEvent", Conn("droppedConnection", Text(x, "callID"), Conf))),
                ["MonitorStop"] = (s, x) => M("MonitorStopResponse"),
            };
            // The conference server answers the conference call with its conference-API contact.
            Engine.StubEndpoint.RemoteParty = call => "<" + call.CallInfo.RemoteURL + ">;+com.sydenix.confapi.v1";
            Engine.StubEndpoint.StubCSTASessions.SetCSTASettings(true);
            Engine.StubEndpoint.StubCSTASessions.Server = Answer;
            Manager = C3ConferenceService.Create(Engine);
            Manager.SetListener(this);
            Manager.GetConferenceCenters().Add(Cc);
        }

        public void Dispose() => C3ConferenceService.Release();

        /// <summary>The conference server's answer to a request sent on a session.</summary>
        public string Answer(StubCSTASession session, string request)
        {
            var x = XElement.Parse(request);
            lock (Requests) Requests.Add(x);
            return Answers[x.Name.LocalName](session, x);
        }

        /// <summary>The session the conference currently talks on.</summary>
        public StubCSTASession Session => Engine.StubEndpoint.StubCSTASessions.Sessions.Last();

        /// <summary>Creates a conference calling the given participants and waits until it is active.</summary>
        public IConference Start(params string[] participants)
        {
            Assert.Equal(ConferenceEngineError.CEE_OK, Manager.CreateConference(participants.Select(p => new ParticipantURI(p)).ToList(), null, null));
            Expect("state ACTIVE");
            return Conference;
        }

        public IParticipant Participant(string uri) => Conference.GetParticipantsList().Single(p => p.Address.URI == uri);

        public XElement Request(string name) { lock (Requests) return Requests.Last(r => r.Name.LocalName == name); }

        /// <summary>Waits until the listeners were told each entry, in this order.</summary>
        public void Expect(params string[] entries)
        {
            WaitUntil(() => Told(entries));
            lock (log) Assert.True(Told(entries), "expected [" + string.Join(", ", entries) + "] in [" + string.Join(", ", log) + "]");
        }

        public static void WaitUntil(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
        }

        bool Told(string[] entries)
        {
            lock (log)
            {
                int i = 0;
                foreach (string e in log) if (i < entries.Length && e == entries[i]) i++;
                return i == entries.Length;
            }
        }

        void Tell(string entry) { lock (log) log.Add(entry); }

        public static string M(string root, string inner = "") => $"<{root} xmlns=\"{Ed5.NamespaceName}\">{inner}</{root}>";
        public static string Conn(string tag, string callID, string device) => $"<{tag}><callID>{callID}</callID><deviceID>{device}</deviceID></{tag}>";
        public static string Dev(string tag, string uri) => $"<{tag}><deviceIdentifier>{uri}</deviceIdentifier></{tag}>";
        public static string Established(string id, string who, string media) =>
            M("EstablishedEvent", Conn("establishedConnection", id, Conf) + Dev("callingDevice", who) + Dev("calledDevice", Conf) + $"<mediaCallCharacteristics><mediaClass>{media}</mediaClass></mediaCallCharacteristics>");
        static string Text(XElement x, string name) => x.Descendants(Ed5 + name).First().Value;

        static string Then(StubCSTASession session, string response, params string[] events)
        {
            foreach (string e in events) session.SendFromServer(e);
            return response;
        }

        #region listeners
        public void OnNewConference(IConference conference) { Conference = conference; conference.SetListener(this); Tell("new " + conference.ConferenceURI.URI); }
        public void OnCreateConferenceFailed(ICollection<ParticipantURI> participantURIs, IFailedCause cause) => Tell("create failed " + cause.Cause);
        public void OnConvertCallToConferenceFailed(ICollection<ParticipantURI> participantURIs, IFailedCause cause) => Tell("convert failed " + cause.Cause);
        public void OnMergeCallIntoConferenceFailed(ICollection<string> callForConvert, ICollection<ParticipantURI> participantURIs, IFailedCause cause) => Tell("merge failed " + cause.Cause);
        public void OnNewConferenceCall(IConference conference, Call oldCall, Call newCall) => Tell("call " + newCall.CallInfo.RemoteURL);
        public void OnConferenceStateChange(IConference conference, ConferenceState oldState, ConferenceState newState) => Tell("state " + newState);
        public void OnConferenceLockChange(IConference conference, bool locked) => Tell("locked " + locked);
        public void OnActiveSpeakerChange(IConference conference, IParticipant oldSpeaker, IParticipant newSpeaker) => Tell("speaker " + oldSpeaker?.Address.URI + ">" + newSpeaker?.Address.URI);
        public void OnParticipantStateChange(IConference conference, ParticipantState oldState, ParticipantState newState, IParticipant participant) => Tell(participant.Address.URI + " " + newState);
        public void OnParticipantModeChange(IConference conference, ParticipantMode oldMode, ParticipantMode newMode, IParticipant participant) => Tell(participant.Address.URI + " " + newMode);
        public void OnParticipantMutingChange(IConference conference, IParticipant participant, bool muting) => Tell(participant.Address.URI + " muted " + muting);
        public void OnNewParticipant(IConference conference, IParticipant participant) => Tell(participant.Address.URI + " joins");
        public void OnParticipantLeft(IConference conference, IParticipant participant) => Tell(participant.Address.URI + " left");
        public void OnSupportedFeatures(IConference conference, ISupportedFeatures supportedFeatures) => Tell("features hold " + supportedFeatures.isHoldSupported());
        public void OnAPIVersion(IConference conference, APIVersion version) => Tell("api " + version);
        public void OnAddParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause) => Tell("add failed " + participant?.Address.URI + " " + cause.Cause);
        public void OnTerminateConferenceFailed(IConference conference, IFailedCause cause) => Tell("terminate failed " + cause.Cause);
        public void OnHoldParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause) => Tell("hold failed " + cause.Cause);
        public void OnResumeParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause) => Tell("resume failed " + cause.Cause);
        public void OnHangupParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause) => Tell("hangup failed " + cause.Cause);
        #endregion
    }
}
