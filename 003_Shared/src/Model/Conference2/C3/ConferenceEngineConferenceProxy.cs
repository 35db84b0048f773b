using System.Collections.Generic;
using System.Collections.ObjectModel;
using ConferenceEngine;
using ConferenceEngine.Common;
using MediaEngineLib;

namespace Shared.Model.Conference2.C3
{
    public class ConferenceEngineConferenceProxy : IConference, IConferenceListener
    {
        private IConference conference = null;
        private IConferenceListener listener = null;

        public ConferenceEngineConferenceProxy(IConference conference) {
            this.conference = conference;
            this.conference.SetListener(this);
        }

        public ConferenceURI ConferenceURI
        {
            get { return (conference.ConferenceURI); }
        }

        public ConferenceState State
        {
            get { return (conference.State); }
        }

        public Call ConferenceCall
        {
            get { return (conference.ConferenceCall); }
        }

        public bool IsNewUsersAllowed
        {
            get { return (conference.IsNewUsersAllowed); }
        }

        public APIVersion APIVersion
        {
            get { return (conference.APIVersion); }
        }

        public ConferenceEngineError SetListener(IConferenceListener listener)
        {
            this.listener = listener;
            return (ConferenceEngineError.None);
        }

        public void RemoveListener()
        {
            this.listener = null;
        }

        public ConferenceEngineError AddParticipants(ICollection<ParticipantURI> participantURIs)
        {
            return (conference.AddParticipants(participantURIs));
        }

        public ConferenceEngineError AddCall(Call call)
        {
            return (conference.AddCall(call));
        }

        public ReadOnlyCollection<IParticipant> GetParticipantsList()
        {
            try
            {
                return (conference.GetParticipantsList());
            }
            catch (System.Exception)
            {
                List<IParticipant> empty = new List<IParticipant>();
                return (new ReadOnlyCollection<IParticipant>(empty));
            }
        }

        public ConferenceEngineError TerminateConference()
        {
            return (conference.TerminateConference());
        }

        public ConferenceEngineError LockConference()
        {
            return (conference.LockConference());
        }

        public ConferenceEngineError UnLockConference()
        {
            return (conference.UnLockConference());
        }

        //// IConferenceListener
        public void OnNewConferenceCall(IConference conference, Call oldCall, Call newCall)
        {
            listener.OnNewConferenceCall(this, oldCall, newCall);
        }

        public void OnConferenceStateChange(IConference conference, ConferenceState oldState, ConferenceState newState)
        {
            listener.OnConferenceStateChange(this, oldState, newState);
        }

        public void OnConferenceLockChange(IConference conference, bool locked)
        {
            listener.OnConferenceLockChange(this, locked);
        }

        public void OnActiveSpeakerChange(IConference conference, IParticipant oldSpeaker, IParticipant newSpeaker)
        {
            listener.OnActiveSpeakerChange(this, oldSpeaker, newSpeaker);
        }

        public void OnParticipantStateChange(IConference conference, ParticipantState oldState, ParticipantState newState, IParticipant participant)
        {
            listener.OnParticipantStateChange(this, oldState, newState, participant);
        }

        public void OnParticipantModeChange(IConference conference, ParticipantMode oldMode, ParticipantMode newMode, IParticipant participant)
        {
            listener.OnParticipantModeChange(this, oldMode, newMode, participant);
        }

        public void OnParticipantMutingChange(IConference conference, IParticipant participant, bool muting)
        {
            listener.OnParticipantMutingChange(this, participant, muting);
        }

        public void OnNewParticipant(IConference conference, IParticipant participant)
        {
            listener.OnNewParticipant(this, participant);
        }

        public void OnParticipantLeft(IConference conference, IParticipant participant)
        {
            listener.OnParticipantLeft(this, participant);
        }

        public void OnSupportedFeatures(IConference conference, ISupportedFeatures supportedFeatures)
        {
            listener.OnSupportedFeatures(this, supportedFeatures);
        }

        public void OnAPIVersion(IConference conference, APIVersion version)
        {
            listener.OnAPIVersion(this, version);
        }

        public void OnAddParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            listener.OnAddParticipantFailed(this, participant, cause);
        }

        public void OnTerminateConferenceFailed(IConference conference, IFailedCause cause)
        {
            listener.OnTerminateConferenceFailed(this, cause);
        }

        public void OnHoldParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            listener.OnHoldParticipantFailed(this, participant, cause);
        }

        public void OnResumeParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            listener.OnResumeParticipantFailed(this, participant, cause);
        }

        public void OnHangupParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            listener.OnHangupParticipantFailed(this, participant, cause);
        }
    }
}
