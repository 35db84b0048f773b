using System.Collections.Generic;
using System.Collections.ObjectModel;

using MediaEngineLib;
using ConferenceEngine.Internals.MECommon;
using ConferenceEngineInternals = ConferenceEngine.Internals;
using ConferenceEngine.Common;

namespace ConferenceEngine
{
    /// <summary>
    /// A single conference as seen by the application. Operations return a ConferenceEngineError.
    /// Add, terminate, hold, resume and hang-up also have matching Failed callbacks on
    /// IConferenceListener.
    /// </summary>
    public interface IConference
    {
        /// <summary>
        /// Get ConferenceURI
        /// </summary>
        ConferenceURI ConferenceURI { get; }

        /// <summary>
        /// Get conference state
        /// </summary>
        ConferenceState State { get; }

        /// <summary>
        /// Get Active call of active participant
        /// </summary>
        Call ConferenceCall { get; }

        /// <summary>
        /// Get a value indicating whether the adding of new participants is possible according to conference state and conference type
        /// </summary>
        bool IsNewUsersAllowed { get; }

        /// <summary>
        /// Get protocol version correspondent to current conference
        /// </summary>
        APIVersion APIVersion { get; }

        /// <summary>
        /// Registers listener for conference state events.
        /// </summary>
        /// <param name="listener">Listener which will be informed about events</param>
        ConferenceEngineError SetListener(IConferenceListener listener);

        /// <summary>
        /// Removes conference state listener.
        /// </summary>
        void RemoveListener();

        /// <summary>
        /// Add list of participants to the conference.
        /// </summary>
        /// <param name="participantURIs">List of URIs which identify participant to be added.</param>
        ConferenceEngineError AddParticipants(ICollection<ParticipantURI> participantURIs);

        /// <summary>
        /// Terminate the conference. This disconnects all participants (the result is same as if all participants hung up).
        /// </summary>
        ConferenceEngineError TerminateConference();

        /// <summary>
        /// Make the conference private which means that new participants cannot be added to it.
        /// </summary>
        ConferenceEngineError LockConference();

        /// <summary>
        /// Make the conference public which means that new participants can be added to it.
        /// </summary>
        ConferenceEngineError UnLockConference();

        /// <summary>
        /// Adds media call to the conference during the negotiation. 
        /// </summary>
        /// <param name="call">An instance of Call to be added to conference</param>
        ConferenceEngineError AddCall(MediaEngineLib.Call call);

        /// <summary>
        /// Gets list of participants. 
        /// </summary>
        ReadOnlyCollection<IParticipant> GetParticipantsList();
    }

    /// <summary>
    /// One conference center entry, identified by a plain string URI rather than a ConferenceURI.
    /// </summary>
    public interface IConferenceCenter
    {
        string URI
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a uint, unlike the ConferenceEngineError the other operations in this file
        /// return.
        /// </summary>
        uint Delete();
    }

    /// <summary>
    /// An indexed set of conference centers. Count and index are uint, so a negative index cannot
    /// be expressed.
    /// </summary>
    public interface IConferenceCenters
    {
        uint Count { get; } 

        IConferenceCenter Get(uint index);

        uint GetLastUsedId();

        /// <summary>
        /// Takes the URI as a raw string and reports the outcome as a ConferenceEngineError.
        /// </summary>
        ConferenceEngineError Add(string URI);
    }

    /// <summary>
    /// SetListener takes a listener and RemoveListener takes none, so each conference holds at most
    /// one listener at a time.
    /// </summary>
    public interface IConferenceListener
    {
        /// <summary>
        /// Notifies about conference new incoming call.
        /// </summary>
        void OnNewConferenceCall(IConference conference, Call oldCall, Call newCall);

        /// <summary>
        /// Notifies about conference state change.
        /// </summary>
        void OnConferenceStateChange(IConference conference, ConferenceState oldState, ConferenceState newState);

        /// <summary>
        /// Notifies about lock or unlock conference event.
        /// </summary>
        void OnConferenceLockChange(IConference conference, bool locked);

        /// <summary>
        /// Notifies about active speacker event.
        /// </summary>
        void OnActiveSpeakerChange(IConference conference, IParticipant oldSpeaker, IParticipant newSpeaker);

        /// <summary>
        /// Notifies about conference participant state change.
        /// </summary>
        void OnParticipantStateChange(IConference conference, ParticipantState oldState,
            ParticipantState newState, IParticipant participant);

        /// <summary>
        /// Notifies about conference participant mode change.
        /// </summary>
        void OnParticipantModeChange(IConference conference, ParticipantMode oldMode,
            ParticipantMode newMode, IParticipant participant);
        /// <summary>
        /// Notifies muting change to application
        /// </summary>
        /// <param name="conference"></param>
        /// <param name="participant"></param>
        /// <param name="muting"></param>
        void OnParticipantMutingChange(IConference conference, 
            IParticipant participant, bool muting);

        /// <summary>
        /// Notifies about conference new participant event.
        /// </summary>
        void OnNewParticipant(IConference conference, IParticipant participant);

        /// <summary>
        /// Notifies about conference participant has left the conference
        /// </summary>
        void OnParticipantLeft(IConference conference, IParticipant participant);

        /// <summary>
        /// Notifies about conference supported features.
        /// </summary>
        void OnSupportedFeatures(IConference conference, ISupportedFeatures supportedFeatures);

        /// <summary>
        /// Notifies about protocol version correspondent to current conference
        /// </summary>
        void OnAPIVersion(IConference conference, APIVersion version);

        /// <summary>
        /// Only these operations have failure callbacks here. Lock, unlock, mute and unmute report
        /// nothing through this listener.
        /// </summary>
        void OnAddParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause);
        void OnTerminateConferenceFailed(IConference conference, IFailedCause cause);
        void OnHoldParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause);
        void OnResumeParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause);
        void OnHangupParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause);
    };

    /// <summary>
    /// Entry point for conferences. The create, convert and merge calls return only an error code,
    /// not an IConference. A new conference reaches the application through
    /// IConferenceManagerListener.OnNewConference.
    /// </summary>
    public interface IConferenceManager
    {
        IConferenceCenters GetConferenceCenters();

        /// <summary>
        /// Registers listener for conference manager state events.
        /// </summary>
        /// <param name="listener">Listener which will be informed about events</param>
        ConferenceEngineError SetListener(IConferenceManagerListener listener);

        /// <summary>
        /// Removes conference manager state listener.
        /// </summary>
        void RemoveListener();

        /// <summary>
        /// Sets supported extensions.
        /// </summary>
        /// <param name="extensions"></param>
        void SetSupportedExtensions(SydenixExtensions extensions);

        /// <summary>
        /// Looks up a conference by the call it runs on. This is how an application maps a
        /// MediaEngineLib call back to its conference.
        /// </summary>
        IConference FindConference(Call activeCall);

        /// <summary>
        /// callOptions and duration are nullable, so either may be left out. The unit of duration
        /// is not defined here.
        /// </summary>
        ConferenceEngineError CreateConference(ICollection<ParticipantURI> participantURIs, CallOptions? callOptions, uint? duration);

        /// <summary>
        /// Turns one existing active call into a conference with the listed participants added. On
        /// failure, OnConvertCallToConferenceFailed gets the same participant list.
        /// </summary>
        ConferenceEngineError ConvertCallToConference(Call activeCall, ICollection<ParticipantURI> participantURIs, uint? duration);

        /// <summary>
        /// Needs two calls: the active one, and one that is held or still ringing. Its failure
        /// callback identifies the calls as strings, not Call objects.
        /// </summary>
        ConferenceEngineError MergeCallsIntoConference(Call activeCall, Call heldOrRingingCall, ICollection<ParticipantURI> participantURIs, uint? duration);
    }

    /// <summary>
    /// Single listener for manager-level results. Each failure callback echoes the participant URIs
    /// it was given, so the caller can match a failure to its request.
    /// </summary>
    public interface IConferenceManagerListener
    {
        /// <summary>
        /// Notifies about failed attempt to create ad-hoc conference.
        /// </summary>
        /// <param name="cause">Contains reason for failed attempt</param>
        void OnCreateConferenceFailed(ICollection<ParticipantURI> participantURIs, IFailedCause cause);

        /// <summary>
        /// Notifies about failed attempt to convert call into conference.
        /// </summary>
        /// <param name="cause">Contains reason for failed attempt</param>
        void OnConvertCallToConferenceFailed(ICollection<ParticipantURI> participantURIs, IFailedCause cause);

        /// <summary>
        /// Notifies about failed attempt to merge call into conference.
        /// </summary>
        /// <param name="cause">Contains reason for failed attempt</param>
        void OnMergeCallIntoConferenceFailed(ICollection<string> callForConvert, ICollection<ParticipantURI> participantURIs, IFailedCause cause);

        /// <summary>
        /// Notifies about new created conference.
        /// </summary>
        void OnNewConference(IConference conference);
    }
}
