/*
 * Bridges a conference from the external ConferenceEngine into the app's IConference model. The
 * object registers itself as the engine conference's listener and keeps a local list of
 * ConferenceC3Participant wrappers in step with the engine's participant callbacks. It re-raises
 * those callbacks as its own events after mapping engine states and modes to app types. Invite and
 * add requests go through only while the conference is ACTIVE and otherwise throw
 * ControllerException. Initialize rebuilds the participant list from the engine, and Shutdown
 * detaches the listener and empties the list.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ConferenceEngine;
using ConferenceEngine.Common;
using MediaEngineLib;
using Shared;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model.Common;
using Shared.Model.Conference2;
using Shared.Model.Conference2.C3;
using Shared.Model.Session2;

namespace Shared.Model.Conference2.C3
{
  // Implemented IConference interface.
  internal class ConferenceC3Impl : IConference, ConferenceEngine.IConferenceListener
  {
    private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(ConferenceC3Impl)); 

    /// <summary>
    /// Local mirror of the engine's participants. Initialize and OnNewParticipant fill it, and
    /// OnParticipantLeft and OnAddParticipantFailed remove from it. Every callback looks entries up
    /// by a linear search.
    /// </summary>
    private readonly List<ConferenceC3Participant> participants = new List<ConferenceC3Participant>();
    private ConferenceEngine.IConference conference;
    //Features of current conference.
    private ISupportedFeatures _conferenceFeatures;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="conference"> external conference object.</param>
    public ConferenceC3Impl(ConferenceEngine.IConference conference)
    {
      this.conference = conference;
      // Callbacks can start arriving from here on, before Initialize has loaded the existing
      // participants. Until then, state callbacks for unknown participants are only logged.
      this.conference.SetListener(this);
    }

    /// <summary>
    /// Id of conference.
    /// </summary>
    /// <returns>id.</returns>
    public string ID
    {
      // ID and URI read the same ConferenceURI.URI value, so they are always equal.
      get { return conference.ConferenceURI.URI; }
    }

    /// <summary>
    /// URI of conference.
    /// </summary>
    /// <returns>uri.</returns>
    public string URI
    {
      get { return conference.ConferenceURI.URI; }
    }

    /// <summary>
    /// Contact information for conference.
    /// </summary>
    public ISimpleContact InvitationContact
    {
      // Builds a new SIP contact on every read from the conference URI and its display name.
      get { return Shared.Common.ContactFactory.CreateSipContact(URI, conference.ConferenceURI.DisplayName); }
    }

    /// <summary>
    /// Conference state.
    /// </summary>
    /// <returns>conference state.</returns>
    public ConferenceActivityStatus State
    {
      // Any engine state not listed in toConferenceActivityStatus is reported as Connecting.
      get { return conference.State.toConferenceActivityStatus(); }
    }

    /// <summary>
    /// Private backing delegate; the public event only forwards add and remove to it, and the
    /// listener callbacks raise it through the fire extension. The other event pairs below work the
    /// same way.
    /// </summary>
    event CustomEventHandler<ConferenceActivityStatus, Shared.Model.Common.ConferenceEngineError> onStateChanged;
    public event CustomEventHandler<ConferenceActivityStatus, Shared.Model.Common.ConferenceEngineError> OnStateChanged
    {
      add { onStateChanged += value; }
      remove { onStateChanged -= value; }
    }

    public Call ConferenceCall
    {
      get { return conference.ConferenceCall; }
    }

    event CustomEventHandler<bool> onNewUserAllowedChanged;
    public event CustomEventHandler<bool> OnNewUserAllowedChanged
    {
      add { onNewUserAllowedChanged += value; }
      remove { onNewUserAllowedChanged -= value; }
    }

    /// <summary>
    /// Addition of participants allowed.
    /// </summary>
    /// <returns>
    /// true - if additon of participant allowed.
    /// false - prohibit participant to be added.
    /// </returns>
    public bool IsNewUsersAllowed
    {
      // True only in ACTIVE. ACTIVE_LIMITED_CAPACITY and every other state give false, which
      // matches the state checks in InviteParticipants and AddParticipant.
      get { return conference.State == ConferenceState.ACTIVE; }
    }

    public ConferenceEndReasonCode EndReasonCode
    {
      // Always reports Success, whatever state or callback ended the conference.
      get { return ConferenceEndReasonCode.Success; }
    }

    event CustomEventHandler<ICallParticipant, MediaMode, bool> onCallParticipantModeChanged;
    public event CustomEventHandler<ICallParticipant, MediaMode, bool> OnCallParticipantModeChanged
    {
      add { onCallParticipantModeChanged += value; }
      remove { onCallParticipantModeChanged -= value; }
    }

    event CustomEventHandler<ICallParticipant, SessionStatus> onCallParticipantStatusChanged;
    public event CustomEventHandler<ICallParticipant, SessionStatus> OnCallParticipantStatusChanged
    {
      add { onCallParticipantStatusChanged += value; }
      remove { onCallParticipantStatusChanged -= value; }
    }

    /// <summary>
    /// Indicate what conference support Hold feature by several user.
    /// </summary>
    public bool IsSupportMutualHold
    {
      // True as soon as OnSupportedFeatures has stored a non-null feature set; the contents of
      // that set are not inspected.
      get { return _conferenceFeatures != null; }
    }

    /// <summary>
    /// Invite new participants to conference.
    /// </summary>
    /// <param name="contacts">list of participants. Should be in SIP format "sip:name@domain.org" </param>
    public void InviteParticipants(Collection<ISimpleContact> contacts)
    {
      // Only ACTIVE forwards the request. Limited capacity raises ConferenceOwerflow, so callers
      // can tell a full conference apart from other failures, such as PENDING, which gets
      // AddParticipantFailed.
      switch (conference.State)
      {
        case ConferenceState.ACTIVE:
          // Contacts are converted through toParticipantCollection, which adds the sip prefix to
          // each URL. Any engine result other than CEE_OK becomes AddParticipantFailed.
          ConferenceEngine.ConferenceEngineError ceeRes = conference.AddParticipants(contacts.toParticipantCollection());
          if (ceeRes != ConferenceEngine.ConferenceEngineError.CEE_OK)
          {
            throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
          }
          break;
        case ConferenceState.ACTIVE_LIMITED_CAPACITY:
          throw new ControllerException(ControllerErrorCode.ConferenceOwerflow);
        default:
          throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
      }
    }

    /// <summary>
    /// Add new participants to conference.
    /// </summary>
    /// <param name="call">call to be added to the conference.</param>    
    public void AddParticipant(MediaEngineLib.Call call)
    {
      switch (conference.State)
      {
        case ConferenceState.ACTIVE:
          ConferenceEngine.ConferenceEngineError ceeRes = conference.AddCall(call);
          if (ceeRes != ConferenceEngine.ConferenceEngineError.CEE_OK)
          {
            throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
          }
          break;

        case ConferenceState.ACTIVE_LIMITED_CAPACITY:
          // Only this path passes the rejected call's ID to the engine service's failed-call
          // processing before throwing; the other failure paths leave the call alone.
          ServiceFactory.getEngineService().ProcessFailedCalls(new List<string> { call.CallID });
          throw new ControllerException(ControllerErrorCode.ConferenceOwerflow);
        default:
          throw new ControllerException(ControllerErrorCode.AddParticipantFailed);
      }
    }

    /// <summary>
    /// List of participants.
    /// </summary>
    /// <returns>list of participants.</returns>
    public ICallParticipant[] Participants
    {
      // Returns a copy, so callers can iterate it while callbacks add to or remove from the
      // underlying list.
      get { return participants.ToArray(); }
    }

    event CustomEventHandler<ICallParticipant> onConferenceNewParticipant;
    public event CustomEventHandler<ICallParticipant> OnConferenceNewParticipant
    {
      add { onConferenceNewParticipant += value; }
      remove { onConferenceNewParticipant -= value; }
    }

    event CustomEventHandler<ICallParticipant> onConferenceParticipantLeft;
    public event CustomEventHandler<ICallParticipant> OnConferenceParticipantLeft
    {
      add { onConferenceParticipantLeft += value; }
      remove { onConferenceParticipantLeft -= value; }
    }

    event CustomEventHandler<ICallParticipant[]> onParticipantsChanged;
    public event CustomEventHandler<ICallParticipant[]> OnParticipantsChanged
    {
      add { onParticipantsChanged += value; }
      remove { onParticipantsChanged -= value; }
    }

    public void Accept()
    {
      //not implemented in C3.
    }

    public void Reject()
    {
      //not implemented in C3.
    }

    public void Terminate()
    {
      // A termination failure is reported through OnTerminateConferenceFailed, which does nothing
      // with it.
      conference.TerminateConference();
    }

    event CustomEventHandler<ISimpleContact, bool, ControllerErrorCode> onConferenceAddParticipantFailed;
    public event CustomEventHandler<ISimpleContact, bool, ControllerErrorCode> OnConferenceAddParticipantFailed
    {
      add { onConferenceAddParticipantFailed += value; }
      remove { onConferenceAddParticipantFailed -= value; }
    }

    event CustomEventHandler<ICallParticipant, bool> onConferenceHoldParticipantFailed;
    public event CustomEventHandler<ICallParticipant, bool> OnConferenceHoldParticipantFailed
    {
      add { onConferenceHoldParticipantFailed += value; }
      remove { onConferenceHoldParticipantFailed -= value; }
    }

    event CustomEventHandler<ICallParticipant, bool> onConferenceResumeParticipantFailed;
    public event CustomEventHandler<ICallParticipant, bool> OnConferenceResumeParticipantFailed
    {
      add { onConferenceResumeParticipantFailed += value; }
      remove { onConferenceResumeParticipantFailed -= value; }
    }

    event CustomEventHandler<ICallParticipant, bool> onConferenceHangupParticipantFailed;
    public event CustomEventHandler<ICallParticipant, bool> OnConferenceHangupParticipantFailed
    {
      add { onConferenceHangupParticipantFailed += value; }
      remove { onConferenceHangupParticipantFailed -= value; }
    }

    public void Initialize()
    {
      logger.debug("Initialize");
      // Detaches and then re-attaches this instance as listener. It then clears the list and
      // rebuilds it from the engine's current participants, discarding wrappers from any earlier
      // run.
      conference.RemoveListener();
      conference.SetListener(this);
      participants.Clear();
      ReadOnlyCollection<ConferenceEngine.IParticipant> conferenceParticipants = conference.GetParticipantsList();
      foreach (ConferenceEngine.IParticipant iParticipant in conferenceParticipants)
      {
        participants.Add(new ConferenceC3Participant(iParticipant));
      }

      logger.debug("Initialize finished");
    }

    public void Shutdown()
    {
      logger.debug("Shutdown");
      // Returns without detaching when the service factory is not initialized or is already
      // shutting down, so in those cases the list keeps its contents.
      if (!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
      {
        return;
      }
      conference.RemoveListener();      
      participants.Clear();
    }

    /// <summary>
    /// Matches wrappers by the stored engine participant's isEqual and returns the first hit. It
    /// returns null when no wrapper exists, and each callback below checks for that.
    /// </summary>
    private ConferenceC3Participant getConferenceParticipantByIParticipant(ConferenceEngine.IParticipant participant)
    {
      foreach (ConferenceC3Participant conferenceParticipant in participants)
      {
        if (conferenceParticipant.Participant.isEqual(participant))
        {
          return conferenceParticipant;
        }
      }

      return null;
    }

    /// <summary>
    /// Returns true if all call participants(except of self) are on mute.
    /// </summary>
    public bool IsAllMuted
    {
      get
      {
        bool allMuted = true;
        // Reads through the Participants copy. For example, an unmuted self plus two muted others
        // gives true. An empty list also gives true, because nothing sets the flag to false.
        foreach (ICallParticipant callParticipant in this.Participants)
        {
          if (!callParticipant.IsSelf && !callParticipant.IsMuted)
          {
            allMuted = false;
            break;
          }
        }

        return allMuted;
      }
    }

    //Mute all participants in conference.
    //Doesn't affect self.
    /// <summary>
    /// Mute all conference participants except current user. 
    /// </summary>
    public void MuteAll()
    {
      foreach (ConferenceC3Participant participant in participants)
      {
        participant.Mute();
      }
    }

    /// <summary>
    /// Unmute all conference participants except current user. 
    /// </summary>
    public void UnmuteAll()
    {
      foreach (ConferenceC3Participant participant in participants)
      {
        participant.UnMute();
      }
    }

    #region IConferenceListener

    public void OnNewConferenceCall(ConferenceEngine.IConference conference, Call oldCall, Call newCall)
    {
    }

    //C3 State change callback.
    public void OnConferenceStateChange(ConferenceEngine.IConference conference, ConferenceState oldState, ConferenceState newState)
    {
      //Activate/Deactivate Add User button.
      if (oldState != ConferenceState.ACTIVE && newState == ConferenceState.ACTIVE)
      {
        // Fires true only on entering ACTIVE, for example from PREPARING; an ACTIVE to ACTIVE
        // report fires nothing.
        onNewUserAllowedChanged.fire(true);
      }
      if (oldState == ConferenceState.ACTIVE && newState == ConferenceState.ACTIVE_LIMITED_CAPACITY)
      {
        // Fires false only for ACTIVE to ACTIVE_LIMITED_CAPACITY. Leaving ACTIVE for FINISHED or
        // another state does not fire it, although IsNewUsersAllowed then returns false.
        onNewUserAllowedChanged.fire(false);
      }
      //notify listeners about state change.
      onStateChanged.fire(newState.toConferenceActivityStatus(), Shared.Model.Common.ConferenceEngineError.CEE_OK);
    }

    //Participant status changed callback.
    public void OnParticipantStateChange(ConferenceEngine.IConference conference, ParticipantState oldState, ParticipantState newState, ConferenceEngine.IParticipant participant)
    {
      logger.debug("ConferenceEngine.IConferenceListener::OnParticipantStateChange");
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      if (callParticipant != null)
      {
        // The engine state is mapped through toSessionStatus; for example, LOCAL_HOLD and
        // MUTUAL_HOLD both arrive as Hold.
        onCallParticipantStatusChanged.fire(callParticipant, newState.toSessionStatus());
      }
      else
      {
        logger.error("OnParticipantStateChange, participant==null");
      }
    }

    //Participant mode (audio or video) changed callback.
    public void OnParticipantModeChange(ConferenceEngine.IConference conference, ParticipantMode oldMode, ParticipantMode newMode, ConferenceEngine.IParticipant participant)
    {
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      if (callParticipant != null)
      {
        // Sends the new mode together with the participant's current mute flag, so mode and mute
        // changes share one event.
        onCallParticipantModeChanged.fire(callParticipant, newMode.toMediaMode(), callParticipant.IsMuted);
      }
      else
      {
        logger.error("OnParticipantModeChange, participant==null");
      }
    }

    //Participant muting changed callback.
    public void OnParticipantMutingChange(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, bool muting)
    {
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      if (callParticipant != null)
      {
        // A mute change is reported through the same mode event, with the participant's current
        // Mode and the new muting value.
        onCallParticipantModeChanged.fire(callParticipant, callParticipant.Mode, muting);
      }
      else
      {
        logger.error("OnParticipantModeChange, participant==null");
      }
    }

    /// <summary>
    /// New participant additon callback.
    /// </summary>
    public void OnNewParticipant(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant)
    {
      logger.debug("ConferenceEngine.IConferenceListener::OnNewParticipant");
      // Ignores a participant that already has a wrapper, for example one loaded by Initialize, so
      // no duplicate entry or event is produced.
      if (getConferenceParticipantByIParticipant(participant) != null)
      {
        return;
      }

      ConferenceC3Participant newParticipant = new ConferenceC3Participant(participant);

      // Added before firing, so handlers that read Participants already see the new entry.
      participants.Add(newParticipant);
      onConferenceNewParticipant.fire(newParticipant);
    }

    //Participant remove callback.
    public void OnParticipantLeft(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant)
    {
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      if (callParticipant != null)
      {
        // Removed before firing, so handlers that read Participants no longer see the leaving
        // entry.
        participants.Remove(callParticipant);
        onConferenceParticipantLeft.fire(callParticipant);
      }
      else
      {
        logger.error("OnParticipantLeft: participant not found");
      }
    }

    //Supported features callback.
    public void OnSupportedFeatures(ConferenceEngine.IConference conference, ISupportedFeatures supportedFeatures)
    {
      // A null feature set clears the stored value, which turns IsSupportMutualHold back to false.
      _conferenceFeatures = supportedFeatures;
    }

    public void OnAPIVersion(ConferenceEngine.IConference conference, APIVersion version)
    {
    }

    //Add participant failure callback.
    public void OnAddParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
    {
      logger.debug("ConferenceEngine.IConferenceListener::OnAddParticipantFailed");
      ISimpleContact contact;
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      // An unknown participant is wrapped only to read its Url and DisplayName; that wrapper is
      // never added to the list.
      if (callParticipant == null)
      {
        //we don't have requested participants. Extract them from message..
        callParticipant = new ConferenceC3Participant(participant);
      }
      else
      {
        // A known participant is dropped from the list here without raising
        // OnConferenceParticipantLeft.
        participants.Remove(callParticipant);
      }

      // Reads the state at the time of the failure: ACTIVE_LIMITED_CAPACITY gives
      // ConferenceOwerflow, and any other state gives AddParticipantFailed.
      ControllerErrorCode err = (conference.State == ConferenceState.ACTIVE_LIMITED_CAPACITY)
        ? ControllerErrorCode.ConferenceOwerflow
        : ControllerErrorCode.AddParticipantFailed;

      contact = ContactFactory.CreateSipContact(callParticipant.Url, callParticipant.DisplayName);
      // The cause's isRequestInitiator value is passed through unchanged with the contact and the
      // chosen error code.
      onConferenceAddParticipantFailed.fire(contact, cause.correlatorData.isRequestInitiator, err);
    }

    public void OnTerminateConferenceFailed(ConferenceEngine.IConference conference, IFailedCause cause)
    {
    }

    //Hold participant callback.
    public void OnHoldParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
    {
      // Hold, resume and hangup failures are reported only for known participants and leave the
      // list unchanged; unknown ones are only logged.
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      if (callParticipant != null)
      {
        onConferenceHoldParticipantFailed.fire(callParticipant, cause.correlatorData.isRequestInitiator);
      }
      else
      {
        logger.error("OnHoldParticipantFailed: participant not found");
      }
    }

    //Resume participant callback.
    public void OnResumeParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
    {
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      if (callParticipant != null)
      {
        onConferenceResumeParticipantFailed.fire(callParticipant, cause.correlatorData.isRequestInitiator);
      }
      else
      {
        logger.error("OnResumeParticipantFailed: participant not found");
      }
    }

    //hangup participant callback.
    public void OnHangupParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
    {
      ConferenceC3Participant callParticipant = getConferenceParticipantByIParticipant(participant);
      if (callParticipant != null)
      {
        onConferenceHangupParticipantFailed.fire(callParticipant, cause.correlatorData.isRequestInitiator);
      }
      else
      {
        logger.error("OnHangupParticipantFailed: participant not found");
      }
    }

    public void OnConferenceLockChange(ConferenceEngine.IConference conference, bool locked)
    {
    }

    public void OnActiveSpeakerChange(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant oldSpeaker, ConferenceEngine.IParticipant newSpeaker)
    {
    }

    #endregion
  }
}
