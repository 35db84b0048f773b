/*
 * Models one call leg in a conference, holding its call ID, address, state, mode and mute flag,
 * and linking it to the owning Conference. The internal setters change a value only when it
 * differs and then report the old and new value to the conference, so repeated calls with the same
 * value raise no notification. The public control methods refuse the local endpoint and otherwise
 * pass the request to the conference.
 */
using System;
using ConferenceEngine.Common;

namespace ConferenceEngine.Internals {
    internal class Participant : IParticipant {
        /// <summary>
        /// Owning conference, which receives every change notification and every control request.
        /// </summary>
        private readonly Conference _Conference;
        private readonly bool isLocalEndpoint;

        /// <summary>
        /// Chains to the full constructor, so participants made this way are never the local
        /// endpoint.
        /// </summary>
        internal Participant(Conference conf, ParticipantURI uri, string callID) : this(conf, uri, callID, false)
        {
            
        }
        /// <summary>
        /// A new participant starts IDLE, in UNKNOWN mode and unmuted, and none of these initial
        /// values raise a notification.
        /// </summary>
        internal Participant(Conference conf, ParticipantURI uri, string callID, bool isLocalEndpoint) {
            _Conference = conf;
            State = ParticipantState.IDLE;
            Mode = ParticipantMode.UNKNOWN;
            Address = uri;
            ID = callID;
            this.isLocalEndpoint = isLocalEndpoint;
            Muting = false;
        }

        /// <summary>
        /// Reports to the conference only on a real transition, passing the old state before the
        /// new one.
        /// </summary>
        internal void SetState(ParticipantState state) {
            var old = State;
            if (old == state) return;

            State = state;
            _Conference.OnParticipantStateChange(_Conference, old, state, this);
        }

        internal void SetMode(ParticipantMode mode) {
            var old = Mode;
            if (old == mode) return;

            Mode = mode;
            _Conference.OnParticipantModeChange(_Conference, old, mode, this);
        }

        internal void SetMuting(bool muting) {
            if (Muting == muting) return;

            Muting = muting;
            _Conference.OnParticipantMutingChange(_Conference, this, muting);
        }

        internal string ID { get; set; }

        /// <summary>
        /// A null address is ignored, so the previous address is kept.
        /// </summary>
        internal void updateAddress(ParticipantURI newAOR) {
            if (newAOR != null) Address = newAOR;
        }

        /// <summary>
        /// For the local endpoint this returns CEE_SERVICE_NOT_SUPPORTED without reaching the
        /// conference; Resume, HangUp, Mute and UnMute follow the same rule.
        /// </summary>
        public ConferenceEngineError Hold() {
            if (IsLocalEndpoint()) return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            return _Conference.HoldParticipant(this);
        }

        public ConferenceEngineError Resume() {
            if (IsLocalEndpoint()) return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            return _Conference.ResumeParticipant(this);
        }
        
        public ConferenceEngineError HangUp() {
            if (IsLocalEndpoint()) return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            return _Conference.HangUpParticipant(this);
        }
        
        public ConferenceEngineError Mute() {
            if (IsLocalEndpoint()) return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            return _Conference.MuteParticipant(this);
        }
        
        public ConferenceEngineError UnMute() {
            if (IsLocalEndpoint()) return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            return _Conference.UnMuteParticipant(this);
        }

        public bool IsLocalEndpoint() {
            return isLocalEndpoint;
        }

        /// <summary>
        /// Equality is by call ID, ignoring case, so IDs "AbC" and "abc" match; null gives false.
        /// </summary>
        public bool isEqual(IParticipant part) {
            if (part == null) return false;
            return String.Compare(((Participant)part).ID, ID, true) == 0;
        }

        public ParticipantState State { get; private set; }
        public ParticipantMode Mode { get; private set; }
        public ParticipantURI Address { get; private set; }
        public bool Muting { get; private set; }
    }
}
