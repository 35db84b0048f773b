/*
 * Drives one conference over a CSTA session to a conference controller, from setup through
 * participant tracking to teardown. Setup asks for system status, and the reply leads to feature
 * discovery. For an outgoing conference the reply also leads to a MakeConnection, whose response
 * supplies the conference URI and starts a monitor. When the monitor starts, a PENDING conference
 * places or transfers the local call and moves to PREPARING. RestOfConferenceInitialization then
 * activates it, invites queued URIs and transfers queued calls. CSTA events keep the shared
 * participant list current, public methods run their internal versions through
 * BlockedEventsDispatcher, and creation failures move on to the next configured controller before
 * they are reported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using MediaEngineLib;

using ConferenceEngine.Common;
using ConferenceEngine.Internals.MECommon;
using ConferenceEngine.Internals.MEControllers;


namespace ConferenceEngine.Internals
{
    /// <summary>
    /// Implements IConferenceListener itself, so internal code raises events through its own On...
    /// methods. Those methods log and forward to the single listener stored by SetListener.
    /// </summary>
    internal class Conference : IConference, IConferenceListener
    {
        /// <summary>
        /// Set by TerminateConferenceInternal. When the monitor later reports it has stopped,
        /// OnMonitorStateChange uses this flag to clear the whole conference connection.
        /// </summary>
        bool isTerminating;
        /// <summary>
        /// Mirrors the conference lock. LockConference sets it before the controller answers, and
        /// each DoNotDisturbEvent from the controller overwrites it.
        /// </summary>
        bool isLocked;

        /// <summary>
        /// Passed unchanged to MakeConnection; null when no duration was requested.
        /// </summary>
        readonly uint? _Duration;
        /// <summary>
        /// Held or ringing calls waiting to be transferred into the conference once it is active.
        /// The list is also passed to FireConferenceCreationFailure so merge failures can report
        /// their call IDs.
        /// </summary>
        readonly List<CallController> _CallsForConvert;
        /// <summary>
        /// Holds the current engine action. Methods call UpdateAction on it before sending
        /// requests, and the failure handlers switch on this action to decide which callback to
        /// raise.
        /// </summary>
        readonly CSTALib.CorrelatorDataPrivate _CorrelatorData;
        readonly EndpointController _Endpoint;
        readonly bool _IsIncomingConference;
        readonly Logger _Logger;
        readonly ConferenceManager _Manager;
        /// <summary>
        /// Local user's address. It is used for self detection when no SIP registration exists, for
        /// the call-to-self check in AddParticipantsInternal, and as initiator in public correlator
        /// data.
        /// </summary>
        readonly ParticipantURI _SelfParticipantURI;
        readonly ConferenceSettings _Settings;

        /// <summary>
        /// Stores collaborators and decides whether this object joins an existing conference. It is
        /// incoming when the active call's remote contact is a conference API endpoint. Otherwise
        /// ConferenceURI stays null until MakeConnectionResponse supplies one.
        /// </summary>
        internal Conference(EndpointController endpoint, ConferenceSettings settings,
            CallController activeCall, CallController heldOrRingingCall, ParticipantURI selfParticipantURI,
            CSTALib.CorrelatorDataPrivate data, ConferenceManager manager, IEnumerable<ParticipantURI> participants, uint? duration)
        {
            _Logger = new Logger(this);
            _CorrelatorData = data;
            _Manager = manager;
            _Settings = settings;
            // Starts from the controller index last saved as working, so UpdateConfControllerURI
            // rotates onward from there.
            _LastUsedCCIdToUpdate = _Settings.GetLastUsedId();
            _Endpoint = endpoint;
            _SelfParticipantURI = selfParticipantURI;
            _ConfControllerURI = null;
            _CallsForConvert = new List<CallController>();
            _IsIncomingConference = false;
            // Without caller-supplied correlator data, a blank one with action None is built.
            // Later UpdateAction calls and PublicCorrelatorData then have an object to work on.
            if (_CorrelatorData == null)
            {
                _CorrelatorData = new CSTALib.CorrelatorDataPrivate
                {
                    action = CSTALib.ConferenceEngineAction.None,
                    ActionInitiatorURI = _SelfParticipantURI.URI
                };
            }
            // A second call can only be merged with an active call that is InCall. Otherwise the
            // state becomes INVALID and the rest of the constructor is skipped, so queued
            // participants and the duration are not stored.
            if (heldOrRingingCall != null)
            {
                if ((activeCall == null) || (activeCall.SessionStatus != SessionStatus.InCall))
                {
                    SetState(ConferenceState.INVALID);
                    return;
                }
                _CallsForConvert.Add(heldOrRingingCall);
            }
            else
            {
                _CallsForConvert.Clear();
            }
            if (activeCall != null)
            {
                _ActiveCall = activeCall;
            }
            if (_ActiveCall != null)
            {
                // The remote URI and display name of the active call become the conference
                // identity, but they are kept only if the call already reaches a conference API
                // endpoint.
                ConferenceURI = new ConferenceURI(_ActiveCall.RemoteURI, _ActiveCall.RemoteDisplayName);
                _IsIncomingConference = ConferenceURI.IsConferenceAPI(_ActiveCall.RemoteContact);
                if (!_IsIncomingConference)
                {
                    ConferenceURI = null;
                }
            }
            _Logger.debug("Constructed " + (_IsIncomingConference && ConferenceURI != null ? ("incoming from " + ConferenceURI.URI) : "outgoing"));

            // Queued URIs are not called here; InviteParticipants calls them once the conference
            // is activated.
            string uris = "";
            if (participants != null)
            {
                foreach (ParticipantURI item in participants)
                {
                    _InvitingParticipants.Add(item);
                    uris += (item + ", ");
                }
            }
            _Logger.debug("Inviting participants: " + uris);

            _Duration = duration;
        }

        /// <summary>
        /// Last step of ClearConference. It detaches the monitor state handler, releases the CSTA
        /// session and its event handlers, and empties the participant list.
        /// </summary>
        void cleanup()
        {
            if (_Monitor != null)
            {
                _Monitor.OnMonitorStateChange.cleanup();
            }
            CSTASessionCleanup();
            _Participants.Clear();
        }

        public ConferenceURI ConferenceURI { get; private set; }
        /// <summary>
        /// Set from a DevNotObject OriginatedEvent using the calling device. HeldEvent and
        /// RetrievedEvent compare holding and retrieving devices against it to tell conference-side
        /// actions from participant-side ones.
        /// </summary>
        ConferenceURI ConferenceUriPublicName { get; set; }
        /// <summary>
        /// Set from the called device of the same DevNotObject OriginatedEvent. When present, it is
        /// preferred over ConferenceURI as the target for transfers and for MakeCall.
        /// </summary>
        ConferenceURI ConferenceURIWithPIN { get; set; }

        public ConferenceState State
        {
            get
            {
                return _State;
            }
        }
        /// <summary>
        /// Cleared by PartiallyInServiceEvent and set again by BackInServiceEvent. It decides
        /// whether activation ends in ACTIVE or ACTIVE_LIMITED_CAPACITY.
        /// </summary>
        bool _IsNewUserAllowed = true;

        public MediaEngineLib.Call ConferenceCall
        {
            get
            {
                if (_ActiveCall == null)
                {
                    return null;
                }
                return _ActiveCall.Call;
            }
        }

        /// <summary>
        /// True only while the controller has not reported partial service and the state is exactly
        /// ACTIVE. ACTIVE_LIMITED_CAPACITY and PREPARING both give false.
        /// </summary>
        public bool IsNewUsersAllowed
        {
            get
            {
                return _IsNewUserAllowed && (State == ConferenceState.ACTIVE);
            }
        }

        /// <summary>
        /// URIs waiting to be called. InviteParticipants drains the collection, and creation
        /// failures report it as the list of URIs that could not be added.
        /// </summary>
        readonly Collection<ParticipantURI> _InvitingParticipants = new Collection<ParticipantURI>(); 
        /// <summary>
        /// Participants matched by call ID through FindParticipant. Entries are added from
        /// Originated, Delivered and Established events and removed on ConnectionCleared or on
        /// failed invites.
        /// </summary>
        readonly List<IParticipant> _Participants = new List<IParticipant>();

        CallController _ActiveCall;
        IConferenceListener _CallbackLisener;
        /// <summary>
        /// Address of the controller chosen for an outgoing conference. It is null until
        /// UpdateConfControllerURI picks one and is not used for incoming conferences.
        /// </summary>
        string _ConfControllerURI;
        /// <summary>
        /// Index into _Settings of the controller currently being tried. It is written back as the
        /// last used index only when MakeConnection succeeds.
        /// </summary>
        uint _LastUsedCCIdToUpdate;
        MonitorController _Monitor;
        /// <summary>
        /// Current CSTA session. It is replaced by CSTASessionSetup and by ReplaceCSTASession and
        /// is null after CSTASessionCleanup.
        /// </summary>
        CSTASessionController _Session;
        ConferenceState _State;

        /// <summary>
        /// Calls whose OnStatusChanged is hooked. Prev is the call being replaced by a dual
        /// transfer, New is the call that transfer produced, and Active is the conference call.
        /// Change them only through their Subscribe methods so handlers are not attached twice or
        /// left behind.
        /// </summary>
        CallController _SubscribedPrevCall = null;
        CallController _SubscribedNewCall = null;
        CallController _SubscribedActiveCall = null;
        CallOptions? callOptions = null; // Stored for reuse in future Initial INVITE's


        public APIVersion APIVersion { get; private set; }
        /// <summary>
        /// Maps the controller's numeric API version. Only 1 becomes VERSION_1; null and any other
        /// value give UNKNOWN.
        /// </summary>
        static APIVersion VersionToEnum(int? version)
        {
            if (version.HasValue && (version.Value == 1))
            {
                return APIVersion.VERSION_1;
            }
            return APIVersion.UNKNOWN;
        }
        
        int? _APIVersion;
        /// <summary>
        /// Null until a GetCSTAFeaturesResponse arrives. While null, every feature check is skipped
        /// and the operation is attempted. CallToParticipant and HeldEvent handling also take a
        /// different branch depending on whether it is set.
        /// </summary>
        SupportedFeatures _SupportedFeatures;

        /// <summary>
        /// Builds a debug string with ", " after every address, so participants a and b give "a, b,
        /// ". Null or empty input gives an empty string.
        /// </summary>
        internal static string ListToString(IEnumerable<IParticipant> list)
        {
            string uris = "";
            if (list == null)
            {
                return uris;
            }
            foreach (IParticipant item in list)
            {
                uris += (item.Address + ", ");
            }
            return uris;
        }

        /// <summary>
        /// Same joining rule as the IParticipant overload but uses each URI's own string form.
        /// </summary>
        internal static string ListToString(IEnumerable<ParticipantURI> list)
        {
            string uris = "";
            if (list == null)
            {
                return uris;
            }
            foreach (ParticipantURI item in list)
            {
                uris += (item + ", ");
            }
            return uris;
        }

        /// <summary>
        /// Starts or restarts the CSTA session. The CEE_OK result only means the status request was
        /// sent; the setup continues when OnSuccessResponse receives RequestSystemStatusResponse,
        /// and failures arrive through OnFailedResponse or OnSIPTransportError.
        /// </summary>
        internal ConferenceEngineError CSTASessionSetup(CallOptions? callOptions)
        {
            // Kept so that a retry through ConferenceCreationFailureCase, and the outgoing call
            // later created in OnMonitorStateChange, use the same options.
            this.callOptions = callOptions;
            // An outgoing conference needs a controller address. If none is set and no configured
            // controller can be picked, setup fails before any session is created.
            if ((_ConfControllerURI == null) && !_IsIncomingConference && !UpdateConfControllerURI())
            {
                return ConferenceEngineError.CEE_UNABLE_TO_CONNECT_TO_CC;
            }
            // Refused while a session exists. ConferenceCreationFailureCase calls
            // CSTASessionCleanup first so that its retry passes this check.
            if (_Session != null)
            {
                return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE;
            }
            // For an incoming conference, the session is created for the existing call to the
            // conference URI instead of a new session to a controller.
            if (_IsIncomingConference)
            {
                _Session = _Endpoint.CSTASessions.CreateCSTASessionForCall(_ActiveCall, ConferenceURI.URI,
                    _Manager._extensions);
            }
            else
            {
                _Session = _Endpoint.CSTASessions.CreateCSTASession(_ConfControllerURI, _Manager._extensions);
            }
            if (_Session == null)
            {
                return ConferenceEngineError.CEE_UNKNOWN_ERROR;
            }
            // Handlers are attached before the status request so that its response reaches
            // OnSuccessResponse.
            AddEvents();
            _Session.RequestSysStatus();
            return ConferenceEngineError.CEE_OK;
        }

        /// <summary>
        /// Sends a creation failure to the manager callback that matches the action which started
        /// the conference. Merge failures also carry the IDs of the calls queued for conversion.
        /// Any other action, such as InviteParticipant, reports nothing here.
        /// </summary>
        void FireConferenceCreationFailure(CSTALib.ConferenceEngineAction action, IEnumerable<CallController>callsForConvert, 
            ICollection<ParticipantURI> URIs, IFailedCause failure)
        {
            switch (action)
            {
                case CSTALib.ConferenceEngineAction.CreateConference:
                    _Manager.OnCreateConferenceFailed(URIs, failure);
                    break;
                case CSTALib.ConferenceEngineAction.ConvertCallToConference:
                    _Manager.OnConvertCallToConferenceFailed(URIs, failure);
                    break;
                case CSTALib.ConferenceEngineAction.MergeIntoConference:
                    ICollection<String> callIDs = new List<String>(callsForConvert.Select(call => call.CallID));
                    _Manager.OnMergeCallIntoConferenceFailed(callIDs, URIs, failure);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Final activation step. It is reached directly from OnMonitorStateChange, or from
        /// ReplaceCSTASession once the conference call is established.
        /// </summary>
        void RestOfConferenceInitialization()
        {
            // Activation happens before invites and transfers, so a PartiallyInServiceEvent
            // already received lands the conference in ACTIVE_LIMITED_CAPACITY.
            SetState(_IsNewUserAllowed ? ConferenceState.ACTIVE : ConferenceState.ACTIVE_LIMITED_CAPACITY);
            InviteParticipants();
            
            // A ringing call is answered first and, if Answer succeeds, is handled as connecting.
            // Connecting and held calls are transferred to the PIN URI when known, else to
            // ConferenceURI. Calls in any other status leave the queue without a transfer.
            foreach (CallController callController in _CallsForConvert)
            {
                var status = callController.SessionStatus;
                if ((status == SessionStatus.Ringing) && callController.Answer())
                    status = SessionStatus.Connecting;
                if ((status == SessionStatus.Connecting) || (status == SessionStatus.Hold))
                {
                    var uri = ConferenceURIWithPIN ?? ConferenceURI;
                    callController.Transfer(uri.URI, uri.DisplayName);
                }
            }
            _CallsForConvert.Clear();
        }
        /// <summary>
        /// Passing LOWEST_SUCCESS as the SIP code makes the three-argument overload report the
        /// engine error instead of a SIP code.
        /// </summary>
        void ConferenceCreationFailureCase(ConferenceEngineError error)
        {
            ConferenceCreationFailureCase(error, CSTASessionController.SipResultCode.LOWEST_SUCCESS);
        }
        /// <summary>
        /// Used when no specific error is known, such as an abnormal system status or a transport
        /// error. It reports CEE_UNABLE_TO_CONNECT_TO_CC if no controller is left.
        /// </summary>
        void ConferenceCreationFailureCase()
        {
            ConferenceCreationFailureCase(ConferenceEngineError.CEE_UNABLE_TO_CONNECT_TO_CC,
                CSTASessionController.SipResultCode.LOWEST_SUCCESS);
        }
        /// <summary>
        /// Moves on to the next configured controller. Only when none remain does it report the
        /// failure for the original action and clear the conference. A SIP code other than
        /// LOWEST_SUCCESS is reported in place of the engine error.
        /// </summary>
        void ConferenceCreationFailureCase(ConferenceEngineError error, CSTASessionController.SipResultCode sipResultCode)
        {
            if (!UpdateConfControllerURI())
            {
                FailedCause failure;
                if (sipResultCode == CSTASessionController.SipResultCode.LOWEST_SUCCESS)
                {
                    failure = new FailedCause(error, new PublicCorrelatorData(_CorrelatorData, _SelfParticipantURI.URI));
                }
                else
                {
                    failure = new FailedCause(sipResultCode, new PublicCorrelatorData(_CorrelatorData, _SelfParticipantURI.URI));
                }
                FireConferenceCreationFailure(_CorrelatorData.action, _CallsForConvert, _InvitingParticipants, failure);
                ClearConference();
                return;
            }
            // The old session is released so that CSTASessionSetup opens a new one against the
            // controller just chosen, using the saved call options.
            CSTASessionCleanup();
            ConferenceEngineError err = CSTASessionSetup(this.callOptions);
            // A setup error on the retry is reported to the manager, but the conference is not
            // cleared here.
            if (err != ConferenceEngineError.CEE_OK)
            {
                FireConferenceCreationFailure(_CorrelatorData.action, _CallsForConvert, _InvitingParticipants, 
                    new FailedCause(err, new PublicCorrelatorData(_CorrelatorData, _SelfParticipantURI.URI)));
            }
        }
        /// <summary>
        /// Detaches this object's handlers before releasing the session, then nulls the field so
        /// that a later CSTASessionSetup may run.
        /// </summary>
        void CSTASessionCleanup()
        {
            if (_Session != null)
            {
                RemoveEvents();
                _Session.cleanup();
            }
            _Session = null;
        }
        
        /// <summary>
        /// Picks the next controller address, trying each configured index at most once per round
        /// and stopping at the saved last-used index. Example: with Count 3, last used 1 and a URI
        /// already set, the first call tries 2, the next tries 0, and the third reaches 1 and
        /// returns false.
        /// </summary>
        bool UpdateConfControllerURI()
        {
            // With no controllers configured there is nothing to try, so an outgoing conference
            // cannot be set up.
            if (_Settings.Count == 0)
            {
                return false;
            }
            // On first use, the controller that last worked is tried before any other, as long as
            // its index still exists.
            if (_ConfControllerURI == null)
            {
                _LastUsedCCIdToUpdate = _Settings.GetLastUsedId();
                if (_Settings.Contains(_LastUsedCCIdToUpdate))
                {
                    _ConfControllerURI = _Settings.Get(_LastUsedCCIdToUpdate).URI;
                    return true;
                }
            }

            // The modulo wraps the index, so with Count 3 index 2 becomes 0. Indexes missing from
            // _Settings are skipped by the loop below.
            _LastUsedCCIdToUpdate = (_LastUsedCCIdToUpdate + 1) % _Settings.Count;
            while (_LastUsedCCIdToUpdate != _Settings.GetLastUsedId())
            {
                if (!_Settings.Contains(_LastUsedCCIdToUpdate))
                {
                    _LastUsedCCIdToUpdate = (_LastUsedCCIdToUpdate + 1) % _Settings.Count;
                    continue;
                }
                _ConfControllerURI = _Settings.Get(_LastUsedCCIdToUpdate).URI;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Subscribes every session event this class handles. Does nothing without a session.
        /// </summary>
        void AddEvents()
        {
            if (_Session == null)
            {
                return;
            }
            _Session.OnSuccessResponse.EventHandler += OnSuccessResponse;
            _Session.OnSuccessEvent.EventHandler += OnSuccessEvent;
            _Session.OnRequest.EventHandler += OnRequest;
            _Session.OnFailedEvent.EventHandler += OnFailedEvent;
            _Session.OnFailedResponse.EventHandler += OnFailedResponse;
            _Session.OnSIPTransportError.EventHandler += OnSIPTransportError;
            _Session.OnCSTASessionStateChanged.EventHandler += OnCstaSessionStateChanged;
        }

        /// <summary>
        /// Subscribed in AddEvents; session status changes need no action here.
        /// </summary>
        private void OnCstaSessionStateChanged(CSTASessionController.CSTASessionStatus status)
        {
        }

        /// <summary>
        /// Calls cleanup on each session event that AddEvents subscribed, before CSTASessionCleanup
        /// releases the session.
        /// </summary>
        void RemoveEvents()
        {
            if (_Session == null)
            {
                return;
            }
            _Session.OnSuccessResponse.cleanup();
            _Session.OnSuccessEvent.cleanup();
            _Session.OnRequest.cleanup();
            _Session.OnFailedEvent.cleanup();
            _Session.OnFailedResponse.cleanup();
            _Session.OnSIPTransportError.cleanup();
            _Session.OnCSTASessionStateChanged.cleanup();
        }

        /// <summary>
        /// Asks the controller to call one URI from the conference, preferring the PIN URI as the
        /// calling side. Nothing is sent unless the session is Established. Once features are
        /// known, the address comes from GetAddress instead of the raw URI.
        /// </summary>
        void CallToParticipant(ParticipantURI uri)
        {
            if (_Session.Status == CSTASessionController.CSTASessionStatus.Established)
            {
                var curi = ConferenceURIWithPIN ?? ConferenceURI;
                
                if (_SupportedFeatures != null)
                {
                    _Session.MakeCall(curi.URI, uri.GetAddress(), _CorrelatorData);
                }
                else
                {
                    _Session.MakeCall(curi.URI, uri.URI, _CorrelatorData);
                }
            }
        }
        /// <summary>
        /// Raises OnConferenceStateChange only when the state really changes, so repeated calls
        /// with the same state are silent.
        /// </summary>
        void SetState(ConferenceState state)
        {
            var oldstate = State;
            _State = state;
            if (_State != oldstate)
            {
                OnConferenceStateChange(this, oldstate, _State);
            }
        }

        /// <summary>
        /// Raises OnAPIVersion only when the version differs from the stored one.
        /// </summary>
        void SetAPIVersion(APIVersion version)
        {
            if (APIVersion == version)
            {
                return;
            }
            APIVersion = version;
            OnAPIVersion(this, APIVersion);
        }

        /// <summary>
        /// ConnectionID.Items mixes item types. The value of the first LocalDeviceID is returned,
        /// or null if there is none.
        /// </summary>
        static string GetDeviceID(CSTALib.ConnectionID connectionID)
        {
            string deviceId = null;
            foreach (var item in (object[])connectionID.Items)
            {
                if (item is CSTALib.LocalDeviceID)
                {
                    deviceId = (item as CSTALib.LocalDeviceID).Value;
                    break;
                }
            }
            return deviceId;
        }
        /// <summary>
        /// Returns the first plain string in ConnectionID.Items as the call ID, or null if there is
        /// none. The ID "0" stands for the whole conference connection.
        /// </summary>
        static string GetCallID(CSTALib.ConnectionID connectionID)
        {
            string callID = null;
            foreach (var item in (object[])connectionID.Items)
            {
                if (item is string)
                {
                    callID = item as string;
                    break;
                }
            }
            return callID;
        }

        /// <summary>
        /// Tears down in a fixed order. The manager forgets the conference, the listener is told
        /// FINISHED while still attached, call status hooks are dropped, the listener is removed,
        /// and the session and participants are released last.
        /// </summary>
        void ClearConference()
        {
            _Manager.ConferenceInternalCleanup(this);
            SetState(ConferenceState.FINISHED);
            SubscribeOnPrevCallStatusChanges(null);
            SubscribeOnNewCallStatusChanges(null);
            SubscribeOnActiveCallStatusChanges(null);
            RemoveListener();
            cleanup();
        }
        /// <summary>
        /// Sets the action to InviteParticipant even when nothing is queued, so later failures are
        /// treated as invite failures. The queue is emptied after one pass whether or not
        /// CallToParticipant sent each call.
        /// </summary>
        void InviteParticipants()
        {
            _CorrelatorData.UpdateAction(CSTALib.ConferenceEngineAction.InviteParticipant);
            if (_InvitingParticipants.Count <= 0)
            {
                return;
            }
            foreach (ParticipantURI itemURI in _InvitingParticipants)
            {
                CallToParticipant(itemURI);
            }
            _InvitingParticipants.Clear();
        }
		
        /// <summary>
        /// Returns the existing participant for a known call ID, so repeated events for one call do
        /// not create duplicates. Otherwise it creates the participant, and listeners hear of it
        /// only while the conference is PREPARING or active.
        /// </summary>
        Participant AddParticipant(ParticipantURI uri, string callID)
        {
            Participant participant = FindParticipant(callID);
            if (participant != null)
            {
                _Logger.debug("AddParticipant: exist, callid=" + callID + ", uri=" + participant.Address + ", selfURI=" + participant.IsLocalEndpoint());
                return participant;
            }
            // An empty URI comes from GetParticipantAddress when an event names only the
            // conference itself, so no participant is created.
            if (String.IsNullOrEmpty(uri.URI))
            {
                _Logger.debug("AddParticipant: callid=(null)");
                return null; // This is Conference ID case
            }
            // Self detection compares case-insensitively with the registered SIP address when
            // registered, else with the self participant URI.
            var isSelfURI = String.Compare(_Endpoint.Networking.SIPRegistered ? _Endpoint.Networking.RegisteredAddress :
                    _SelfParticipantURI.URI, uri.URI, true) == 0;
            participant = new Participant(this, uri, callID, isSelfURI);
            _Participants.Add(participant);
            _Logger.debug("AddParticipant: callid=" + callID + ", uri=" + participant.Address + ", selfURI=" + participant.IsLocalEndpoint());
            if (IsReadable())
            {
                OnNewParticipant(this, participant);
            }
            return participant;
        }
        /// <summary>
        /// States in which participant data is exposed and participant operations are allowed.
        /// </summary>
        bool IsReadable()
        {
            return (State == ConferenceState.PREPARING) || (State == ConferenceState.ACTIVE) || (State == ConferenceState.ACTIVE_LIMITED_CAPACITY);
        }
        /// <summary>
        /// True only when a session exists and its status is Established.
        /// </summary>
        bool IsValidCSTASession()
        {
            return (_Session != null) && (_Session.Status == CSTASessionController.CSTASessionStatus.Established);
        }
        /// <summary>
        /// Matches call IDs case-insensitively and returns the first match. A null or empty ID
        /// finds nothing.
        /// </summary>
        Participant FindParticipant(string callID)
        {
            Participant participant = null;
            if (String.IsNullOrEmpty(callID))
            {
                return participant;
            }
            foreach (Participant item in _Participants)
            {
                if ((item == null) || (String.Compare(callID, item.ID, true) != 0))
                {
                    continue;
                }
                participant = item;
                break;
            }
            return participant;
        }

        /// <summary>
        /// Picks the far-end address from a call event. For Originated events it takes the called
        /// device, blanked when that is the conference. For Delivered and Established events it
        /// takes the calling device, or the called device when the calling side is the conference.
        /// Any other event type gives an empty string.
        /// </summary>
        string GetParticipantAddress(CSTALib.CSTACommand cstaEvent)
        {
            string address = "";
            if (cstaEvent is CSTALib.OriginatedEvent)
            {
                address = (((cstaEvent as CSTALib.OriginatedEvent).calledDevice as CSTALib.ExtendedDeviceID).Item as CSTALib.DeviceID).Value;
                ConferenceURI inseractionURI = new ConferenceURI(address);
                if (inseractionURI.IsEqual(ConferenceURI)) // connection to self URI
                {
                    address = "";
                }
            }
            if (cstaEvent is CSTALib.DeliveredEvent)
            {
                CSTALib.DeliveredEvent e = cstaEvent as CSTALib.DeliveredEvent;
                address = ((e.callingDevice as CSTALib.ExtendedDeviceID).Item as CSTALib.DeviceID).Value;
                ConferenceURI inseractionURI = new ConferenceURI(address);
                if (inseractionURI.IsEqual(ConferenceURI)) // connection to self URI
                {
                    address = ((e.calledDevice as CSTALib.ExtendedDeviceID).Item as CSTALib.DeviceID).Value;
                }
            }
            if (cstaEvent is CSTALib.EstablishedEvent)
            {
                CSTALib.EstablishedEvent e = cstaEvent as CSTALib.EstablishedEvent;
                address = ((e.callingDevice as CSTALib.ExtendedDeviceID).Item as CSTALib.DeviceID).Value;
                ConferenceURI inseractionURI = new ConferenceURI(address);
                if (inseractionURI.IsEqual(ConferenceURI)) // connection to self URI
                {
                    address = ((e.calledDevice as CSTALib.ExtendedDeviceID).Item as CSTALib.DeviceID).Value;
                }
            }
            return address;
        }

        /// <summary>
        /// Maps media flags: voice with image gives AUDIO_VIDEO, voice only gives AUDIO_ONLY, image
        /// only gives VIDEO_ONLY. Neither flag, or a null media class, gives UNKNOWN.
        /// </summary>
        static ParticipantMode TranslateParticipantMode(CSTALib.MediaClass mediaClass)
        {
            ParticipantMode mode = ParticipantMode.UNKNOWN;
            if (mediaClass != null)
            {
                if (mediaClass.voice && mediaClass.image)
                {
                    mode = ParticipantMode.AUDIO_VIDEO;
                }
                if (mediaClass.voice && !mediaClass.image)
                {
                    mode = ParticipantMode.AUDIO_ONLY;
                }
                if (!mediaClass.voice && mediaClass.image)
                {
                    mode = ParticipantMode.VIDEO_ONLY;
                }
            }
            return mode;
        }

        /// <summary>
        /// Moves the status hook for the new call produced by a dual transfer. The old handler is
        /// removed when the argument is null or has another CallID. The handler is added when
        /// nothing was hooked or the CallID differs. The same CallID keeps the existing handler and
        /// only updates the field.
        /// </summary>
        void SubscribeOnNewCallStatusChanges(CallController callController)
        {
            if (_SubscribedNewCall != null &&
                (
                    (callController != null && _SubscribedNewCall.CallID != callController.CallID) ||
                    callController == null
                )
            )
            {
                _SubscribedNewCall.OnStatusChanged.EventHandler -= OnNewCallStatusChanged;
            }

            if (callController != null &&
                (
                    _SubscribedNewCall == null ||
                    (_SubscribedNewCall != null && _SubscribedNewCall.CallID != callController.CallID)
                )
            )
            {
                callController.OnStatusChanged.EventHandler += OnNewCallStatusChanged;
            }

            _SubscribedNewCall = callController;
        }
        /// <summary>
        /// Same switching rule as SubscribeOnNewCallStatusChanges, for the conference call, whose
        /// InCall and Finished statuses drive session replacement and teardown.
        /// </summary>
        void SubscribeOnActiveCallStatusChanges(CallController callController)
        {
            if (_SubscribedActiveCall != null &&
                (
                    (callController != null && _SubscribedActiveCall.CallID != callController.CallID) ||
                    callController == null
                )
            )
            {
                _SubscribedActiveCall.OnStatusChanged.EventHandler -= OnActiveCallStatusChanged;
            }

            if (callController != null &&
                (
                    _SubscribedActiveCall == null ||
                    (_SubscribedActiveCall != null && _SubscribedActiveCall.CallID != callController.CallID)
                )
            )
            {
                callController.OnStatusChanged.EventHandler += OnActiveCallStatusChanged;
            }

            _SubscribedActiveCall = callController;
        }
        /// <summary>
        /// Same switching rule, for the call being replaced by a dual transfer; its Finished status
        /// completes the move to the new call.
        /// </summary>
        void SubscribeOnPrevCallStatusChanges(CallController callController)
        {
            if (_SubscribedPrevCall != null &&
                (
                    (callController != null && _SubscribedPrevCall.CallID != callController.CallID) ||
                    callController == null
                )
            )
            {
                _SubscribedPrevCall.OnStatusChanged.EventHandler -= OnPrevCallStatusChanged;
            }

            if (callController != null &&
                (
                    _SubscribedPrevCall == null ||
                    (_SubscribedPrevCall != null && _SubscribedPrevCall.CallID != callController.CallID)
                )
            )
            {
                callController.OnStatusChanged.EventHandler += OnPrevCallStatusChanged;
            }

            _SubscribedPrevCall = callController;
        }

        /// <summary>
        /// Replaces a session that must be moved onto the conference call. It stops the monitor,
        /// opens a session bound to the call, and finishes activation. If no replacement is needed
        /// it returns true without calling RestOfConferenceInitialization. A null session reports
        /// failure, clears the conference and returns false.
        /// </summary>
        bool ReplaceCSTASession(CallController callController)
        {
            if (!_Session.NeedCSTASessionReplacement)
            {
                return true;
            }
            _Logger.debug("ReplaceCSTASession: ");

            if (_Monitor != null)
            {
                _Monitor.Stop();
                _Monitor.OnMonitorStateChange.cleanup();
            }

            CSTASessionCleanup();

            CSTASessionController session = _Endpoint.CSTASessions.CreateCSTASessionForCall(callController,
                _IsIncomingConference ? ConferenceURI.URI : _ConfControllerURI, _Manager._extensions);
            if (session == null)
            {
                FireConferenceCreationFailure(_CorrelatorData.action, _CallsForConvert, _InvitingParticipants, 
                    new FailedCause(ConferenceEngineError.CEE_UNKNOWN_ERROR,
                        new PublicCorrelatorData(_CorrelatorData, _SelfParticipantURI.URI)));
                ClearConference();
                return false;
            }
            _Session = session; // at this point the old CSTASession was closed
            AddEvents();
            // If the state is already ACTIVE or ACTIVE_LIMITED_CAPACITY when the status reply
            // arrives, OnSuccessResponse starts a new monitor on this session.
            _Session.RequestSysStatus();

            RestOfConferenceInitialization();
            return true;
        }

        /// <summary>
        /// When the conference call becomes InCall, the session may need replacing; if that fails
        /// the conference is already cleared and nothing else runs. When the call finishes, the
        /// conference is torn down.
        /// </summary>
        void OnActiveCallStatusChanged(CallController callController, SessionStatus status)
        {
            if (status == SessionStatus.InCall)
            {
                if (!ReplaceCSTASession(callController))
                {
                    return;
                }
            }
            if (status == SessionStatus.Finished)
            {
                ClearConference();
            }
        }
        /// <summary>
        /// Only a Finished status matters. If the call created by the dual transfer ends, creation
        /// is reported as CEE_CALL_CANCELED and the conference is cleared.
        /// </summary>
        void OnNewCallStatusChanged(CallController callController, SessionStatus status)
        {
            SessionStatus callStatus = status;
            if (callStatus != SessionStatus.Finished)
            {
                return;
            }
            FireConferenceCreationFailure(_CorrelatorData.action, _CallsForConvert, _InvitingParticipants,
                new FailedCause(ConferenceEngineError.CEE_CALL_CANCELED,
                    new PublicCorrelatorData(_CorrelatorData, _SelfParticipantURI.URI)));
            ClearConference();
        }
        /// <summary>
        /// When the replaced call finishes, the transfer is treated as complete. The prev and new
        /// hooks are dropped, the session is moved onto the current conference call, and that call
        /// is watched from then on.
        /// </summary>
        void OnPrevCallStatusChanged(CallController callController, SessionStatus status)
        {
            if (status == SessionStatus.Finished)
            {
                SubscribeOnPrevCallStatusChanges(null);
                SubscribeOnNewCallStatusChanges(null);
                ReplaceCSTASession(_ActiveCall);
                SubscribeOnActiveCallStatusChanges(_ActiveCall);
            }
        }

        /// <summary>
        /// Reacts to monitor start and stop. A failed monitor that is not running asks the
        /// controller to clear connection "0", the whole conference. A clean stop after
        /// TerminateConference does the same. A successful start while PENDING places or transfers
        /// the local call and moves to PREPARING.
        /// </summary>
        void OnMonitorStateChange(IFailedCause failedCause, bool isStarted)
        {
            _Logger.debug("OnMonitorState change " + failedCause.Cause);
            if (failedCause.Cause != ConferenceEngineError.CEE_OK)
            {
                if (!isStarted)
                {
                    // Sending this ClearConnection updates the shared action to ClearConference.
                    // Its response or failure is then handled as termination in OnSuccessResponse
                    // and OnFailedResponse.
                    _Session.ClearConnection("0", ConferenceURI.URI, _CorrelatorData.UpdateAction(CSTALib.ConferenceEngineAction.ClearConference));
                }
                return;
            }

            if (!isStarted && isTerminating)
            {
                _Session.ClearConnection("0", ConferenceURI.URI, _CorrelatorData.UpdateAction(CSTALib.ConferenceEngineAction.ClearConference));
                return;
            }
            // Only the first monitor start during creation does this work. Later starts, for
            // example after ReplaceCSTASession, find the state past PENDING.
            if (State == ConferenceState.PENDING)
            {
                CallController prevCall = null;

                if (!_IsIncomingConference)
                {
                    // With no call yet, a new outgoing call to the conference is created, watched
                    // and invited with the saved call options.
                    if (_ActiveCall == null)
                    {
                        _ActiveCall = _Manager._Endpoint.Calls.CreateOutgoingSession(ConferenceURI, callOptions);
                        SubscribeOnActiveCallStatusChanges(_ActiveCall);
                        _ActiveCall.Invite();
                    }
                    else if (!ConferenceURI.IsConferenceAPI(_ActiveCall.RemoteContact) &&
                        _ActiveCall.SessionStatus == SessionStatus.InCall)
                    {
                        prevCall = _ActiveCall;
                        SubscribeOnPrevCallStatusChanges(prevCall);
                        var uri = ConferenceURIWithPIN ?? ConferenceURI;
                        _ActiveCall = _Manager._Endpoint.Calls.DualTransfer(_ActiveCall, uri.URI, uri.DisplayName);
                        SubscribeOnNewCallStatusChanges(_ActiveCall);
                    }
                }
                // A call that already reaches a conference API endpoint is watched directly, so
                // its InCall and Finished statuses drive replacement and teardown.
                if (ConferenceURI.IsConferenceAPI(_ActiveCall.RemoteContact))
                {
                    SubscribeOnActiveCallStatusChanges(_ActiveCall);
                }

                // The listener gets the old call, if a transfer replaced one, and the conference
                // call.
                OnNewConferenceCall(this, prevCall == null ? null : prevCall.Call, _ActiveCall.Call);
                SetState(ConferenceState.PREPARING);
                // Activation finishes now only when no dual transfer is pending and the session
                // needs no replacement. Otherwise OnActiveCallStatusChanged or
                // OnPrevCallStatusChanged finish it through ReplaceCSTASession.
                if ((_SubscribedNewCall == null) && !_Session.NeedCSTASessionReplacement)
                {
                    RestOfConferenceInitialization();
                }
            }
        }
        /// <summary>
        /// During creation a transport error moves on to the next controller, or reports failure.
        /// During invites it reports a failed add with no participant and the SIP code. Other
        /// actions are ignored.
        /// </summary>
        void OnSIPTransportError(CSTASessionController.SipResultCode resultCode)
        {
            switch (_CorrelatorData.action)
            {
                case CSTALib.ConferenceEngineAction.ConvertCallToConference:
                case CSTALib.ConferenceEngineAction.CreateConference:
                case CSTALib.ConferenceEngineAction.MergeIntoConference:
                    ConferenceCreationFailureCase();
                    return;
                case CSTALib.ConferenceEngineAction.InviteParticipant:
                    OnAddParticipantFailed(this, null, new FailedCause(resultCode,
                        new PublicCorrelatorData(_CorrelatorData, _SelfParticipantURI.URI)));
                    break;
            }
        }
        /// <summary>
        /// Handles failed invites reported as events. The participant is found by call ID or built
        /// from the device ID, removed from the list, marked INVALID and reported with the cause
        /// from the event's own correlator data.
        /// </summary>
        void OnFailedEvent(CSTALib.FailedEvent failure)
        {
            if ((failure.correlatorData != null) && (failure.correlatorData.Item is CSTALib.CorrelatorDataPrivate))
            {
                CSTALib.CorrelatorDataPrivate correlatorData = (CSTALib.CorrelatorDataPrivate)failure.correlatorData.Item;
                switch (correlatorData.action)
                {
                    case CSTALib.ConferenceEngineAction.InviteParticipant:
                        {
                            string callID = GetCallID(failure.failedConnection);
                            Participant participant = FindParticipant(callID);
                            if (participant == null)
                            {
                                participant = new Participant(this, new ParticipantURI(GetDeviceID(failure.failedConnection)), callID);
                            }
                            _Participants.Remove(participant);
                            participant.SetState(ParticipantState.INVALID);
                            OnAddParticipantFailed(this, participant, new FailedCause(failure.cause,
                                new PublicCorrelatorData(correlatorData, _SelfParticipantURI.URI)));
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Maps a failed CSTA response to an engine error. A member-limit error gives
        /// CEE_CAPACITY_OVERFLOW, any other resource-availability error gives
        /// CEE_RESOURCES_NOT_AVAILABLE, and everything else gives CEE_UNKNOWN_ERROR. The current
        /// action then decides what is reported.
        /// </summary>
        void OnFailedResponse(CSTALib.CSTAErrorCode failure, CSTALib.CSTACommand request)
        {
            PublicCorrelatorData publicCorreatorData = new PublicCorrelatorData(_CorrelatorData, _SelfParticipantURI.URI);
            ConferenceEngineError err = ConferenceEngineError.CEE_UNKNOWN_ERROR;
            if (((CSTALib.UniversalFailure)failure).Item is CSTALib.SystemResourceAvailabilityErrors)
            {
                CSTALib.SystemResourceAvailabilityErrors availabilityError =
                    (CSTALib.SystemResourceAvailabilityErrors)((CSTALib.UniversalFailure)failure).Item;
                if (availabilityError == CSTALib.SystemResourceAvailabilityErrors.conferenceMemberLimitExceeded)
                {
                    err = ConferenceEngineError.CEE_CAPACITY_OVERFLOW;
                }
                else
                {
                    err = ConferenceEngineError.CEE_RESOURCES_NOT_AVAILABLE;
                }
            }
            // Failures of the status request or MakeConnection mean creation failed with this
            // controller, so the next one is tried.
            if ((request is CSTALib.RequestSystemStatus) || (request is CSTALib.MakeConnection))
            {
                ConferenceCreationFailureCase(err);
                return;
            }
            switch (_CorrelatorData.action)
            {
                case CSTALib.ConferenceEngineAction.InviteParticipant:
                    // A MakeCall failure is reported with a temporary participant whose ID is
                    // "UNDEFINED". It uses the correlator data sent with that MakeCall instead of
                    // the shared one.
                    if (request is CSTALib.MakeCall)
                    {
                        CSTALib.MakeCall makeCall = request as CSTALib.MakeCall;
                        publicCorreatorData = new PublicCorrelatorData((CSTALib.CorrelatorDataPrivate)makeCall.correlatorData.Item, _SelfParticipantURI.URI);
                        OnAddParticipantFailed(this, new Participant(this, new ParticipantURI(makeCall.calledDirectoryNumber.Value), "UNDEFINED"),
                            new FailedCause(err, publicCorreatorData));
                    }
                    break;
                // A failed ClearConference still ends the conference locally after the listener is
                // told.
                case CSTALib.ConferenceEngineAction.ClearConference:
                    OnTerminateConferenceFailed(this, new FailedCause(err, publicCorreatorData));
                    ClearConference();
                    break;
            }
        }
        /// <summary>
        /// Continues the setup chain from each successful response. Status leads to version,
        /// features and then a monitor or MakeConnection. MakeConnection leads to the conference
        /// URI, registration with the manager and a monitor. Features are stored and announced. A
        /// ClearConnection tagged ClearConference ends the conference.
        /// </summary>
        void OnSuccessResponse(Internals.MECommon.CSTAAction request, Internals.MECommon.CSTAAction response)
        {
            if (response.Command is CSTALib.RequestSystemStatusResponse)
            {
                CSTALib.RequestSystemStatusResponse data = (CSTALib.RequestSystemStatusResponse)response.Command;
                // Any system status other than normal counts as a controller failure and moves on
                // to the next controller.
                if (data.systemStatus != CSTALib.SystemStatusValue.normal)
                {
                    ConferenceCreationFailureCase();
                    return;
                }
                _APIVersion = _Session.GetConferenceAPIVersion();
                SetAPIVersion(VersionToEnum(_APIVersion));
                if (!IsValidCSTASession()) // _Session can be already terminated
                {
                    ClearConference();
                    return;
                }
                // The features reply arrives later as GetCSTAFeaturesResponse in this same method.
                _Session.GetSupportedFeatures();
                // A replacement session for an already active conference only needs its monitor
                // restarted.
                if ((State == ConferenceState.ACTIVE) || (State == ConferenceState.ACTIVE_LIMITED_CAPACITY))
                {
                    _Monitor = new MonitorController(_Session);
                    _Monitor.OnMonitorStateChange.EventHandler += OnMonitorStateChange;
                    _Monitor.Start(ConferenceURI.URI);
                    return;
                }
                // An incoming conference already has its URI, so it is registered and monitored
                // without MakeConnection.
                if (_IsIncomingConference)
                {
                    _Manager.AddConference(this);
                    _Monitor = new MonitorController(_Session);
                    _Monitor.OnMonitorStateChange.EventHandler += OnMonitorStateChange;
                    _Monitor.Start(ConferenceURI.URI);
                    return;
                }
                // Capacity requested from the controller. Example: 2 queued URIs, 1 queued call
                // and an active call that is InCall give 1 + 2 + 1 + 1 = 5.
                uint participants = (uint)(1 + _InvitingParticipants.Count); // including self URI
                if (_CallsForConvert.Count > 0)
                {
                    participants += (uint)_CallsForConvert.Count;
                }
                if (!_IsIncomingConference && (_ActiveCall != null) 
                        && (_ActiveCall.SessionStatus == SessionStatus.InCall))
                {
                    participants++;
                }
                _Session.MakeConnection(_CorrelatorData, participants, _Duration);
                return;
            }
            if (response.Command is CSTALib.GetCSTAFeaturesResponse)
            {
                CSTALib.GetCSTAFeaturesResponse getCSTAFeaturesResponse = response.Command as CSTALib.GetCSTAFeaturesResponse;
                if (getCSTAFeaturesResponse == null)
                {
                    return;
                }
                _SupportedFeatures = new SupportedFeatures(getCSTAFeaturesResponse);
                OnSupportedFeatures(this, _SupportedFeatures);
                return;
            }
            if (response.Command is CSTALib.MakeConnectionResponse)
            {
                // The controller that accepted MakeConnection is saved as last used, so the next
                // conference tries it first.
                if (_LastUsedCCIdToUpdate != _Settings.GetLastUsedId())
                {
                    _Settings.UpdateLastUsedId(_LastUsedCCIdToUpdate);
                }
                // The conference URI comes from the initiating device of the response, replacing
                // the null left by the constructor for outgoing conferences.
                ConferenceURI = new ConferenceURI(GetDeviceID((response.Command as CSTALib.MakeConnectionResponse).initiatingDevice));
                _Manager.AddConference(this);
                _Monitor = new MonitorController(_Session);
                _Monitor.OnMonitorStateChange.EventHandler += OnMonitorStateChange;
                _Monitor.Start(ConferenceURI.URI);
                return;
            }
            // MakeCall success needs no action; participant progress comes through Originated,
            // Delivered and Established events.
            if ((response.Command is CSTALib.MakeCallResponse) && (request.Command is CSTALib.MakeCall))
            {
                return;
            }
            if (response.Command is CSTALib.ClearConnectionResponse)
            {
                CSTALib.ClearConnection command = request.Command as CSTALib.ClearConnection;
                if (command == null)
                {
                    return;
                }
                // Only a ClearConnection tagged ClearConference ends the conference. Hang-ups of
                // single participants are tagged HangupParticipant and are left to
                // ConnectionClearedEvent.
                CSTALib.CorrelatorDataPrivate correlatorData = command.correlatorData.Item as CSTALib.CorrelatorDataPrivate;

                if ((correlatorData != null) && (correlatorData.action == CSTALib.ConferenceEngineAction.ClearConference))
                {
                    ClearConference(); 
                }
            }
        }

        /// <summary>
        /// Every request from the controller is rejected with Not Acceptable Here.
        /// </summary>
        void OnRequest(Internals.MECommon.CSTAAction param)
        {
            _Session.RejectRequest(param, CSTASessionController.SipResultCode.CLIERR_NOT_ACCEPTABLE_HERE);
        }

        /// <summary>
        /// Applies CSTA events to conference state and the participant list, one event type per
        /// branch. Each branch returns after handling except HeldEvent, whose block ends without a
        /// return.
        /// </summary>
        void OnSuccessEvent(Internals.MECommon.CSTAAction action)
        {
            _Logger.debug("OnSuccessEvent: " + action.Command.GetType());
            // Partial service blocks new users until a BackInServiceEvent restores ACTIVE.
            if (action.Command is CSTALib.PartiallyInServiceEvent)
            {
                _IsNewUserAllowed = false;
                SetState(ConferenceState.ACTIVE_LIMITED_CAPACITY);
                return;
            }
            if (action.Command is CSTALib.BackInServiceEvent)
            {
                _IsNewUserAllowed = true;
                SetState(ConferenceState.ACTIVE);
                return;
            }
            if (action.Command is CSTALib.ServiceInitiatedEvent)
            {
                return;
            }
            if (action.Command is CSTALib.OriginatedEvent)
            {
                var originatedEvent = action.Command as CSTALib.OriginatedEvent;
                // A DevNotObject origination describes the conference itself, not a participant.
                // The called device is the PIN URI and the calling device is the public name. Both
                // must be present or neither is stored.
                if (originatedEvent.cause == CSTALib.EventCause.DevNotObject)
                {
                    var calledDevice = originatedEvent.calledDevice;
                    var callingDevice = originatedEvent.callingDevice;
                    if (calledDevice == null || callingDevice == null)
                        return;

                    string uriWithPin = ((CSTALib.DeviceID)((CSTALib.ExtendedDeviceID)calledDevice).Item).Value;
                    string uriPublicName = ((CSTALib.DeviceID)((CSTALib.ExtendedDeviceID)callingDevice).Item).Value;
      

                    if (uriWithPin == null || uriPublicName == null)
                        return;

                    ConferenceURIWithPIN = new ConferenceURI(uriWithPin);
                    ConferenceUriPublicName = new ConferenceURI(uriPublicName);

                    return;
                }

                string address = GetParticipantAddress(action.Command);
                string callID = GetCallID(originatedEvent.originatedConnection);
                Participant participant = null;
                // Only a CallState origination creates a participant, which starts in INVITING. An
                // empty address yields no participant.
                if (originatedEvent.cause == CSTALib.EventCause.CallState)
                {
                    participant = AddParticipant(new ParticipantURI(address), callID);
                }
                if (participant != null)
                {
                    participant.SetState(ParticipantState.INVITING);
                }
                return;
            }
            if (action.Command is CSTALib.DeliveredEvent)
            {
                CSTALib.DeliveredEvent deliveredEvent = action.Command as CSTALib.DeliveredEvent;
                string callID = GetCallID(deliveredEvent.connection);
                string address = GetParticipantAddress(deliveredEvent);
                // Delivered and Established events update the address of a known participant,
                // since it may change once the connection succeeds, or create the participant when
                // the call ID is new.
                Participant participant = FindParticipant(callID);
                if (participant != null)
                {
                    // address may be changed after connection succeeded
                    participant.updateAddress(new ParticipantURI(address));
                }
                if (participant == null)
                {
                    participant = AddParticipant(new ParticipantURI(address), callID);
                }
                if (participant != null)
                {
                    participant.SetState(ParticipantState.RINGING);
                }
                return;
            }
            if (action.Command is CSTALib.EstablishedEvent)
            {
                CSTALib.EstablishedEvent establishedEvent = action.Command as CSTALib.EstablishedEvent;
                string address = GetParticipantAddress(establishedEvent);
                string callID = GetCallID(establishedEvent.establishedConnection);
                Participant participant = FindParticipant(callID);
                if (participant != null)
                {
                    participant.updateAddress(new ParticipantURI(address));
                }
                if (participant == null)
                {
                    participant = AddParticipant(new ParticipantURI(address), callID);
                }
                if (participant != null)
                {
                    participant.SetState(ParticipantState.ESTABLISHED);
                    // The media class of the established call sets the initial audio or video
                    // mode.
                    participant.SetMode(TranslateParticipantMode(establishedEvent.mediaCallCharacteristics.mediaClass));
                }
                return;
            }
            if (action.Command is CSTALib.ConnectionClearedEvent)
            {
                CSTALib.ConnectionClearedEvent connectionClearedEvent = action.Command as CSTALib.ConnectionClearedEvent;
                string callID = GetCallID(connectionClearedEvent.droppedConnection);
                // Call ID "0" is the whole conference connection, so its clearing ends the
                // conference.
                if (callID == "0")
                {
                    ClearConference();
                    return;
                }
                Participant participant = FindParticipant(callID);
                if (participant != null)
                {
                    // Participants are notified only if they were still in the list, so a
                    // duplicate cleared event does not report a second departure.
                    bool removed = _Participants.Remove(participant);
                    if (removed)
                    {
                        participant.SetState(ParticipantState.FINISHED);
                        OnParticipantLeft(this, participant);
                    }
                }
                return;
            }
            // Works out who holds whom from the holding device. A participant already in
            // MUTUAL_HOLD is left alone.
            if (action.Command is CSTALib.HeldEvent)
            {
                CSTALib.HeldEvent heldEvent = action.Command as CSTALib.HeldEvent;
                String callID = GetCallID(heldEvent.heldConnection);

                var heldParticipant = FindParticipant(callID);
                if (heldParticipant == null)
                    return;
                ParticipantState state = heldParticipant.State;

                string holdDevice = ((CSTALib.DeviceID)((CSTALib.ExtendedDeviceID)heldEvent.holdingDevice).Item).Value;
                var holdDeviceURI = URIParser.ParseString(holdDevice);

                if (state == ParticipantState.MUTUAL_HOLD)
                {
                    return;
                }

                // The hold counts as local when features are unknown or when the holder is the
                // conference URI or its public name. It then becomes MUTUAL_HOLD if the
                // participant was already LOCAL_HOLD. When the participant itself holds,
                // REMOTE_HOLD becomes MUTUAL_HOLD and any other state becomes REMOTE_HOLD.
                if (_SupportedFeatures == null
                    || (ConferenceUriPublicName != null && ConferenceUriPublicName.URI.Equals(holdDeviceURI.URI))
                    || ConferenceURI.URI.Equals(holdDeviceURI.URI))
                {
                    heldParticipant.SetState(state == ParticipantState.LOCAL_HOLD
                                          ? ParticipantState.MUTUAL_HOLD
                                          : ParticipantState.LOCAL_HOLD);

                } 
                else if (heldParticipant.Address.URI.Equals(holdDeviceURI.URI))
                {
                    heldParticipant.SetState(state == ParticipantState.REMOTE_HOLD
                                          ? ParticipantState.MUTUAL_HOLD
                                          : ParticipantState.REMOTE_HOLD);
                }
            }
            if (action.Command is CSTALib.RetrievedEvent)
            {
                CSTALib.RetrievedEvent retrievedEvent = action.Command as CSTALib.RetrievedEvent;
                String callID = GetCallID(retrievedEvent.retrievedConnection);
                var retrievingParticipant = FindParticipant(callID);
                if (retrievingParticipant == null)
                    return;

                string retrieveDevice = ((CSTALib.DeviceID)((CSTALib.ExtendedDeviceID)retrievedEvent.retrievingDevice).Item).Value;
                var retrieveDeviceURI = URIParser.ParseString(retrieveDevice);
                ParticipantState state = retrievingParticipant.State;

                // When the participant retrieves, MUTUAL_HOLD drops to LOCAL_HOLD and any other
                // state to ESTABLISHED. When the conference retrieves, MUTUAL_HOLD drops to
                // REMOTE_HOLD and any other state to ESTABLISHED. A retrieving device matching
                // neither leaves the state unchanged.
                if (retrievingParticipant.Address.URI.Equals(retrieveDeviceURI.URI))
                {
                    retrievingParticipant.SetState(state == ParticipantState.MUTUAL_HOLD
                                          ? ParticipantState.LOCAL_HOLD
                                          : ParticipantState.ESTABLISHED);
                }
                else if ((ConferenceUriPublicName != null && ConferenceUriPublicName.URI.Equals(retrieveDeviceURI.URI))
                    || ConferenceURI.URI.Equals(retrieveDeviceURI.URI))
                {
                    retrievingParticipant.SetState(state == ParticipantState.MUTUAL_HOLD
                                          ? ParticipantState.REMOTE_HOLD
                                          : ParticipantState.ESTABLISHED);
                }
                return;
            }
            // Attaching or detaching media updates the participant's mode from the media class
            // carried by the event.
            if (action.Command is CSTALib.MediaAttachedEvent)
            {
                CSTALib.MediaAttachedEvent mediaAttached = action.Command as CSTALib.MediaAttachedEvent;
                string callID = GetCallID(mediaAttached.mediaConnection);
                Participant participant = FindParticipant(callID);
                if (participant != null)
                {
                    participant.SetMode(TranslateParticipantMode(mediaAttached.mediaCallCharacteristics.mediaClass));
                }
                return;
            }
            if (action.Command is CSTALib.MediaDetachedEvent)
            {
                CSTALib.MediaDetachedEvent mediaDetached = action.Command as CSTALib.MediaDetachedEvent;
                string callID = GetCallID(mediaDetached.mediaConnection);
                Participant participant = FindParticipant(callID);
                if (participant != null)
                {
                    participant.SetMode(TranslateParticipantMode(mediaDetached.mediaCallCharacteristics.mediaClass));
                }
                return;
            }
            if (action.Command is CSTALib.SpeakerMuteEvent)
            {
                CSTALib.SpeakerMuteEvent speakerMuteEvent = action.Command as CSTALib.SpeakerMuteEvent;
                // The auditory apparatus field is looked up as a call ID, matching the participant
                // ID sent by SpeakerMute.
                Participant participant = FindParticipant(speakerMuteEvent.auditoryApparatus);
                if (participant != null)
                {
                    participant.SetMuting(speakerMuteEvent.speakerMuteOn);
                }
                return;
            }
            if (action.Command is CSTALib.DoNotDisturbEvent)
            {
                CSTALib.DoNotDisturbEvent doNotDisturbEvent = action.Command as CSTALib.DoNotDisturbEvent;

                // The controller's lock state overrides the value set by LockConference.
                isLocked = doNotDisturbEvent.doNotDisturbOn;
                OnConferenceLockChange(this, isLocked);
                return;
            }
            if (action.Command is CSTALib.PrivateEvent)
            {            
                CSTALib.PrivateEvent privateEvent = action.Command as CSTALib.PrivateEvent;

                // Only private data carrying an active speaker event is used. Speakers whose IDs
                // match no participant are passed on as null.
                var privateData = privateEvent.privateData.Item as CSTALib.CSTAPrivateDataPrivate;
                if (privateData == null || privateData.activeSpeakerEvent == null)
                {
                    return;
                }

                Participant previousActiveSpeaker = FindParticipant(privateData.activeSpeakerEvent.previousActiveSpeakerId);
                Participant activeSpeaker = FindParticipant(privateData.activeSpeakerEvent.activeSpeaker);
                OnActiveSpeakerChange(this, previousActiveSpeaker, activeSpeaker);
                return;
            }
        }

        /// <summary>
        /// Asks the controller to hold one participant's connection. The action is set to HoldCall
        /// before the checks, so it changes even when the request is refused. The result only
        /// reports that the request was sent.
        /// </summary>
        internal ConferenceEngineError HoldParticipant(Participant participant)
        {
            if (participant == null)
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }
            _CorrelatorData.UpdateAction(CSTALib.ConferenceEngineAction.HoldCall);
            if ((_SupportedFeatures != null) && !_SupportedFeatures.isHoldSupported())
            {
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            }
            if (!IsReadable())
            {
                return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE;
            }
            _Session.HoldCall(participant.ID, ConferenceURI.URI);
            return ConferenceEngineError.CEE_OK;
        }
        /// <summary>
        /// Same checks and order as HoldParticipant, with the RetrieveCall action and RetrieveCall
        /// request.
        /// </summary>
        internal ConferenceEngineError ResumeParticipant(Participant participant)
        {
            if (participant == null)
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }
            _CorrelatorData.UpdateAction(CSTALib.ConferenceEngineAction.RetrieveCall);
            if ((_SupportedFeatures != null) && !_SupportedFeatures.isResumeSupported())
            {
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            }
            if (!IsReadable())
            {
                return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE;
            }
            _Session.RetrieveCall(participant.ID, ConferenceURI.URI);
            return ConferenceEngineError.CEE_OK;
        }

        /// <summary>
        /// Same checks as HoldParticipant. It sends ClearConnection for the participant's call ID
        /// with the shared correlator data tagged HangupParticipant, so the success response does
        /// not end the conference.
        /// </summary>
        internal ConferenceEngineError HangUpParticipant(Participant participant)
        {
            if (participant == null)
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }
            _CorrelatorData.UpdateAction(CSTALib.ConferenceEngineAction.HangupParticipant);
            if ((_SupportedFeatures != null) && !_SupportedFeatures.isHangUpSupported())
            {
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            }
            if (!IsReadable())
            {
                return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE;
            }
            _Session.ClearConnection(participant.ID, ConferenceURI.URI, _CorrelatorData);
            return ConferenceEngineError.CEE_OK;
        }

        internal ConferenceEngineError MuteParticipant(Participant participant)
        {
            return MuteParticipant(participant, true);
        }
        internal ConferenceEngineError UnMuteParticipant(Participant participant)
        {
            return MuteParticipant(participant, false);
        }
        /// <summary>
        /// Skips the request when the participant's Muting flag, which SpeakerMuteEvent updates,
        /// already matches the requested value, and returns CEE_OK either way.
        /// </summary>
        ConferenceEngineError MuteParticipant(Participant participant, Boolean muting)
        {
            if (participant == null)
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }
            if ((_SupportedFeatures != null) && !_SupportedFeatures.isMuteSupported())
            {
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            }
            if (!IsReadable())
            {
                return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE;
            }
            if (!muting && !participant.Muting)
            {
                _Logger.debug("Participant " + participant.ID + " is not muted.");
                return ConferenceEngineError.CEE_OK;
            }
            if (muting && participant.Muting)
            {
                _Logger.debug("Participant " + participant.ID + " is already muted.");
                return ConferenceEngineError.CEE_OK;
            }
            _Session.SpeakerMute(participant.ID, ConferenceURI.URI, muting);
            return ConferenceEngineError.CEE_OK;
        }

        /// <summary>
        /// Runs SetListenerInternal through BlockedEventsDispatcher. The returned value is whatever
        /// the delegate assigned to result before addTaskBlocked returned, starting from CEE_OK.
        /// </summary>
        public ConferenceEngineError SetListener(IConferenceListener listener)
        {
            _Logger.debug("SetListener");
            ConferenceEngineError result = ConferenceEngineError.CEE_OK;
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate()
            {
                result = SetListenerInternal(listener);
                _Logger.debug("SetListenerInternal finished.");
            });
            return result;
        }

        /// <summary>
        /// Only one listener is kept, and a second one is refused until RemoveListener clears the
        /// first. While none is set, passing null just stores null.
        /// </summary>
        ConferenceEngineError SetListenerInternal(IConferenceListener listener)
        {
            _Logger.debug("SetListenerInternal: curr=" + (_CallbackLisener == null ? "(null)" : _CallbackLisener.ToString()) +
                          ", new=" + (listener == null ? "(null)" : listener.ToString()));
            if (_CallbackLisener != null)
            {
                return ConferenceEngineError.CEE_LISTENER_ALREADY_EXISTS;
            }
            _CallbackLisener = listener;
            return ConferenceEngineError.CEE_OK;
        }
        /// <summary>
        /// Clears the listener through BlockedEventsDispatcher. ClearConference also calls it after
        /// reporting FINISHED.
        /// </summary>
        public void RemoveListener()
        {
            _Logger.debug("RemoveListener");
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate() 
            {         
                RemoveListenerInternal();
                _Logger.debug("RemoveListenerInternal finished.");
            });
        }

        void RemoveListenerInternal()
        {
            _Logger.debug("RemoveListenerInternal");
            _CallbackLisener = null;
        }

        /// <summary>
        /// Public entry for inviting URIs into a running conference. The result is taken from the
        /// dispatched delegate, as in SetListener.
        /// </summary>
        public ConferenceEngineError AddParticipants(ICollection<ParticipantURI> participantURIs)
        {
            _Logger.debug("AddParticipants");
            ConferenceEngineError result = ConferenceEngineError.CEE_OK;
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate()
            {
                result = AddParticipantsInternal(participantURIs);
                _Logger.debug("AddParticipantsInternal finished.");
            });
            return result;
        }

        /// <summary>
        /// Refuses the whole batch when MakeCall is unsupported, capacity is limited, the
        /// conference is not ACTIVE or any URI is the local user. The capacity check comes first so
        /// it yields the more specific error.
        /// </summary>
        ConferenceEngineError AddParticipantsInternal(ICollection<ParticipantURI> participantURIs)
        {
            _CorrelatorData.UpdateAction(CSTALib.ConferenceEngineAction.InviteParticipant);
            if ((_SupportedFeatures != null) && !_SupportedFeatures.isMakeCallSupported())
            {
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            }
            if (State == ConferenceState.ACTIVE_LIMITED_CAPACITY)
            {
                return ConferenceEngineError.CEE_CAPACITY_OVERFLOW; 
            }
            if (!IsNewUsersAllowed)
            {
                return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE; 
            }
            _Logger.debug("AddParticipantsInternal: " + ListToString(participantURIs));
            // The self check runs over the whole batch before any call is placed, so a batch
            // containing the local URI places no calls.
            foreach (ParticipantURI itemURI in participantURIs)
            {
                if (String.Compare(itemURI.URI, _SelfParticipantURI.URI, true) == 0)
                {
                    return ConferenceEngineError.CEE_CALL_TO_SELF;
                }
            }
            // Each URI gets its own MakeCall, sent only if the session is Established. Outcomes
            // arrive later as events or as OnAddParticipantFailed.
            foreach (ParticipantURI itemURI in participantURIs)
            {
                CallToParticipant(itemURI);
            }
            return ConferenceEngineError.CEE_OK;
        }

        /// <summary>
        /// Public entry for merging an existing call; the result comes from the dispatched
        /// delegate.
        /// </summary>
        public ConferenceEngineError AddCall(MediaEngineLib.Call MECall)
        {
            _Logger.debug("AddCall");
            ConferenceEngineError result = ConferenceEngineError.CEE_OK;
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate()
            {
                result = AddCallInternal(MECall);
                _Logger.debug("AddCallInternal finished.");
            });
            return result;
        }

        /// <summary>
        /// Accepts a held, in-call or connecting call that is not already connected to a conference
        /// API endpoint. It transfers that call to the PIN URI when known, else to ConferenceURI.
        /// </summary>
        ConferenceEngineError AddCallInternal(MediaEngineLib.Call MECall)
        {
            if (State == ConferenceState.ACTIVE_LIMITED_CAPACITY)
            {
                return ConferenceEngineError.CEE_CAPACITY_OVERFLOW;
            }
            if (!IsNewUsersAllowed)
            {
                return ConferenceEngineError.CEE_INCONSISTENT_CONFERENCE_STATE;
            }
            if (MECall == null)
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }
            // Looks up the controller for the media engine call through the endpoint's call list,
            // passing true as its second argument.
            CallController callController = _Manager._Endpoint.Calls.GetController(MECall, true);
            _Logger.debug("AddCallInternal: " + callController.CallID);
            if (((callController.SessionStatus != SessionStatus.Hold) && (callController.SessionStatus != SessionStatus.InCall) && 
                (callController.SessionStatus != SessionStatus.Connecting)) ||
                ConferenceURI.IsConferenceAPI(callController.RemoteContact))
            {
                return ConferenceEngineError.CEE_WRONG_PARAMETERS;
            }
            var uri = ConferenceURIWithPIN ?? ConferenceURI;
            callController.Transfer(uri.URI, uri.DisplayName);
            return ConferenceEngineError.CEE_OK;
        }

        public ReadOnlyCollection<IParticipant> GetParticipantsList()
        {
            _Logger.debug("GetParticipantsList");
            ReadOnlyCollection<IParticipant> result = new ReadOnlyCollection<IParticipant>(new List<IParticipant>());
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate()
            {
                result = GetParticipantsListInternal();
                _Logger.debug("GetParticipantsListInternal finished.");
            });
            return result;
        }

        /// <summary>
        /// Returns an empty list unless the conference is PREPARING or active. ReadOnlyCollection
        /// wraps the live list without copying, so callers see later changes.
        /// </summary>
        ReadOnlyCollection<IParticipant> GetParticipantsListInternal()
        {
            if (IsReadable())
            {
                _Logger.debug("GetParticipantsListInternal: " + ListToString(_Participants));
                return new ReadOnlyCollection<IParticipant>(_Participants);
            }
            _Logger.debug("GetParticipantsListInternal: not readable now");
            return new ReadOnlyCollection<IParticipant>(new List<IParticipant>());
        }

        /// <summary>
        /// Public entry for ending the conference; the result comes from the dispatched delegate.
        /// </summary>
        public ConferenceEngineError TerminateConference()
        {
            _Logger.debug("TerminateConference");
            ConferenceEngineError result = ConferenceEngineError.CEE_OK;
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate()
            {
                result = TerminateConferenceInternal();
                _Logger.debug("TerminateConferenceInternal finished.");
            });
            return result;
        }

        /// <summary>
        /// Does not clear anything directly. It sets isTerminating and stops the monitor, and
        /// OnMonitorStateChange then sends ClearConnection for "0". Without a monitor, only the
        /// flag is set.
        /// </summary>
        ConferenceEngineError TerminateConferenceInternal()
        {
            _Logger.debug("TerminateConferenceInternal");
            if ((_SupportedFeatures != null) && !_SupportedFeatures.isConferenceTerminationSupported())
            {
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            }
            // A conference with no session, or one already FINISHED or INVALID, reports
            // CEE_CONFERENCE_TERMINATED.
            if ((_Session == null) || State == ConferenceState.FINISHED || State == ConferenceState.INVALID)
            {
                return ConferenceEngineError.CEE_CONFERENCE_TERMINATED;
            }
            isTerminating = true;
            if (_Monitor != null)
            {
                _Monitor.Stop();
            }
            return ConferenceEngineError.CEE_OK;
        }

        /// <summary>
        /// Public entries for locking and unlocking; both run the shared LockConference(bool)
        /// through the dispatcher.
        /// </summary>
        public ConferenceEngineError LockConference()
        {
            _Logger.debug("LockConference");
            ConferenceEngineError result = ConferenceEngineError.CEE_OK;
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate()
            {
                result = LockConference(true);
                _Logger.debug("LockConference finished.");
            });
            return result;
        }
        public ConferenceEngineError UnLockConference()
        {
            _Logger.debug("UnLockConference");
            ConferenceEngineError result = ConferenceEngineError.CEE_OK;
            BlockedEventsDispatcher.getInstance().addTaskBlocked(delegate()
            {
                result = LockConference(false);
                _Logger.debug("UnLockConference finished.");
            });
            return result;
        }

        /// <summary>
        /// Sends the lock change only when it differs from the cached isLocked. The cache is
        /// updated before the controller confirms, and a later DoNotDisturbEvent sets the final
        /// value.
        /// </summary>
        ConferenceEngineError LockConference(bool locked)
        {
            if ((_SupportedFeatures != null) && !_SupportedFeatures.isConferenceLockSupported())
            {
                return ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED;
            }
            if ((_Session == null) || State.Equals(ConferenceState.FINISHED) || State.Equals(ConferenceState.INVALID))
            {
                return ConferenceEngineError.CEE_CONFERENCE_TERMINATED;
            }
            if (locked && isLocked)
            {
                _Logger.debug("Conference " + (ConferenceURI != null ? ConferenceURI.ToString() : "(null)") + " is already locked");
                return ConferenceEngineError.CEE_OK;
            }
            if (!locked && !isLocked)
            {
                _Logger.debug("Conference " + (ConferenceURI != null ? ConferenceURI.ToString() : "(null)") + " not locked");
                return ConferenceEngineError.CEE_OK;
            }
            isLocked = locked;
            _Session.SetDoNotDisturb(ConferenceURI.URI, locked);
            return ConferenceEngineError.CEE_OK;
        }

        /// <summary>
        /// Listener forwarders: each of the following methods logs and passes the event to the
        /// registered listener, and drops it when none is set.
        /// </summary>
        public void OnNewConferenceCall(IConference conference, MediaEngineLib.Call oldCall, MediaEngineLib.Call newCall)
        {
            _Logger.debug("OnNewConferenceCall: " + conference.ConferenceURI + 
                " oldCall: " + (oldCall == null ? "(null)" : ((MediaEngineLib.ICall)oldCall).CallID) + 
                " newCall: " + ((MediaEngineLib.ICall)newCall).CallID);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnNewConferenceCall(conference, oldCall, newCall);
            }
        }
        /// <summary>
        /// Raised from SetState, including the FINISHED report made during ClearConference before
        /// the listener is removed.
        /// </summary>
        public void OnConferenceStateChange(IConference conference, ConferenceState oldState, ConferenceState newState)
        {
            _Logger.debug("OnConferenceStateChange: " + (conference.ConferenceURI == null ? "(null)" : conference.ConferenceURI.ToString()) +
                          " oldState: " + oldState + " newState: " + newState);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnConferenceStateChange(conference, oldState, newState);
            }
        }

        /// <summary>
        /// Either speaker may be null when its ID matched no participant.
        /// </summary>
        public void OnActiveSpeakerChange(IConference conference, IParticipant oldParticipant, IParticipant newParticipant)
        {
            _Logger.debug("OnActiveSpeakerChange: " + (conference.ConferenceURI == null ? "(null)" : conference.ConferenceURI.ToString()) +
                          " old active speaker: " + (oldParticipant == null ? "(null)" : oldParticipant.Address.URI) + 
                          " new active speaker: " + (newParticipant == null ? "(null)" : newParticipant.Address.URI));
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnActiveSpeakerChange(conference, oldParticipant, newParticipant);
            }
        }
        public void OnConferenceLockChange(IConference conference, bool locked)
        {
            _Logger.debug("OnConferenceLockChange: " + (conference.ConferenceURI == null ? "(null)" : conference.ConferenceURI.ToString()) +
                          (locked ? " locked" : " unlocked"));
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnConferenceLockChange(conference, locked);
            }
        }
        public void OnParticipantStateChange(IConference conference, ParticipantState oldState, ParticipantState newState, IParticipant participant)
        {
            _Logger.debug("OnParticipantStateChange: " + participant.Address + " oldState: " + oldState + " newState: " + newState);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnParticipantStateChange(conference, oldState, newState, participant);
            }
        }
        public void OnParticipantModeChange(IConference conference, ParticipantMode oldMode, ParticipantMode newMode, IParticipant participant)
        {
            _Logger.debug("OnParticipantModeChange: " + participant.Address + " oldMode: " + oldMode + " newMode: " + newMode);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnParticipantModeChange(conference, oldMode, newMode, participant);
            }
        }
        public void OnParticipantMutingChange(IConference conference, IParticipant participant, Boolean muting)
        {
            _Logger.debug("OnParticipantMutingChange: " + participant.Address + (muting ? " muting" : " unmuting"));
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnParticipantMutingChange(conference, participant, muting);
            }
        }
        /// <summary>
        /// Raised by AddParticipant only while the conference is PREPARING or active.
        /// </summary>
        public void OnNewParticipant(IConference conference, IParticipant participant)
        {
            _Logger.debug("OnNewParticipant: " + participant.Address);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnNewParticipant(conference, participant);
            }
        }
        /// <summary>
        /// Raised after the participant is removed from the list and marked FINISHED.
        /// </summary>
        public void OnParticipantLeft(IConference conference, IParticipant participant)
        {
            _Logger.debug("OnParticipantLeft: " + participant.Address);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnParticipantLeft(conference, participant);
            }
        }
        /// <summary>
        /// The participant is null for transport errors and may be a temporary object for failed
        /// MakeCall responses.
        /// </summary>
        public void OnAddParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            _Logger.debug("OnAddParticipantFailed: " + (participant == null ? "(null)" : participant.Address.ToString()) + " cause: " + cause.Cause);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnAddParticipantFailed(conference, participant, cause);
            }
        }
        /// <summary>
        /// Raised only when a ClearConference request fails, just before the conference is cleared
        /// locally.
        /// </summary>
        public void OnTerminateConferenceFailed(IConference conference, IFailedCause cause)
        {
            _Logger.debug("OnTerminateConferenceFailed: " + conference.ConferenceURI + " cause: " + cause.Cause);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnTerminateConferenceFailed(conference, cause);
            }
        }
        public void OnHoldParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            _Logger.debug("OnHoldParticipantFailed: " + participant.Address + " cause: " + cause.Cause);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnHoldParticipantFailed(conference, participant, cause);
            }
        }
        public void OnResumeParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            _Logger.debug("OnResumeParticipantFailed: " + participant.Address + " cause: " + cause.Cause);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnResumeParticipantFailed(conference, participant, cause);
            }
        }
        public void OnHangupParticipantFailed(IConference conference, IParticipant participant, IFailedCause cause)
        {
            _Logger.debug("OnHangupParticipantFailed: " + participant.Address + " cause: " + cause.Cause);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnHangupParticipantFailed(conference, participant, cause);
            }
        }
        /// <summary>
        /// Raised once features are parsed. From then on the feature checks in participant and lock
        /// operations apply.
        /// </summary>
        public void OnSupportedFeatures(IConference conference, ISupportedFeatures supportedFeatures)
        {
            _Logger.debug("OnSupportedFeatures");
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnSupportedFeatures(conference, supportedFeatures);
            }
        }

        /// <summary>
        /// Raised from SetAPIVersion only when the version changes.
        /// </summary>
        public void OnAPIVersion(IConference conference, APIVersion version)
        {
            _Logger.debug("OnAPIVersion: version = " + version);
            if (_CallbackLisener != null)
            {
                _CallbackLisener.OnAPIVersion(conference, version);
            }
        }
    }
}
