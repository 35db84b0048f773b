using Shared.Common;
using Shared.Events;
using Shared.Model.Common;
using Shared.Model.Session2;

namespace Shared.Model.Conference2
{
    /// <summary>
    /// Conference activity status
    /// </summary>
    public enum ConferenceActivityStatus
    {
        /// <summary>
        /// Numbering is implicit. InitializationPending is 0 and is the default, so a conference
        /// whose state was never set reads as pending. Adding a member in the middle renumbers
        /// everything after it.
        /// </summary>
        InitializationPending,
        Initializing,
        AcceptPending,
        Accepting,
        Connecting,
        Active,
        ActiveLimitedCapacity,
        /// <summary>
        /// Finished is 7 and Invalid is 8. IConference.OnStateChanged passes this status together
        /// with a ConferenceEngineError.
        /// </summary>
        Finished,
        /// <summary>
        /// Invalid is the last member. A cast from an out-of-range int is not mapped to it
        /// automatically.
        /// </summary>
        Invalid
    };

    /// <summary>
    /// Represents reason codes for conference closing.
    /// </summary>
    public enum ConferenceEndReasonCode
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined,
        /// <summary>
        /// Success 
        /// </summary>
        Success,
        /// <summary>
        /// Error 
        /// </summary>
        Err,
        /// <summary>
        /// Incoming invite accept failed
        /// </summary>
        Err_IncomingInviteAcceptFailed,
        /// <summary>
        /// Adding a user failed
        /// </summary>
        Err_AddUserFailed,
        /// <summary>
        /// Conference info subscription failed
        /// </summary>
        Err_ConferenceInfoSubscriptionFailed,
        /// <summary>
        /// Outgoing call failed
        /// </summary>
        Err_OutgoingCallFailed,
        /// <summary>
        /// Call local hold failed during transfer
        /// </summary>
        Err_CallLocalHoldFailedDuringDualTransfer, 
        /// <summary>
        /// Obtaining conference provisioning data failed
        /// </summary>
        Err_ObtainingConferenceProvisioningDataFailed,
        /// <summary>
        /// Participant [consultative] invitation failed
        /// </summary>
        Err_ParticipantInvitationFailedDuringDualTransfer, 
        /// <summary>
        /// Hardware conflict detected or system error occurred during making conference call
        /// </summary>
        Err_HWNotInitOrFailedDuringMakingConferenceCall,
        /// <summary>
        /// Conference creation or access isn't allowed.
        /// </summary>
        Err_Unauthorized,
        /// <summary>
        /// Incoming conference invite has been canceled
        /// </summary>
        Err_IncomingInviteCanceled,
        /// <summary>
        /// System error occurred during making conference call
        /// </summary>
        Err_SystemRequestFailed,
        /// <summary>
        /// CSTA system get features operation failed.
        /// </summary>
        Err_GetCSTAFeaturesFailed,
        /// <summary>
        /// CSTA make connection failed.
        /// </summary>
        Err_MakeConnectionFailed,
        /// <summary>
        /// CSTA monitor start failed.
        /// </summary>
        Err_MonitorStartFailed,
        /// <summary>
        /// CSTA monitor stop failed.
        /// </summary>
        Err_MonitorStopFailed,
        /// <summary>
        /// Creating a CSTA session for outgoing call failed.
        /// </summary>
        Err_CreatingCSTASessionForCallFailed,
        /// <summary>
        /// CSTA accept connection failed.
        /// </summary>
        Err_CallAnswerFailed,
        /// <summary>
        /// Unexpected response
        /// </summary>
        Err_UnexpectedResponse,
        /// <summary>
        /// Connecting to conference failed
        /// </summary>
        Err_ConnectingToConferenceFailed,
        /// <summary>
        /// Conference terminated - user forced disconnect (e.g. on sign out, shutdown, etc)
        /// </summary>
        Err_ForceDisconnect, 
        /// <summary>
        /// The admission policy for the conference invitation does not allow anonymous participants.
        /// </summary>
        AnonymousUsersNotAllowed,
        /// <summary>
        /// The conference already exists.
        /// </summary>
        ConferenceExistsAlready,
        /// <summary>
        /// The size of the conference settings is too larger than the maximum.
        /// </summary>
        EntitySettingsTooLarge,
        /// <summary>
        /// The admission policy for the conference invitation does not allow participants from outside the organization.
        /// </summary>
        FederatedUsersNotAllowed,
        /// <summary>
        /// Access was denied.
        /// </summary>
        Forbidden,
        /// <summary>
        /// The admission policy is invalid.
        /// </summary>
        InvalidAdmissionPolicy,
        /// <summary>
        /// The encryption key used to encrypt information in the request was invalid.
        /// </summary>
        InvalidEncryptionKeyUsed,
        /// <summary>
        /// Invalid or malformed conference ID.
        /// </summary>
        InvalidConferenceId,
        /// <summary>
        /// The expiration time specified in the header of the request is invalid.
        /// The expiration time must be provided as a UTC time zone.
        /// </summary>
        InvalidExpiryTime,
        /// <summary>
        /// The supplied user password was incorrect.
        /// </summary>
        InvalidPasscode,
        /// <summary>
        /// The conference role specified in the message header is not valid.
        /// </summary>
        InvalidRole,
        /// <summary>
        /// The specified user identity has an invalid format.
        /// </summary>
        InvalidUserEntity,
        /// <summary>
        /// The maximum size of the meeting has been exceeded.
        /// </summary>
        MaxMeetingSizeExceeded,
        /// <summary>
        /// The specified MCU type is not available in the organization.
        /// </summary>
        McuTypeNotAvailable,
        /// <summary>
        /// The maximum number of conferences is exceeded for the current user.
        /// </summary>
        MaxConferencesExceeded,
        /// <summary>
        /// The size of the notification data is too large.
        /// </summary>
        NotificationDataTooLarge,
        /// <summary>
        /// The size of the roaming data for organizers is too large.
        /// </summary>
        OrganizerRoamingDataTooLarge,
        /// <summary>
        /// The conference does not exist.
        /// </summary>
        ConferenceDoesntExist,
        /// <summary>
        /// Invalid confrerence version
        /// </summary>
        InvalidVersion,

        /// <summary>
        ///  One or more documents could not be deleted because they are being used.
        /// </summary>
        ActiveMediaDeletionForbidden,

        /// <summary>
        /// A not specific error.
        /// </summary>
        OtherFailure,

        /// <summary>
        ///  An attempt was made to invite a calling party to an AVI session.
        /// </summary>
        PstnBridgeNotEnabled
    };

    /// <summary>
    /// Type of conference server
    /// </summary>
    public enum ConferenceServerType
    {
        /// <summary>
        /// Microsoft Lync conference server
        /// </summary>
        MicrosoftLync,
        /// <summary>
        /// Sydenix C3 conference server
        /// </summary>
        SydenixC3Conference
    };

    /// <summary>
    /// Interface for  settings for C3 Conference.
    /// </summary>
    public interface IC3ConferenceServiceSettings
    {
        /// <summary>
        ///   List of the conference centers.
        /// </summary>
        System.Collections.Generic.List<string> ConferenceCenters { get; set; }

        /// <summary>
        ///   Number of the conference centers in the list.
        /// </summary>
        int ConferenceCenterCount { get; }

        /// <summary>
        ///   Custom event for the change of the conference centers.
        /// </summary>
        CustomEvent<Engine> OnConferenceCentersChanged { get; }
    }

    /// <summary>
    /// The interface for conference. 
    /// </summary>
    public interface IConference
    {
        /// <summary>
        /// The uniqued conference id
        /// </summary>
        string ID { get; }
        /// <summary>
        /// The uri of the focus conference
        /// </summary>
        string URI { get; }
        /// <summary>
        /// The contact that initiates the conference.
        /// </summary>
        ISimpleContact InvitationContact { get; }
        /// <summary>
        /// Represents the activity status of the conference
        /// </summary>
        ConferenceActivityStatus State { get; }
        /// <summary>
        /// Represents the call initiate the conference
        /// </summary>
        MediaEngineLib.Call ConferenceCall { get; }
        /// <summary>
        /// Represents new users allowed or not to the conference
        /// </summary>
        bool IsNewUsersAllowed { get; }

        /// <summary>
        /// Represents end reason code for the conference
        /// </summary>
        ConferenceEndReasonCode EndReasonCode { get; }
        /// <summary>
        /// Invites the participants to the conference
        /// </summary>
        /// <param name="participantURIs">Collection of contacts to be invited</param>
        void InviteParticipants(System.Collections.ObjectModel.Collection<ISimpleContact> participantURIs);
        /// <summary>
        /// Adds the participant to the existing conference 
        /// </summary>
        /// <param name="call">Call to be added to the conference</param>
        void AddParticipant(MediaEngineLib.Call call);

        /// <summary>
        /// Get call participants of the conference.
        /// </summary>
        ICallParticipant[] Participants { get;}
        /// <summary>
        ///   Whether the conference supports mutual hold or not.
        /// </summary>
        bool IsSupportMutualHold { get;}

        /// <summary>
        ///   Accept the conference.
        /// </summary>
        void Accept();
       
        /// <summary>
        ///   Reject the conference.
        /// </summary>
        void Reject();

        /// <summary>
        ///   Terminate the conference.
        /// </summary>
        void Terminate();
        /// <summary>
        /// Represents the all particpants are muted in the conference
        /// </summary>
        bool IsAllMuted { get; }
        /// <summary>
        /// Mutes all the participants in the conference
        /// </summary>
        void MuteAll();
        /// <summary>
        /// Unmutes all the participants in the conference
        /// </summary>
        void UnmuteAll();
        /// <summary>
        /// Occurs when the conference state is changed.
        /// </summary>
        event CustomEventHandler<ConferenceActivityStatus, ConferenceEngineError> OnStateChanged;
        /// <summary>
        /// Occurs when the newUsersAllowed is set to true or false
        /// </summary>
        event CustomEventHandler<bool> OnNewUserAllowedChanged;
        /// <summary>
        /// Occurs when a participant changes their mode. (IsMuted only for now)
        /// </summary>
        event CustomEventHandler<ICallParticipant, MediaMode, bool> OnCallParticipantModeChanged;
        /// <summary>
        /// Occurs when a participant changes their status
        /// </summary>
        event CustomEventHandler<ICallParticipant, SessionStatus> OnCallParticipantStatusChanged;
        /// <summary>
        /// Occurs when a new participant detected
        /// </summary>
        event CustomEventHandler<ICallParticipant> OnConferenceNewParticipant;
        /// <summary>
        /// Occurs when a participant leaves the conference
        /// </summary>
        event CustomEventHandler<ICallParticipant> OnConferenceParticipantLeft;
        /// <summary>
        /// Occurs when the participant list is updated.
        /// </summary>
        event CustomEventHandler<ICallParticipant[]> OnParticipantsChanged;

        /// <summary>
        /// Occurs when add participant has been failed
        /// </summary>
        event CustomEventHandler<ISimpleContact, bool, ControllerErrorCode> OnConferenceAddParticipantFailed;
        /// <summary>
        /// Occurs when hold participant has been failed
        /// </summary>
        event CustomEventHandler<ICallParticipant, bool> OnConferenceHoldParticipantFailed;
        /// <summary>
        /// Occurs when resume participant has been failed
        /// </summary>
        event CustomEventHandler<ICallParticipant, bool> OnConferenceResumeParticipantFailed;
        /// <summary>
        /// Occurs when hangup participant has been failed
        /// </summary>
        event CustomEventHandler<ICallParticipant, bool> OnConferenceHangupParticipantFailed;

        /// <summary>
        /// Initializes the conference manager
        /// </summary>
        void Initialize();

        /// <summary>
        /// Shuts down the conference manager
        /// </summary>
        void Shutdown();
    }

    /// <summary>
    /// The conference manager interface.
    /// </summary>
    public interface IConferenceManager
    {
        /// <summary>
        /// Initializes the conference manager
        /// </summary>
        void Initialize();

        /// <summary>
        /// Shuts down the conference manager
        /// </summary>
        void Shutdown();

        /// <summary>
        /// Creates the conference
        /// </summary>
        /// <param name="contacts">Collection of contacts to be invited</param>
        /// <param name="mode">Conference media mode.</param>
        /// <returns></returns>
        IConference CreateConference(System.Collections.ObjectModel.Collection<ISimpleContact> contacts, MediaMode mode);
        /// <summary>
        /// Joins the conference
        /// </summary>
        /// <param name="conferenceUrl">Conference URL that is to be joined</param>
        /// <param name="conversationId">Unique ID for the joined conference</param>
        /// <param name="mode">Conference media mode.</param>
        /// <returns></returns>
        IConference JoinConference(string conferenceUrl, string conversationId, MediaMode mode);

        /// <summary>
        /// Creates the conference  asynchronously
        /// </summary>
        /// <param name="contacts">Collection of contacts to be invited</param>
        /// <param name="mode">Conference media mode.</param> 
        void CreateConferenceAsync(System.Collections.ObjectModel.Collection<ISimpleContact> contacts, MediaMode mode);
        /// <summary>
        /// Joins the conference asynchronously
        /// </summary>
        /// <param name="conferenceUrl">Conference URL that is to be joined</param>
        /// <param name="conversationId">Unique ID for the joined conference</param>
        /// <param name="mode">Conference media mode.</param>
        void JoinConferenceAsync(string conferenceUrl, string conversationId, MediaMode mode);

        /// <summary>
        /// Converts the 1:1 call to conference synchronously. To be used when a new participant needs to be added to an existing call that too is a conference now. Alternatively, consider using the overloaded function.
        /// </summary>
        /// <param name="call">Call that has to be transferred into a conference [1:1 call]</param>
        /// <param name="contacts">Collection of contacts to be added to the conference</param>
        /// <returns>Created Conference</returns>
        IConference ConvertCallToConference(MediaEngineLib.Call call, System.Collections.ObjectModel.Collection<ISimpleContact> contacts);

        /// <summary>
        /// Converts the 1:1 call to conference when a new participant is added [to an existing call] that too was a conference.
        /// </summary>
        /// <remarks>there is no active call to hold, pConference is existing conference where new participant is added</remarks>
        /// <param name="call">Call that has to be transferred into a conference [1:1 call]</param>
        /// <param name="pConference">existing conference where new participant is added</param>
        /// <returns></returns>
        IConference ConvertCallToConference(MediaEngineLib.Call call, object pConference);

        /// <summary>
        /// Converts the 1:1 call to conference asynchronously.
        /// </summary>
        /// <param name="call">Call that has to be transferred into a conference [1:1 call]</param>
        /// <param name="contacts">Collection of contacts to be added to the conference</param>
        void ConvertCallToConferenceAsync(MediaEngineLib.Call call, System.Collections.ObjectModel.Collection<ISimpleContact> contacts);
        /// <summary>
        /// Combine two calls into a conference synchronously. Works only for 1:1 calls.
        /// </summary>
        /// <param name="activeCall">One of two calls that have to be combined into a conference. Alternatively called as first call.</param>
        /// <param name="anotherCall">One of two calls that have to be combined into a conference. Alternatively, called as second call.</param>
        /// <returns>New conference</returns>
        IConference MergeCallsIntoConference(MediaEngineLib.Call activeCall, MediaEngineLib.Call anotherCall);

        /// <summary>
        /// Combine two calls into a conference asynchronously. Works only for 1:1 calls.
        /// </summary>
        /// <param name="activeCall">One of two calls that have to be combined into a conference. Alternatively called as first call.</param>
        /// <param name="anotherCall">One of two calls that have to be combined into a conference. Alternatively, called as second call.</param>
        void MergeCallsIntoConferenceAsync(MediaEngineLib.Call activeCall, MediaEngineLib.Call anotherCall);

        /// <summary>
        /// Occurs when the conference is created
        /// </summary>
        event CustomEventHandler<IConference> OnConferenceCreated;
        /// <summary>
        /// Occurs when the incoming conference
        /// </summary>
        event CustomEventHandler<IConference> OnIncomingConference;

        /// <summary>
        /// Occurs when transforms the 1:1 call to conference asynchronously.
        /// </summary>
        event CustomEventHandler<MediaEngineLib.Call, MediaEngineLib.Call, IConference, MediaMode> OnTransformConferenceAsync;
        /// <summary>
        /// Occurs when transforms the 1:1 call to conference synchronously.
        /// </summary>
        event CustomEventHandler<MediaEngineLib.Call, MediaEngineLib.Call, IConference, MediaMode> OnTransformConferenceSync;

        /// <summary>
        /// occurs when a conference create has been failed
        /// </summary>
        event System.EventHandler<ConferenceFailedInfo> OnConferenceCreateFailed;
        /// <summary>
        /// occurs when a conference convert has been failed
        /// </summary>
        event System.EventHandler<ConferenceFailedInfo> OnConferenceConvertFailed;
        /// <summary>
        /// occurs when a conference merge has been failed
        /// </summary>
        event System.EventHandler<ConferenceFailedInfo> OnConferenceMergeFailed;
    }

    /// <summary>
    /// Interface conference Service settings 
    /// </summary>
    public interface ILyncConferenceServiceSettings
    {
        /// <summary>
        /// Represents conference allowed or not
        /// </summary>
        bool IsNewConferenceAllowed { get; }
        /// <summary>
        /// Occurs when conference service has changed
        /// </summary>
        CustomEvent<bool, NewConferenceAllowedReasonCode> OnNewConferenceAllowChanged { get; }
        
    }
}
