// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared
// (Conference2/Lync: ConferenceLyncManagerImpl, ConferenceLyncImpl, ConferenceLyncParticipant).
// A Lync conference: Initialize (or Accept, for an invitation) dials the conference's call; once the call is established
// the conference is active, this endpoint is in, the meeting's participants appear and those invited are asked to join
// (StubConferences.Joins) or, brought in from a call, follow the transfer (StubEndpoint.TransferTarget). When the call
// ends, so does the conference. States and participants are reported on the engine thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubConference : Conference
    {
        readonly StubEndpoint endpoint;
        readonly bool leader;
        StubCall call;

        public StubConference(StubEndpoint endpoint, string id, string uri, bool leader, DVConferenceConnectionState state)
        {
            this.endpoint = endpoint;
            this.leader = leader;
            ID = id;
            URI = uri;
            ConnectionState = state;
            StubParticipants = new StubParticipants(this);
        }

        internal StubEndpoint Endpoint => endpoint;
        public StubParticipants StubParticipants { get; }
        public string ID { get; }
        public string URI { get; }
        public string ConversationID { get; internal set; }
        public DVConferenceConnectionState ConnectionState { get; private set; }
        public DVConferenceConnectionReasonCode ConnectionReasonCode { get; private set; } = DVConferenceConnectionReasonCode.DVCCRC_Success;
        public string InvitationFromURI { get; internal set; } = "";
        public string InvitationFromDisplayName { get; internal set; } = "";
        public Participants Participants => StubParticipants;
        public DVParticipantsMediaState ParticipantsMediaState { get; private set; } = DVParticipantsMediaState.DVPSMS_Inactive;
        public Call Call => call;

        /// <summary>Whether this endpoint leads the conference (created it): it may then hang up the others.</summary>
        internal bool IsLeader => leader;

        public Call CreateCall()
        {
            lock (StubParticipants)
            {
                if (call == null)
                {
                    call = endpoint.StubCalls.Add(URI, "", DVCallType.DVCT_Outbound);
                    call.OnCallState += Call_OnCallState;
                }
                return call;
            }
        }

        /// <summary>Creates the conference on the server (or joins the meeting) and dials its call.</summary>
        public Call Initialize()
        {
            var conferenceCall = CreateCall();
            endpoint.Thread.Post(() =>
            {
                SetState(DVConferenceConnectionState.DVCCS_Initializing);
                if (!leader && !endpoint.StubConferences.Meetings.ContainsKey(URI))
                {
                    Finish(DVConferenceConnectionReasonCode.DVCCRC_ConferenceDoesntExist);
                    return;
                }
                SetState(DVConferenceConnectionState.DVCCS_Connecting);
                conferenceCall.Invite();
            });
            return conferenceCall;
        }

        public Call Accept()
        {
            if (ConnectionState != DVConferenceConnectionState.DVCCS_AcceptPending)
                throw new COMException("Accept: no invitation pending", unchecked((int)0x80040201));
            ConnectionState = DVConferenceConnectionState.DVCCS_Accepting;
            var conferenceCall = CreateCall();
            endpoint.Thread.Post(() =>
            {
                SetState(DVConferenceConnectionState.DVCCS_Accepting);
                conferenceCall.Invite();
            });
            return conferenceCall;
        }

        public void Reject() => endpoint.Thread.Post(() => Finish(DVConferenceConnectionReasonCode.DVCCRC_Success));

        public void Leave()
        {
            if (call != null)
                call.Hangup();
            else
                Reject();
        }

        public void MuteAll(bool bIncludingSelf) => endpoint.Thread.Post(() =>
        {
            foreach (var p in StubParticipants.Connected.Where(p => bIncludingSelf || !p.IsSelf))
                p.SetMediaState(DVParticipantMediaState.DVPMS_Muted);
            ParticipantsMediaState = bIncludingSelf ? DVParticipantsMediaState.DVPSMS_AllMuted : DVParticipantsMediaState.DVPSMS_AllMutedButSelf;
        });

        public void UnmuteAll() => endpoint.Thread.Post(() =>
        {
            foreach (var p in StubParticipants.Connected.Where(p => p.MediaState == DVParticipantMediaState.DVPMS_Muted))
                p.SetMediaState(DVParticipantMediaState.DVPMS_Active);
            ParticipantsMediaState = DVParticipantsMediaState.DVPSMS_Active;
        });

        public void Remove() => endpoint.StubConferences.Remove(this);

        /// <summary>Someone joins the active conference by themselves (a far end of the Lync server).</summary>
        public StubParticipant Join(string uri, string displayName)
        {
            var participant = StubParticipants.Add(uri, displayName, false);
            endpoint.Thread.Post(() => participant.Connect());
            return participant;
        }

        void Call_OnCallState(Call pCall, DVCallState state, DVCallMode mode, DVCallMode nextMode, DVCallReasonCode reasonCode, int sipResultCode)
        {
            if (state == DVCallState.DVCS_ESTABLISHED && ConnectionState != DVConferenceConnectionState.DVCCS_Active)
            {
                SetState(DVConferenceConnectionState.DVCCS_Active);
                ParticipantsMediaState = DVParticipantsMediaState.DVPSMS_Active;
                endpoint.RaiseCalledIntoConference(this, call);
                string[] inMeeting;
                if (endpoint.StubConferences.Meetings.TryGetValue(URI, out inMeeting))
                    foreach (string uri in inMeeting)
                        if (StubParticipants.Find(uri) == null)
                            StubParticipants.Add(uri, "", false);
                foreach (var p in StubParticipants.All.Where(p => p.State == DVParticipantState.DVPS_Pending))
                    p.Invite();
            }
            else if (state == DVCallState.DVCS_FINISHED)
                Finish(DVConferenceConnectionReasonCode.DVCCRC_Success);
        }

        internal void Finish(DVConferenceConnectionReasonCode reasonCode)
        {
            if (ConnectionState == DVConferenceConnectionState.DVCCS_Finished)
                return;
            ConnectionReasonCode = reasonCode;
            SetState(DVConferenceConnectionState.DVCCS_Finished);
            ParticipantsMediaState = DVParticipantsMediaState.DVPSMS_Inactive;
            if (call != null && call.State != DVCallState.DVCS_FINISHED)
                call.Hangup();
        }

        void SetState(DVConferenceConnectionState state)
        {
            ConnectionState = state;
            OnNewConferenceConnectionState?.Invoke(this, state, ConnectionReasonCode);
        }

        internal void RaiseParticipantState(StubParticipant p, DVParticipantReasonCode reasonCode) => OnParticipantStateChanged?.Invoke(this, p, p.State, reasonCode);
        internal void RaiseParticipantMediaState(StubParticipant p) => OnParticipantMediaStateChanged?.Invoke(this, p, p.MediaState, DVParticipantReasonCode.DVPRC_Success);
        internal void RaiseParticipantLeave(StubParticipant p) => OnParticipantLeaveConference?.Invoke(this, p);

        public event _IConferenceEvents_OnNewConferenceConnectionStateEventHandler OnNewConferenceConnectionState;
        public event _IConferenceEvents_OnParticipantStateChangedEventHandler OnParticipantStateChanged;
        public event _IConferenceEvents_OnParticipantLeaveConferenceEventHandler OnParticipantLeaveConference;
        public event _IConferenceEvents_OnParticipantMediaStateChangedEventHandler OnParticipantMediaStateChanged;
    }

    public class StubParticipants : Participants
    {
        readonly StubConference conference;
        readonly List<StubParticipant> participants = new List<StubParticipant>();

        public StubParticipants(StubConference conference)
        {
            this.conference = conference;
        }

        public IList<StubParticipant> All { get { lock (participants) return participants.ToArray(); } }
        internal IEnumerable<StubParticipant> Connected => All.Where(p => p.State == DVParticipantState.DVPS_Connected);
        public StubParticipant Find(string uri) => All.FirstOrDefault(p => p.URI == uri);

        public IEnumerator GetEnumerator() => All.GetEnumerator();

        public void AddSelf()
        {
            var networking = conference.Endpoint.StubNetworking;
            string aor = conference.Endpoint.StubSIPRegistration.SIPAddressOfRecord;
            Add(aor != "" ? aor : networking.contactUrl, networking.SIPDisplayName, true);
        }

        public void AddParticipant(string URI) => Invite(Add(URI, "", false));

        /// <summary>The far end of a call joins by transfer (its call ends once it is in).</summary>
        public void AddByTransfer(Call Call) => Invite(Add(Call.CallInfo.RemoteURL, Call.CallInfo.RemoteDisplayName, false, (StubCall)Call));

        /// <summary>The far end of a call, held meanwhile, joins by transfer (its call ends once it is in).</summary>
        public void AddByDualTransfer(Call Call)
        {
            Call.Hold();
            AddByTransfer(Call);
        }

        void Invite(StubParticipant participant)
        {
            if (conference.ConnectionState == DVConferenceConnectionState.DVCCS_Active)
                conference.Endpoint.Thread.Post(participant.Invite);
        }

        internal StubParticipant Add(string uri, string displayName, bool isSelf, StubCall transferredCall = null)
        {
            var participant = new StubParticipant(conference, uri, displayName, isSelf, transferredCall);
            lock (participants)
                participants.Add(participant);
            conference.Endpoint.Thread.Post(() => OnParticipantCreated?.Invoke(conference, participant, participant.State, DVParticipantReasonCode.DVPRC_Success));
            return participant;
        }

        internal void Remove(StubParticipant participant)
        {
            lock (participants)
                participants.Remove(participant);
            conference.Endpoint.Thread.Post(() => OnParticipantRemoved?.Invoke(conference, participant));
        }

        public event _IParticipantsEvents_OnParticipantCreatedEventHandler OnParticipantCreated;
        public event _IParticipantsEvents_OnParticipantRemovedEventHandler OnParticipantRemoved;

        public void AddSelfDialOut() => throw new NotImplementedException();
        public void AddNonAVParticipant(string URI) => throw new NotImplementedException();
        public void AddDialInParticipant(string URI) => throw new NotImplementedException();
    }

    public class StubParticipant : Participant
    {
        const int CanHold = 1, CanResume = 2, CanHangup = 4, CanMute = 8, CanUnmute = 0x10;
        readonly StubConference conference;
        readonly StubCall transferredCall;

        public StubParticipant(StubConference conference, string uri, string displayName, bool isSelf, StubCall transferredCall)
        {
            this.conference = conference;
            this.transferredCall = transferredCall;
            URI = uri;
            DisplayName = displayName ?? "";
            IsSelf = isSelf;
        }

        public string URI { get; }
        public string DisplayName { get; }
        public bool IsSelf { get; }
        public DVParticipantState State { get; private set; } = DVParticipantState.DVPS_Pending;
        public DVParticipantMediaState MediaState { get; private set; } = DVParticipantMediaState.DVPMS_Inactive;
        public DVParticipantMediaMode MediaMode => DVParticipantMediaMode.DVPMM_AudioVideo;
        public int AllowedActions => State != DVParticipantState.DVPS_Connected ? 0
            : IsSelf ? CanHold | CanResume | CanMute | CanUnmute : conference.IsLeader ? CanHangup | CanMute | CanUnmute : 0;

        /// <summary>Asked to join (engine thread): this endpoint is in at once; a far end follows its transfer or answers the invitation.</summary>
        internal void Invite()
        {
            SetState(DVParticipantState.DVPS_Connecting, DVParticipantReasonCode.DVPRC_Success);
            bool joins = IsSelf || (transferredCall != null ? conference.Endpoint.TransferTarget(conference.URI) : conference.Endpoint.StubConferences.Joins(URI));
            if (!joins)
            {
                Left(transferredCall != null ? DVParticipantReasonCode.DVPRC_Err_CallTransferFailed : DVParticipantReasonCode.DVPRC_Err_Declined);
                return;
            }
            Connect();
            transferredCall?.Hangup();
        }

        internal void Connect()
        {
            MediaState = DVParticipantMediaState.DVPMS_Active;
            SetState(DVParticipantState.DVPS_Connected, DVParticipantReasonCode.DVPRC_Success);
        }

        /// <summary>The participant (a far end played by the test) hangs up: it leaves the conference.</summary>
        public void Leave() => conference.Endpoint.Thread.Post(() => Left(DVParticipantReasonCode.DVPRC_Success));

        void Left(DVParticipantReasonCode reasonCode)
        {
            if (State == DVParticipantState.DVPS_Disconnected)
                return;
            MediaState = DVParticipantMediaState.DVPMS_Inactive;
            SetState(DVParticipantState.DVPS_Disconnecting, reasonCode);
            SetState(DVParticipantState.DVPS_Disconnected, reasonCode);
            conference.RaiseParticipantLeave(this);
        }

        public void Hangup()
        {
            Allowed(CanHangup, "Hangup");
            conference.Endpoint.Thread.Post(() => Left(DVParticipantReasonCode.DVPRC_Success));
        }

        public void Hold() => SetMediaStateAllowed(CanHold, DVParticipantMediaState.DVPMS_OnHold);
        public void Resume() => SetMediaStateAllowed(CanResume, DVParticipantMediaState.DVPMS_Active);
        public void Mute() => SetMediaStateAllowed(CanMute, DVParticipantMediaState.DVPMS_Muted);
        public void Unmute() => SetMediaStateAllowed(CanUnmute, DVParticipantMediaState.DVPMS_Active);
        public void Remove() => conference.StubParticipants.Remove(this);

        void SetMediaStateAllowed(int action, DVParticipantMediaState mediaState)
        {
            Allowed(action, mediaState.ToString());
            conference.Endpoint.Thread.Post(() => SetMediaState(mediaState));
        }

        void Allowed(int action, string what)
        {
            if ((AllowedActions & action) == 0)
                throw new COMException(what + ": not allowed for " + URI, unchecked((int)0x80040201));
        }

        internal void SetMediaState(DVParticipantMediaState mediaState)
        {
            MediaState = mediaState;
            conference.RaiseParticipantMediaState(this);
        }

        void SetState(DVParticipantState state, DVParticipantReasonCode reasonCode)
        {
            State = state;
            conference.RaiseParticipantState(this, reasonCode);
        }

        public bool IsActionAllowed(DVAllowedParticipantAction ac) => throw new NotImplementedException();
    }
}
