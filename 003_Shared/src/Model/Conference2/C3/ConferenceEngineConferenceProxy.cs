/*
 * Wraps an engine conference and stands in for it, so other code talks to the proxy instead of the
 * engine object. Property reads and commands go straight to the wrapped conference. The
 * constructor makes the proxy the wrapped conference's listener, so engine events arrive here
 * first. Each event is passed on to whatever listener was given to the proxy, with the proxy
 * itself as the conference argument. Until SetListener is called, and after RemoveListener, events
 * are silently dropped.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ConferenceEngine;
using ConferenceEngine.Common;
using MediaEngineLib;

namespace Shared.Model.Conference2.C3
{
    public class ConferenceEngineConferenceProxy : ConferenceEngine.IConference, ConferenceEngine.IConferenceListener
    {
        /// <summary>
        /// The wrapped engine conference. Every property and command below forwards to it, so it
        /// must be non-null.
        /// </summary>
        private ConferenceEngine.IConference conference = null;
        /// <summary>
        /// The downstream listener that receives relayed events. It is null until SetListener is
        /// called and after RemoveListener; every handler checks for null before calling it.
        /// </summary>
        private ConferenceEngine.IConferenceListener listener = null;

        public ConferenceEngineConferenceProxy(ConferenceEngine.IConference conference) {
            this.conference = conference;
            // The wrapped conference takes the proxy as its listener, so its events come through
            // the handlers below. A null conference throws a NullReferenceException here.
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

        /// <summary>
        /// Only stores the listener on the proxy and replaces any earlier one. The wrapped
        /// conference keeps the proxy as its listener. This method always returns CEE_OK.
        /// </summary>
        public ConferenceEngineError SetListener(ConferenceEngine.IConferenceListener listener)
        {
            this.listener = listener;
            return (ConferenceEngineError.CEE_OK);
        }

        /// <summary>
        /// Later events still reach the proxy from the wrapped conference, but they stop here.
        /// </summary>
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

        /// <summary>
        /// If the engine throws, the caller gets an empty read-only list instead. That looks the
        /// same as a conference with no participants.
        /// </summary>
        public ReadOnlyCollection<ConferenceEngine.IParticipant> GetParticipantsList()
        {
            try
            {
                return (conference.GetParticipantsList());
            }
            catch (System.Exception)
            {
                List<ConferenceEngine.IParticipant> empty = new List<ConferenceEngine.IParticipant>();
                return (new ReadOnlyCollection<ConferenceEngine.IParticipant>(empty));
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
        public void OnNewConferenceCall(ConferenceEngine.IConference conference, Call oldCall, Call newCall)
        {
            // Every handler ignores the conference argument it receives and passes this instead.
            // Downstream code then only sees the proxy, never the engine object. For example, a
            // listener comparing the conference argument by reference will match the proxy it
            // registered with.
            listener?.OnNewConferenceCall(this, oldCall, newCall);
        }

        public void OnConferenceStateChange(ConferenceEngine.IConference conference, ConferenceState oldState, ConferenceState newState)
        {
            listener?.OnConferenceStateChange(this, oldState, newState);
        }

        public void OnConferenceLockChange(ConferenceEngine.IConference conference, bool locked)
        {
            listener?.OnConferenceLockChange(this, locked);
        }

        public void OnActiveSpeakerChange(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant oldSpeaker, ConferenceEngine.IParticipant newSpeaker)
        {
            listener?.OnActiveSpeakerChange(this, oldSpeaker, newSpeaker);
        }

        public void OnParticipantStateChange(ConferenceEngine.IConference conference, ParticipantState oldState, ParticipantState newState, ConferenceEngine.IParticipant participant)
        {
            listener?.OnParticipantStateChange(this, oldState, newState, participant);
        }

        public void OnParticipantModeChange(ConferenceEngine.IConference conference, ParticipantMode oldMode, ParticipantMode newMode, ConferenceEngine.IParticipant participant)
        {
            listener?.OnParticipantModeChange(this, oldMode, newMode, participant);
        }

        public void OnParticipantMutingChange(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, bool muting)
        {
            listener?.OnParticipantMutingChange(this, participant, muting);
        }

        public void OnNewParticipant(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant)
        {
            listener?.OnNewParticipant(this, participant);
        }

        public void OnParticipantLeft(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant)
        {
            listener?.OnParticipantLeft(this, participant);
        }

        public void OnSupportedFeatures(ConferenceEngine.IConference conference, ISupportedFeatures supportedFeatures)
        {
            listener?.OnSupportedFeatures(this, supportedFeatures);
        }

        public void OnAPIVersion(ConferenceEngine.IConference conference, APIVersion version)
        {
            listener?.OnAPIVersion(this, version);
        }

        /// <summary>
        /// The failure handlers relay the participant and cause unchanged; only the conference
        /// argument is swapped for the proxy.
        /// </summary>
        public void OnAddParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
        {
            listener?.OnAddParticipantFailed(this, participant, cause);
        }

        public void OnTerminateConferenceFailed(ConferenceEngine.IConference conference, IFailedCause cause)
        {
            listener?.OnTerminateConferenceFailed(this, cause);
        }

        public void OnHoldParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
        {
            listener?.OnHoldParticipantFailed(this, participant, cause);
        }

        public void OnResumeParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
        {
            listener?.OnResumeParticipantFailed(this, participant, cause);
        }

        public void OnHangupParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
        {
            listener?.OnHangupParticipantFailed(this, participant, cause);
        }
    }
}
