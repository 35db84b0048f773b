/*
 * Runs the conference operations on top of the endpoint's call controllers, and forwards
 * conference results to one registered listener. Every incoming or outgoing call is watched until
 * it reaches InCall or Finished. When a call that this engine did not place reaches InCall and its
 * remote contact is a conference API URI, a join is started through InitCCConnection. The public
 * create, convert and merge operations validate their calls and then also go through
 * InitCCConnection, which builds a Conference and starts its CSTA session setup.
 * MergeCallsIntoConference and the status handler share _PendingHeldCalls, which links a call
 * being answered into a conference to the active call held for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MediaEngineLib;
using ConferenceEngine.Internals.MEControllers;
using ConferenceEngine.Internals.MECommon;
using CSTALib;
namespace ConferenceEngine.Internals
{
    internal class ConferenceManager : IConferenceManager, IConferenceManagerListener
    {
        private readonly List<Conference> _Conferences;
        private readonly Logger _Logger;
        private IConferenceManagerListener _ManagerCallbackListener;
        /// <summary>
        /// Maps a call being answered into an existing conference to the active call that was put
        /// on hold for it. Entries are added by MergeCallsIntoConference and removed only when that
        /// call finishes.
        /// </summary>
        private readonly Hashtable _PendingHeldCalls = new Hashtable();
        /// <summary>
        /// The local participant identity, stamped into each correlator as the action initiator. It
        /// is rebuilt whenever the endpoint reports that new calls are allowed again.
        /// </summary>
        private Common.ParticipantURI _SelfParticipantURI;
        internal readonly EndpointController _Endpoint;
        internal SydenixExtensions _extensions { get; private set; }
        private readonly ConferenceSettings _Settings;


        internal ConferenceManager(IMediaEngine mediaEngine)
        {
            Logger.instance = mediaEngine.DebugLogging;
            _Logger = new Logger(this);
            _Settings = new ConferenceSettings(mediaEngine.Endpoint);
            _Conferences = new List<Conference>();
            _Endpoint = new EndpointController(mediaEngine);
            // Uses the registered address when SIP registration is active, otherwise the contact
            // URL.
            _SelfParticipantURI = new ConferenceEngine.Common.ParticipantURI(_Endpoint.Networking.SIPRegistered ? _Endpoint.Networking.RegisteredAddress : _Endpoint.Networking.ContactURL, _Endpoint.Networking.DisplayName);
            _Endpoint.Calls.OnIncomingSessionCreated.EventHandler += OnIncomingSessionCreated;
            _Endpoint.Calls.OnOutgoingSessionCreated.EventHandler += OnOutgoingSessionCreated;
            _Endpoint.Calls.OnNewCallAllowedStateEvent.EventHandler += Endpoint_OnNewCallAllowedState;
        }

        /// <summary>
        /// Only a success reason code refreshes the self URI, since registration state may have
        /// changed; other reason codes leave it untouched.
        /// </summary>
        void Endpoint_OnNewCallAllowedState(bool newState, MediaEngineLib.DVNewCallAllowedReasonCode reasonCode)
        {
            if (reasonCode == DVNewCallAllowedReasonCode.DVNCA_Success)
            {
                _SelfParticipantURI = new ConferenceEngine.Common.ParticipantURI(_Endpoint.Networking.SIPRegistered ? _Endpoint.Networking.RegisteredAddress : _Endpoint.Networking.ContactURL,
                                                                                 _Endpoint.Networking.DisplayName);
            }
        }

        /// <summary>
        /// Drops the tracked conferences, detaches the three endpoint events and shuts the endpoint
        /// down before forgetting the listener. After this the manager receives no further call
        /// events.
        /// </summary>
        internal void Release()
        {
            _Conferences.Clear();
            _Endpoint.Calls.OnIncomingSessionCreated.cleanup();
            _Endpoint.Calls.OnOutgoingSessionCreated.cleanup();
            _Endpoint.Calls.OnNewCallAllowedStateEvent.cleanup();
            _Endpoint.shutdown();
            RemoveListener();
        }

        public void SetSupportedExtensions(SydenixExtensions extensions)
        {
            _extensions = extensions;
        }

        /// <summary>
        /// Every new session is watched, and the handler unsubscribes itself at InCall or Finished,
        /// so each call triggers at most one join attempt.
        /// </summary>
        internal void OnIncomingSessionCreated(CallController callController)
        {
            callController.OnStatusChanged.EventHandler += OnCallStatusChanged;
        }

        internal void OnOutgoingSessionCreated(CallController callController)
        {
            callController.OnStatusChanged.EventHandler += OnCallStatusChanged;
        }

        private void OnCallStatusChanged(CallController callController,
                                         SessionStatus param)
        {
            switch (param)
            {
                case SessionStatus.InCall:         
                    callController.OnStatusChanged.EventHandler -= OnCallStatusChanged;
                    // Calls placed by this engine and calls to ordinary parties are ignored. The
                    // handler has already been removed, so such a call is never re-examined.
                    if (callController.IsSelfOutgoingCall || !ConferenceEngine.Common.ConferenceURI.IsConferenceAPI(callController.RemoteContact))
                        break;
                    // Hashtable returns null for an absent key, so a conference call that was not
                    // answered through MergeCallsIntoConference joins without a held call.
                    InitCCConnection(callController,
                                     (CallController)_PendingHeldCalls[callController],
                                     CreateCorrelatorData(ConferenceEngineAction.JoinConference),
                                     null, 
                                     null,
                                     null);
                    break;

                case SessionStatus.Finished:
                    callController.OnStatusChanged.EventHandler -= OnCallStatusChanged;
                    if (_PendingHeldCalls.ContainsKey(callController))
                    {
                        // Removing the pending entry here is what keeps the map from growing with
                        // calls that ended.
                        _PendingHeldCalls.Remove(callController);
                    }
                    break;
            }
        }

        #region GaldeviaConferenceManager

        /// <summary>
        /// Only one listener can be registered: a second call returns CEE_LISTENER_ALREADY_EXISTS
        /// until RemoveListener clears the slot. Passing null while the slot is empty leaves it
        /// empty and still returns CEE_OK.
        /// </summary>
        public ConferenceEngineError SetListener(IConferenceManagerListener listener)
        {
            _Logger.debug("SetListener: curr=" + ((_ManagerCallbackListener == null) ? "(null)" : _ManagerCallbackListener.ToString())+
                 ", new=" + ((listener == null) ? "(null)" : listener.ToString()));
            if (_ManagerCallbackListener != null)
                return ConferenceEngineError.CEE_LISTENER_ALREADY_EXISTS;
            _ManagerCallbackListener = listener;
            return ConferenceEngineError.CEE_OK;
        }

        public void RemoveListener()
        {
            _Logger.debug("RemoveListener");
            _ManagerCallbackListener = null;
        }

        public IConferenceCenters GetConferenceCenters()
        {
            return _Settings;
        }

        public IConference FindConference(Call activeCall)
        {
            _Logger.debug("FindConference: by call " + ((activeCall == null) ? "(null)" : "callId =" + activeCall.CallID));
            // Matches call IDs ignoring case and skips conferences that have no ConferenceCall
            // yet. A null call returns null without searching.
            return (activeCall == null) ? null : _Conferences.Find(conference => (conference.ConferenceCall != null) && (string.Compare(activeCall.CallID, conference.ConferenceCall.CallID, true) == 0));
        }

        public ConferenceEngineError CreateConference(ICollection<ConferenceEngine.Common.ParticipantURI> participantURIs, CallOptions? callOptions, uint? duration)
        {
            _Logger.debug("CreateConference: participants=" + ((participantURIs == null) ? "(null)" : Conference.ListToString(participantURIs)) + ", conferenceDuration=" + ((duration == null) ? "(null)" : duration.ToString()) + ", options=" + callOptions ?? "(null)");
            // A brand-new conference has neither an active nor a held call; only the participants,
            // options and duration are passed on.
            return InitCCConnection(null, 
                                    null, 
                                    CreateCorrelatorData(ConferenceEngineAction.CreateConference), 
                                    participantURIs,
                                    callOptions,
                                    duration);
        }

        public ConferenceEngineError ConvertCallToConference(Call activeCall, ICollection<ConferenceEngine.Common.ParticipantURI> participantURIs, uint? duration)
        {
            _Logger.debug("ConvertCallToConference: activeCall=" + ((activeCall == null) ? "(null)" : activeCall.CallID) +
                               ", participants=" + ((participantURIs == null) ? "(null)" : Conference.ListToString(participantURIs)) +
                               ", conferenceDuration=" + ((duration == null) ? "(null)" : duration.ToString()));
            if (activeCall == null)
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }

            // Looks up the existing controller without registering a new one.
            var activeCallController = _Endpoint.Calls.GetController(activeCall, false);

            // The call must be connected and must not already lead to a conference API URI,
            // because converting a conference call is rejected.
            if (((activeCallController.SessionStatus != SessionStatus.InCall)) || (ConferenceEngine.Common.ConferenceURI.IsConferenceAPI(activeCallController.RemoteContact)))
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }

            return InitCCConnection(activeCallController,
                           null,
                           CreateCorrelatorData(ConferenceEngineAction.ConvertCallToConference),
                           participantURIs,
                           null,
                           duration);
        }

        public ConferenceEngineError MergeCallsIntoConference(Call activeCall, Call heldOrRingingCall, ICollection<ConferenceEngine.Common.ParticipantURI> participantURIs, uint? duration)
        {
            _Logger.debug("MergeCallsIntoConference: activeCall=" + ((activeCall == null) ? "(null)" : activeCall.CallID) +
                                ", heldOrRingingCall=" + ((heldOrRingingCall == null) ? "(null)" : heldOrRingingCall.CallID) +
                                ", participants=" + ((participantURIs == null) ? "(null)" : Conference.ListToString(participantURIs)) +
                                ", conferenceDuration=" + ((duration == null) ? "(null)" : duration.ToString()));
            if ((activeCall == null) || (heldOrRingingCall == null))
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }

            CallController ActiveCall = _Endpoint.Calls.GetController(activeCall, false),
                        HeldOrRingingCall = _Endpoint.Calls.GetController(heldOrRingingCall, true);

            if ((ActiveCall.SessionStatus != SessionStatus.InCall) && ((HeldOrRingingCall.SessionStatus != SessionStatus.Hold) || (HeldOrRingingCall.SessionStatus != SessionStatus.Connecting)))
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }

            if (ConferenceEngine.Common.ConferenceURI.IsConferenceAPI(ActiveCall.RemoteContact))
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }

            // When the second call does not lead to a conference, both calls are handed to the
            // conference as a normal merge.
            if ((!ConferenceEngine.Common.ConferenceURI.IsConferenceAPI(HeldOrRingingCall.RemoteContact)))
            {
                return InitCCConnection(ActiveCall, 
                                        HeldOrRingingCall, 
                                        CreateCorrelatorData(ConferenceEngineAction.MergeIntoConference), 
                                        participantURIs,
                                        null,
                                        duration);
            }

            // The rest handles answering an incoming or connecting conference call. No extra
            // participants are allowed, the second call must be Ringing or Connecting, and the
            // active call must be InCall.
            if ((((participantURIs != null) && participantURIs.Count!= 0)) || ((HeldOrRingingCall.SessionStatus != SessionStatus.Ringing) && (HeldOrRingingCall.SessionStatus != SessionStatus.Connecting))
                 || (ActiveCall.SessionStatus != SessionStatus.InCall))
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }

            try
            {
                // The active call is held first so it does not stay connected while the conference
                // call is answered.
                ActiveCall.Call.Hold();
            }
            catch (Exception e)
            {
                _Logger.error(e);
                return ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE;
            }
            var sessionHoldListener = new System.Threading.AutoResetEvent(false);
            // Signals the wait handle only once the active call has actually reached Hold,
            // ignoring other status changes.
            EventHandler<CallController, SessionStatus> sessionHoldRunnable =
                (controller, status) => { if (ActiveCall.SessionStatus == SessionStatus.Hold) { sessionHoldListener.Set(); } };

            // If Hold has already been reported, the wait is skipped; otherwise the thread blocks
            // for at most 7000 ms.
            if (ActiveCall.SessionStatus != SessionStatus.Hold)
            {
                ActiveCall.OnStatusChanged.EventHandler += sessionHoldRunnable;
                sessionHoldListener.WaitOne(7000);
                ActiveCall.OnStatusChanged.EventHandler -= sessionHoldRunnable;
            }
            // The status is checked again after the wait, since the wait may have timed out or
            // Hold may have arrived before the handler was attached.
            if (ActiveCall.SessionStatus != SessionStatus.Hold)
            {
                return ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE;
            }
            // A call that is already pending is not answered again, and the method still returns
            // CEE_OK. The pending entry is recorded before Answer so the InCall handler can find
            // the held call.
            if (!_PendingHeldCalls.ContainsKey(HeldOrRingingCall))
            {
                _PendingHeldCalls.Add(HeldOrRingingCall, ActiveCall);
                try
                {
                    HeldOrRingingCall.Call.Answer();
                }
                catch (Exception e)
                {
                    _Logger.error(e);
                    return ConferenceEngineError.CEE_SIP_TRANSPORT_FAILURE;
                }
            }
            return ConferenceEngineError.CEE_OK;
        }

        /// <summary>
        /// These listener callbacks log the cause, which therefore must not be null, and are
        /// forwarded only when a listener is registered.
        /// </summary>
        public void OnCreateConferenceFailed(ICollection<ConferenceEngine.Common.ParticipantURI> participantURIs, IFailedCause cause)
        {
            _Logger.debug("OnCreateConferenceFailed cause: " + cause.Cause);
            if (_ManagerCallbackListener != null)
                _ManagerCallbackListener.OnCreateConferenceFailed(participantURIs, cause);
        }

        public void OnConvertCallToConferenceFailed(ICollection<ConferenceEngine.Common.ParticipantURI> participantURIs, IFailedCause cause)
        {
            _Logger.debug("OnConvertCallToConferenceFailed cause: " + cause.Cause);
            if (_ManagerCallbackListener != null)
                _ManagerCallbackListener.OnConvertCallToConferenceFailed(participantURIs, cause);
        }

        public void OnMergeCallIntoConferenceFailed(ICollection<string> callForConvert, ICollection<ConferenceEngine.Common.ParticipantURI> participantURIs, IFailedCause cause)
        {
            _Logger.debug("OnMergeCallIntoConferenceFailed cause: " + cause.Cause);
            if (_ManagerCallbackListener != null)
                _ManagerCallbackListener.OnMergeCallIntoConferenceFailed(callForConvert, participantURIs, cause);
        }

        /// <summary>
        /// Also reached from AddConference whenever a conference is recorded.
        /// </summary>
        public void OnNewConference(IConference conference)
        {
            _Logger.debug("OnNewConference: " + ((conference.ConferenceURI == null) ? "(null)" : conference.ConferenceURI.ToString()));
            if (_ManagerCallbackListener != null)
                _ManagerCallbackListener.OnNewConference(conference);
        }

        /// <summary>
        /// Tags each request with its action and the current self URI so later results can be tied
        /// to who started it.
        /// </summary>
        private CorrelatorDataPrivate CreateCorrelatorData(ConferenceEngineAction action)
        {
            var correlatorDataPrivate = new CorrelatorDataPrivate { action = action };
            correlatorDataPrivate.ActionInitiatorURI = _SelfParticipantURI.URI;
            return correlatorDataPrivate;
        }

        /// <summary>
        /// Shared path for all four operations. It fails with CEE_SERVICE_NOT_SUPPORTED when CSTA
        /// sessions are disabled and with CEE_WRONG_PARAMETERS when the Conference rejects its
        /// inputs. Otherwise it returns whatever the session setup returns. The conference is not
        /// stored here; it enters _Conferences only through AddConference.
        /// </summary>
        private ConferenceEngineError InitCCConnection(CallController activeCall, CallController heldOrRingingCall,
                                                       CorrelatorDataPrivate correlatorData, ICollection<ConferenceEngine.Common.ParticipantURI> participants,
                                                       CallOptions? callOptions = null, uint? duration = null)
        {
            if (!_Endpoint.CSTASessions.Enabled)
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            var conference = new Conference(_Endpoint, _Settings, activeCall, heldOrRingingCall, _SelfParticipantURI,
                                            correlatorData, this, participants, duration);
            if (conference.State == ConferenceState.INVALID)
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            return conference.CSTASessionSetup(callOptions);
        }
        #endregion


        #region protectedMethods
        /// <summary>
        /// Records the conference and then notifies the listener, so the listener sees it after it
        /// can be found by FindConference.
        /// </summary>
        internal void AddConference(Conference conference)
        {
            _Conferences.Add(conference);
            OnNewConference(conference);
        }
        internal void ConferenceInternalCleanup(Conference conference)
        {
            // A null conference is ignored.
            if (conference == null)
                return ;
            _Conferences.Remove(conference);
        }
        #endregion
    }
}
