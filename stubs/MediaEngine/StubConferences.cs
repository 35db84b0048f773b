// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared
// (Conference2/Lync/ConferenceLyncManagerImpl).
// Lync conferences: the conference service (focus factory) the Lync server provisions, conferences created on it, joined
// by URI or to which the server invites. The Lync server is played by the test: it provisions the service, holds the
// meetings that exist (and who is in them), decides who joins when invited, and invites this endpoint.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubConferences : Conferences
    {
        readonly StubEndpoint endpoint;
        readonly List<StubConference> conferences = new List<StubConference>();
        int lastID;

        public StubConferences(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>The meetings on the Lync server: conference URI → the participants in it.</summary>
        public IDictionary<string, string[]> Meetings { get; } = new Dictionary<string, string[]>();

        /// <summary>Whether someone the conference invites joins it. By default everyone does.</summary>
        public Func<string, bool> Joins { get; set; } = uri => true;

        /// <summary>The conferences not yet removed, in order of creation.</summary>
        public IList<StubConference> Created { get { lock (conferences) return conferences.ToArray(); } }

        public Conference CreateNewConference(ConferenceService confSvc)
        {
            string id = "C" + Interlocked.Increment(ref lastID);
            return Add(new StubConference(endpoint, id, ((StubConferenceService)confSvc).URI.Replace("focusfactory", "focus:id:" + id), true, DVConferenceConnectionState.DVCCS_InitializationPending));
        }

        public Conference Join(string confUri, string ConversationID) =>
            Add(new StubConference(endpoint, "C" + Interlocked.Increment(ref lastID), confUri, false, DVConferenceConnectionState.DVCCS_InitializationPending) { ConversationID = ConversationID });

        /// <summary>The Lync server invites this endpoint, on behalf of fromURI, to the meeting conferenceURI.</summary>
        public StubConference Invite(string conferenceURI, string fromURI, string fromDisplayName)
        {
            var conference = Add(new StubConference(endpoint, "C" + Interlocked.Increment(ref lastID), conferenceURI, false, DVConferenceConnectionState.DVCCS_AcceptPending)
                { InvitationFromURI = fromURI, InvitationFromDisplayName = fromDisplayName });
            endpoint.RaiseIncomingInvitationToConference(conference, fromURI, fromDisplayName);
            return conference;
        }

        StubConference Add(StubConference conference)
        {
            lock (conferences)
                conferences.Add(conference);
            endpoint.Thread.Post(() => OnConferenceCreated?.Invoke(conference));
            return conference;
        }

        internal void Remove(StubConference conference)
        {
            lock (conferences)
                conferences.Remove(conference);
        }

        public event _IConferencesEvents_OnConferenceCreatedEventHandler OnConferenceCreated;

        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public Conference GetConferenceByURI(string URI) => throw new NotImplementedException();
        public void RemoveFinishedConferences() => throw new NotImplementedException();
        public event _IConferencesEvents_OnConferenceRemovedEventHandler OnConferenceRemoved { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }

    public class StubConferenceServices : ConferenceServices
    {
        readonly StubEndpoint endpoint;
        readonly List<StubConferenceService> services = new List<StubConferenceService>();

        public StubConferenceServices(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>The Lync server provisions its conference service (focus factory URI): new conferences are allowed.</summary>
        public void Provision(string focusFactoryURI)
        {
            lock (services)
                services.Add(new StubConferenceService(focusFactoryURI));
            endpoint.RaiseNewConferenceAllowedState(true, DVNewConferenceAllowedReasonCode.DVNCARC_Success);
        }

        public ConferenceService this[object index]
        {
            get
            {
                lock (services)
                {
                    int i = Convert.ToInt32(index);
                    if (i < 0 || i >= services.Count)
                        throw new COMException("no conference service " + i, unchecked((int)0x8002000B)); // DISP_E_BADINDEX
                    return services[i];
                }
            }
        }

        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public ConferenceService Add(string URI, DVConferenceServiceType srvType) => throw new NotImplementedException();
        public void RemoveService(string URI) => throw new NotImplementedException();
        public event _IConferenceServicesEvents_OnConferenceServiceCreatedEventHandler OnConferenceServiceCreated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IConferenceServicesEvents_OnConferenceServiceRemovedEventHandler OnConferenceServiceRemoved { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }

    public class StubConferenceService : ConferenceService
    {
        public StubConferenceService(string uri)
        {
            URI = uri;
        }

        public string URI { get; }
    }
}
