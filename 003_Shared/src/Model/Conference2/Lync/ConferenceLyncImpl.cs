/*
 * Wraps one media-engine conference behind IConference: it keeps a local list of
 * ConferenceLyncParticipant wrappers that mirrors the engine's participants, and it turns engine
 * callbacks into the interface's events. Initialize must run before any events flow. It records
 * the starting connection state, subscribes six engine handlers and rebuilds the list. Shutdown
 * unsubscribes them and empties the list, and the isInitialized flag makes a repeated call to
 * either one a no-op. Participant handlers find the matching wrapper with IsEqual under syncRoot,
 * add or remove it, then raise the event. Commands forward to the engine: some turn failures into
 * ControllerException, others only log them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MediaEngineLib;
using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model.Common;
using Shared.Model.Session2;

namespace Shared.Model.Conference2.Lync 
{
    internal class ConferenceLyncImpl : IConference 
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(ConferenceLyncImpl));
        /// <summary>
        /// Engine conference that every property reads live and every command is forwarded to.
        /// </summary>
        private MediaEngineLib.Conference conference;
        /// <summary>
        /// Cached once in the constructor so that Initialize and Shutdown subscribe and unsubscribe
        /// on the same collection object.
        /// </summary>
        private MediaEngineLib.Participants conferenceParticipants;
        /// <summary>
        /// Local wrappers for the engine participants. Initialize, Shutdown and all participant
        /// handlers change it only while holding syncRoot.
        /// </summary>
        private List<ConferenceLyncParticipant> participants = new List<ConferenceLyncParticipant>();
        private object syncRoot = new object();

        public ConferenceLyncImpl(MediaEngineLib.Conference conference)
        {
            this.conference = conference;
            conferenceParticipants = conference.Participants;


        }

        public void Initialize()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            // Seeds the last-seen state so that the first connection callback raises events only
            // if the state really differs from the one at subscription time.
            _connectionState = conference.ConnectionState;

            conference.OnNewConferenceConnectionState += conference_OnNewConferenceConnectionState;
            conference.OnParticipantStateChanged += conference_OnParticipantStateChanged;
            conference.OnParticipantMediaStateChanged += conference_OnParticipantMediaStateChanged;
            conference.OnParticipantLeaveConference += conference_OnParticipantLeaveConference;
            conferenceParticipants.OnParticipantCreated += conference_OnParticipantCreated;
            conferenceParticipants.OnParticipantRemoved += conference_OnParticipantRemoved;

            // Handlers are already subscribed here, but they take the same lock. A creation
            // callback that arrives during this loop waits, then finds the wrapper already present
            // and only logs, so no duplicate is added.
            lock (syncRoot)
            {
                participants.Clear();
                foreach (MediaEngineLib.Participant meParticipant in conferenceParticipants)
                {
                    participants.Add(new ConferenceLyncParticipant(meParticipant, this));
                }
            }
        }

        public void Shutdown()
        {
            if (!isInitialized)
            {
                return;
            }
            isInitialized = false;

            conference.OnNewConferenceConnectionState -= conference_OnNewConferenceConnectionState;
            conference.OnParticipantStateChanged -= conference_OnParticipantStateChanged;
            conference.OnParticipantMediaStateChanged -= conference_OnParticipantMediaStateChanged;
            conference.OnParticipantLeaveConference -= conference_OnParticipantLeaveConference;
            conferenceParticipants.OnParticipantCreated -= conference_OnParticipantCreated;
            conferenceParticipants.OnParticipantRemoved -= conference_OnParticipantRemoved;

            lock (syncRoot)
            {
                // Drops only the local wrappers; the engine's participants are left untouched.
                participants.Clear();
            }
        }

        #region IConference Members
        public event CustomEventHandler<ConferenceActivityStatus, ConferenceEngineError> OnStateChanged;
        public event CustomEventHandler<bool> OnNewUserAllowedChanged;
        public event CustomEventHandler<ICallParticipant, MediaMode, bool> OnCallParticipantModeChanged;
        public event CustomEventHandler<ICallParticipant, SessionStatus> OnCallParticipantStatusChanged;

        public event CustomEventHandler<ICallParticipant> OnConferenceNewParticipant;
        public event CustomEventHandler<ICallParticipant> OnConferenceParticipantLeft;
        public event CustomEventHandler<ICallParticipant[]> OnParticipantsChanged;
        public event CustomEventHandler<ISimpleContact, bool, ControllerErrorCode> OnConferenceAddParticipantFailed;
        public event CustomEventHandler<ICallParticipant, bool> OnConferenceHoldParticipantFailed;
        public event CustomEventHandler<ICallParticipant, bool> OnConferenceResumeParticipantFailed;
        public event CustomEventHandler<ICallParticipant, bool> OnConferenceHangupParticipantFailed;

        public String ID { get { return conference.ID; } }
        public String URI { get { return conference.URI; } }
        /// <summary>
        /// Builds a new contact object on every read from the invitation's sender URI and display
        /// name.
        /// </summary>
        public ISimpleContact InvitationContact { get { return ContactFactory.CreateSimpleContact(conference.InvitationFromURI, conference.InvitationFromDisplayName); } }
        /// <summary>
        /// Converts the engine's current state on each read, not the cached _connectionState, so it
        /// can be ahead of the last event raised.
        /// </summary>
        public ConferenceActivityStatus State { get { return conference.ConnectionState.toConferenceActivityStatus(); } }
        public ConferenceEndReasonCode EndReasonCode { get { return ConferenceEndReasonCodeExtension.ConvertToConferenceEndReasonCode(conference.ConnectionReasonCode); } }
        /// <summary>
        /// Returns the existing engine call, or creates one when there is none. Any engine
        /// exception is logged and null is returned, so callers must expect null.
        /// </summary>
        public Call ConferenceCall { get { try { return conference.Call ?? conference.CreateCall(); } catch (Exception ex) { logger.error(ex); return null; } } }
        /// <summary>
        /// New users are allowed only while the engine reports DVCCS_Active. The state handler
        /// re-raises this value on every transition.
        /// </summary>
        public bool IsNewUsersAllowed { get { return conference.ConnectionState == DVConferenceConnectionState.DVCCS_Active; } }
        /// <summary>
        /// Requires the Active state and adds contacts one by one by URL. If the second of three
        /// contacts throws, the first stays added, the third is never tried, and the caller gets
        /// AddParticipantFailed.
        /// </summary>
        public void InviteParticipants(Collection<ISimpleContact> participantURIs)
        {
            if (this.State != ConferenceActivityStatus.Active) 
                throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
            
            try
            {
                foreach (var itemUri in participantURIs)
                    conference.Participants.AddParticipant(itemUri.Url);
            }
            catch (Exception)
            {
                throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
            }
        }
        /// <summary>
        /// Adds the other party of an existing call by transfer. Like InviteParticipants, it
        /// refuses unless Active and reports any engine failure as AddParticipantFailed.
        /// </summary>
        public void AddParticipant(Call call)
        {
            if (this.State != ConferenceActivityStatus.Active)
            {
                throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
            }
            try
            {
                conference.Participants.AddByTransfer(call);
            }
            catch (Exception)
            {
                throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
            }
        }
        /// <summary>
        /// Returns a copy so callers cannot change the internal list.
        /// </summary>
        public ICallParticipant[] Participants { get { return participants.ToArray(); } }
        public bool IsSupportMutualHold { get { return true; } }
        /// <summary>
        /// Unlike Reject, any engine exception here reaches the caller.
        /// </summary>
        public void Accept()
        {
            conference.Accept();
        }
        public void Reject()
        {
            try
            {
                conference.Reject();
            }
            catch (Exception ex)
            {
                logger.error("conference.Reject();");
                logger.error(ex);
            }
        }
        /// <summary>
        /// The action depends on the engine state: a pending invitation is rejected, a finished
        /// conference is left alone, and any other state leaves the conference. Errors are logged,
        /// not thrown.
        /// </summary>
        public void Terminate()
        {
            try
            {
                if (conference.ConnectionState == DVConferenceConnectionState.DVCCS_AcceptPending)
                {
                    conference.Reject();
                }
                else if (conference.ConnectionState != DVConferenceConnectionState.DVCCS_Finished)
                {
                    conference.Leave();
                }
            }
            catch (Exception ex)
            { 
                logger.error("conference.Terminate();");
                logger.error(ex);
            }
        }

        /// <summary>
        /// True only for the engine's all-muted-but-self media state; every other media state reads
        /// as not all muted.
        /// </summary>
        public bool IsAllMuted { get { return conference.ParticipantsMediaState == DVParticipantsMediaState.DVPSMS_AllMutedButSelf; } }

        public void MuteAll()
        {
            try
            {
                conference.MuteAll(false);
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }
        public void UnmuteAll()
        {
            try
            {
                conference.UnmuteAll();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        #region C3Conference Part
        /// <summary>
        /// Members in this region neither check State nor throw: each engine failure is logged and
        /// swallowed, unlike the IConference add methods above.
        /// </summary>
        public void AddSelf()
        {
            try
            {
                conference.Participants.AddSelf();
            }
            catch (Exception ex)
            {
                logger.error("Participants.AddSelf();");
                logger.error(ex);
            }
        }
        /// <summary>
        /// Unlike InviteParticipants, this adds a single contact and works in any conference state.
        /// </summary>
        public void AddParticipant(ISimpleContact contact)
        {
            try
            {
                conference.Participants.AddParticipant(contact.Url);
            }
            catch (Exception ex)
            {
                logger.error("Participants.AddParticipant(): {0}", contact);
                logger.error(ex);
            }
        }
        public void AddByDualTransfer(MediaEngineLib.Call call)
        {
            try
            {
                conference.Participants.AddByDualTransfer(call);
            }
            catch (Exception ex)
            {
                logger.error("Participants.AddByDualTransfer()");
                logger.error(ex);
            }
        }
        public void AddByTransfer(MediaEngineLib.Call call)
        {
            try
            {
                conference.Participants.AddByTransfer(call);
            }
            catch (Exception ex)
            {
                logger.error("Participants.AddByTransfer()");
                logger.error(ex);
            }
        }

        #endregion

        /// <summary>
        /// Starts the engine-side conference. This is separate from this class's Initialize, which
        /// only wires events and the local list.
        /// </summary>
        public void Commit()
        {
            conference.Initialize();
        }
        public void SetPreferredMode(MediaMode mode)
        {
            try
            {
                // Maps the mode to two flags: AudioVideo gives audio 1 and video 1, AudioOnly
                // gives 1 and 0, VideoOnly gives 0 and 1, and any other mode gives 0 and 0.
                // ConferenceCall is read once per line and may return null, which the catch below
                // logs.
                this.ConferenceCall.AllowAudio = mode == MediaMode.AudioOnly || mode == MediaMode.AudioVideo ? 1 : 0;
                this.ConferenceCall.AllowVideo = mode == MediaMode.VideoOnly || mode == MediaMode.AudioVideo ? 1 : 0;
            }
            catch (Exception ex)
            {
                logger.error("meConference.SetPreferredMode({0});", mode);
                logger.error(ex);
            }
        }
        #endregion


        #region Event definition
        /// <summary>
        /// Internal raisers let other types in the assembly signal these failures, because C#
        /// allows an event to be raised only inside its declaring class.
        /// </summary>
        internal void Fire_OnConferenceHoldParticipantFailed(ICallParticipant participant, bool isMessageForMe)
        {
            this.OnConferenceHoldParticipantFailed.fire(participant, isMessageForMe);
        }
        internal void Fire_OnConferenceResumeParticipantFailed(ICallParticipant participant, bool isMessageForMe)
        {
            this.OnConferenceResumeParticipantFailed.fire(participant, isMessageForMe);
        }
        internal void Fire_OnConferenceHangupParticipantFailed(ICallParticipant participant, bool isMessageForMe)
        {
            this.OnConferenceHangupParticipantFailed.fire(participant, isMessageForMe);
        }
        #endregion


        #region MediaEngineLib.Conference events handler
        /// <summary>
        /// Guards Initialize and Shutdown so that handlers are never subscribed twice or
        /// unsubscribed when they were not subscribed.
        /// </summary>
        private bool isInitialized = false;
        /// <summary>
        /// Last connection state seen, used to filter repeated callbacks.
        /// </summary>
        private DVConferenceConnectionState _connectionState;
        private void conference_OnNewConferenceConnectionState(
            MediaEngineLib.Conference conference,
            DVConferenceConnectionState newState, 
            DVConferenceConnectionReasonCode reasonCode)
        {
            logger.debug("conference_OnNewConferenceConnectionState: prevState={0}, newState={1}, reason={2}, conference.ConnectionState={3}",
                _connectionState, newState, reasonCode, State);
            // Only real transitions raise events. The order is the new-user flag, then the state
            // change, then removal on Finished, so listeners see the final state before the engine
            // object is removed. Here conference is the callback argument, not the field.
            if (_connectionState != newState)
            {
                _connectionState = newState;

                OnNewUserAllowedChanged.fire(IsNewUsersAllowed);

                OnStateChanged.fire(newState.toConferenceActivityStatus(), reasonCode.getConferenceEngineError());

                if (newState == DVConferenceConnectionState.DVCCS_Finished)
                {
                    conference.Remove();
                }
            }
        }
        
        private void conference_OnParticipantStateChanged(
            MediaEngineLib.Conference conference,
            MediaEngineLib.Participant meParticipant, 
            DVParticipantState newState, 
            DVParticipantReasonCode reasonCode)
        {
            // A null engine participant is logged and ignored. The same guard opens every
            // participant handler below.
            if (meParticipant == null)
            {
                logger.debug("conference_OnParticipantStateChanged: error (meParticipant = null)");
                return;
            }
            logger.debug("conference_OnParticipantStateChanged: URI = {0}. New State = {1}. Participant State = {2}", meParticipant.URI, newState.ToString(), meParticipant.State.ToString());
            lock (syncRoot)
            {
                ConferenceLyncParticipant participant = participants.FirstOrDefault((ConferenceLyncParticipant conferenceLyncParticipant) => {
                    return conferenceLyncParticipant.IsEqual(meParticipant);
                });

                if (participant != null)
                {
                    // Raises the engine's new participant state converted to a session status. If
                    // the participant is not in the local list, nothing is raised.
                    this.OnCallParticipantStatusChanged.fire(participant, newState.toSessionStatus());
                }
                else
                {
                    logger.error("conference_OnParticipantStateChanged, participant not found - " + meParticipant.URI);
                }
            }
        }
        private void conference_OnParticipantMediaStateChanged(
            MediaEngineLib.Conference conference,
            MediaEngineLib.Participant meParticipant, 
            DVParticipantMediaState dvParticipantMediaState, 
            DVParticipantReasonCode reasonCode)
        {
            if (meParticipant == null)
            {
                logger.debug("conference_OnParticipantMediaStateChanged: error (meParticipant = null)");
                return;
            }
            logger.debug("conference_OnParticipantMediaStateChanged: {0}", meParticipant.URI);
            lock (syncRoot)
            {
                ConferenceLyncParticipant participant = participants.FirstOrDefault((ConferenceLyncParticipant conferenceLyncParticipant) => {
                    return conferenceLyncParticipant.IsEqual(meParticipant);
                });

                if (participant != null) {
                    // The media-state argument is not forwarded. Instead, status, mode and mute
                    // flag are read back from the wrapper, so listeners get the wrapper's current
                    // view.
                    OnCallParticipantStatusChanged.fire(participant, participant.Status);
                    OnCallParticipantModeChanged.fire(participant, participant.Mode, participant.IsMuted);
                } else {
                    logger.error("conference_OnParticipantMediaStateChanged, participant not found - " + meParticipant.URI);
                }
            }
        }
        private void conference_OnParticipantLeaveConference(
            MediaEngineLib.Conference conference,
            MediaEngineLib.Participant meParticipant)
        {
            if (meParticipant == null)
            {
                logger.debug("conference_OnParticipantLeaveConference: error (meParticipant = null)");
                return;
            }
            logger.debug("conference_OnParticipantLeaveConference: {0}", meParticipant.URI);
            lock (syncRoot)
            {
                ConferenceLyncParticipant participant = participants.FirstOrDefault((ConferenceLyncParticipant conferenceLyncParticipant) => {
                    return conferenceLyncParticipant.IsEqual(meParticipant);
                });

                if (participant != null)
                {
                    // Removal and the Left event happen together under the lock. If a Removed
                    // callback later arrives for the same participant, it finds nothing and only
                    // logs, so Left is raised once.
                    participants.Remove(participant);
                    this.OnConferenceParticipantLeft.fire(participant);
                }
                else
                {
                    logger.error("conference_OnParticipantLeaveConference, participant removed yet");
                }
                // The engine participant is removed even when no wrapper was found.
                meParticipant.Remove();
            }
        }
        private void conference_OnParticipantCreated(
            MediaEngineLib.Conference conference,
            MediaEngineLib.Participant meParticipant, 
            DVParticipantState State, 
            DVParticipantReasonCode reasonCode)
        {
            if (meParticipant == null)
            {
                logger.debug("conference_OnParticipantCreated: error (meParticipant = null)");
                return; 
            }
            logger.debug("conference_OnParticipantCreated: {0}", meParticipant.URI);

            lock (syncRoot)
            {
                ConferenceLyncParticipant participant = participants.FirstOrDefault((ConferenceLyncParticipant conferenceLyncParticipant) => {
                    return conferenceLyncParticipant.IsEqual(meParticipant);
                });

                // The IsEqual lookup keeps the list free of duplicate wrappers when the engine
                // reports a participant already added by Initialize.
                if (participant == null)
                {
                    ConferenceLyncParticipant newParticipant = new ConferenceLyncParticipant(meParticipant, this);
                    participants.Add(newParticipant);
                    this.OnConferenceNewParticipant.fire(newParticipant);
                }
                else
                {
                    logger.error("conference_OnParticipantCreated, participant created yet");
                }
            }
        }
        /// <summary>
        /// Shares the Left event with the leave handler; whichever callback runs first removes the
        /// wrapper.
        /// </summary>
        private void conference_OnParticipantRemoved(
            MediaEngineLib.Conference conference,
            MediaEngineLib.Participant meParticipant)
        {
            if (meParticipant == null)
            {
                logger.debug("conference_OnParticipantRemoved: error (meParticipant = null)");
                return;
            }
            logger.debug("conference_OnParticipantRemoved: {0}", meParticipant.URI);

            lock (syncRoot)
            {
                ConferenceLyncParticipant participant = participants.FirstOrDefault((ConferenceLyncParticipant conferenceLyncParticipant) => {
                    return conferenceLyncParticipant.IsEqual(meParticipant);
                });

                if (participant != null)
                {
                    participants.Remove(participant);
                    this.OnConferenceParticipantLeft.fire(participant);
                }
                else
                {
                    logger.error("conference_OnParticipantRemoved, participant removed yet");
                }
            }
        }
        #endregion

    }//ConferenceLyncImpl

}
