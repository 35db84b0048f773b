namespace Shared.Model.Session2
{
    using System;
    using System.Collections.ObjectModel;

    using Shared.Common;
    using Shared.Events;
    using Shared.Model.Common;
    using Shared.Model.Conference2;

    /// <summary>
    /// Reason codes for audio reception.
    /// </summary>
    public enum AudioReceptionStatus
    {
        /// <summary>
        /// Audio packets are received without any issues.
        /// </summary>
        Success,
        /// <summary>
        /// Audio is disabled on this computer.
        /// </summary>
        NoAudioSession,
        /// <summary>
        /// The incoming audio packets' codec doesn't match the codec being used to send audio packets from this computer.
        /// </summary>
        AudioCodecMismatch,
        /// <summary>
        /// The firewall is blocking on this computer, hence preventing the reception of incoming packets.
        /// </summary>
        IncomingPacketsBlocked,
        /// <summary>
        /// The percentage of lost packets has exceeded the designed sustainability.
        /// </summary>
        HighPacketLoss,
        /// <summary>
        /// An iFrame is missing.
        /// </summary>
        IntraFrameMissing,
        /// <summary>
        /// Transmission is affected by interference.
        /// </summary>
        ChannelInterference,
        /// <summary>
        /// Reason is unknown.
        /// </summary>
        Unknown
    }

    /// <summary>
    /// Reason codes for video reception.
    /// </summary>
    public enum VideoReceptionStatus
    {
        /// <summary>
        /// Video packets are received without any issues.
        /// </summary>
        Success,
        /// <summary>
        /// Video is disabled on this computer.
        /// </summary>
        NoVideoSession,
        /// <summary>
        /// The incoming video packets' codec doesn't match the codec being used to send video packets from this computer.
        /// </summary>
        VideoCodecMismatch,
        /// <summary>
        /// The firewall is blocking on this computer, hence preventing the reception of incoming packets.
        /// </summary>
        IncomingPacketsBlocked,
        /// <summary>
        /// The percentage of lost packets has exceeded the designed sustainability.
        /// </summary>
        HighPacketLoss,
        /// <summary>
        /// An iFrame is missing.
        /// </summary>
        IntraFrameMissing,
        /// <summary>
        /// Reason is unknown.
        /// </summary>
        Unknown
    }

    /// <summary>
    /// Reception status of the call channels (audio and video together).
    /// </summary>
    public enum ReceptionStatus
    {
        /// <summary>
        /// This combines audio and video reception into one value. Its numbers do not line up with
        /// AudioReceptionStatus or VideoReceptionStatus, so convert by name, never by cast. For
        /// example, VideoReceptionStatus.HighPacketLoss is 4, but
        /// ReceptionStatus.VideoHighPacketLoss is 9. Only Success is 0 in all three enums.
        /// </summary>
        Success,
        /// <summary>
        /// Unknown is 1 here but last in the per-medium enums: 7 in AudioReceptionStatus and 6 in
        /// VideoReceptionStatus.
        /// </summary>
        Unknown,
        /// <summary>
        /// Disconnected has no counterpart in either per-medium enum.
        /// </summary>
        Disconnected,
        NoVideoOrAudioSession,
        AudioOnlySession,
        VideoOnlySession,
        AudioCodecMismatch,
        VideoCodecMismatch,
        AudioHighPacketLoss,
        VideoHighPacketLoss,
        AudioIncomingPacketsBlocked,
        VideoIncomingPacketsBlocked,
        VideoIntraFrameMissing,
        /// <summary>
        /// The last two members describe one medium received well while the other has a codec
        /// mismatch. Neither per-medium enum can express this.
        /// </summary>
        AudioGoodReceptionVideoCodecMismatch,
        VideoGoodReceptionAudioCodecMismatch
    }

    /// <summary>
    /// Status of a session (call) as the UI shows it.
    /// </summary>
    public enum SessionStatus
    {
        /// <summary>
        /// Numbering is implicit from Idle at 0 to WithoutSession at 11. Idle is the default.
        /// ISessionLifeCycle.CheckNewSessionStatus and ISessionState.SetStatus take these values,
        /// and IConference reports participant status with them too.
        /// </summary>
        Idle,
        Created,
        Calling,
        Ringing,
        Connecting,
        InCall,
        Hold,
        RemoteHold,
        Transfer,
        Mutation,
        /// <summary>
        /// Closed is 10 and WithoutSession is 11. They are distinct members, so code testing for an
        /// ended session must decide which of the two it means.
        /// </summary>
        Closed,
        WithoutSession
    }

    /// <summary>
    /// Media mode of a call.
    /// </summary>
    public enum MediaMode
    {
        /// <summary>
        /// This is not a [Flags] enum. Unknown is 0 and is the default. AudioOnly (1) | VideoOnly
        /// (2) numerically equals AudioVideo (3). Screen is 4.
        /// </summary>
        Unknown,
        AudioOnly,
        VideoOnly,
        AudioVideo,
        /// <summary>
        /// Screen is a separate mode, not a bit to combine with the others.
        /// </summary>
        Screen
    }

    /// <summary>
    /// Types of call.
    /// </summary>
    public enum CallType
    {
        /// <summary>
        /// Inbound call.
        /// </summary>
        Inbound,
        /// <summary>
        /// Outbound call.
        /// </summary>
        Outbound,
        /// <summary>
        /// Missed incoming calls.
        /// </summary>
        Missed
    }

    /// <summary>
    /// Data sharing mode.
    /// </summary>
    public enum DataSharingMode
    {
        /// <summary>
        /// Currently the Client is sending its desktop.
        /// </summary>
        Sending,
        /// <summary>
        /// Currently the Client is receiving desktop.
        /// </summary>
        Receiving,
        /// <summary>
        /// neither sending nor receiving, default state
        /// </summary>
        None
    }

    /// <summary>
    /// DTMF tones.
    /// </summary>
    public enum DtmfTone
    {
        /// <summary>
        /// Tone 0.
        /// </summary>
        Zero,
        /// <summary>
        /// Tone 1.
        /// </summary>
        One,
        /// <summary>
        /// Tone 2.
        /// </summary>
        Two,
        /// <summary>
        /// Tone 3.
        /// </summary>
        Three,
        /// <summary>
        /// Tone 4.
        /// </summary>
        Four,
        /// <summary>
        /// Tone 5.
        /// </summary>
        Five,
        /// <summary>
        /// Tone 6.
        /// </summary>
        Six,
        /// <summary>
        /// Tone 7.
        /// </summary>
        Seven,
        /// <summary>
        /// Tone 8.
        /// </summary>
        Eight,
        /// <summary>
        /// Tone 9.
        /// </summary>
        Nine,
        /// <summary>
        /// Tone *.
        /// </summary>
        Asterisk,
        /// <summary>
        /// Tone #.
        /// </summary>
        Pound
    }

    /// <summary>
    /// Reason codes for call end.
    /// </summary>
    public enum EndReasonCode
    {
        /// <summary>
        /// Call is successful.
        /// </summary>
        Success,
        /// <summary>
        /// Local party hasn't terminated the call.
        /// </summary>
        StillActive,
        /// <summary>
        /// Remote party has rejected the the call request. 
        /// </summary>
        InviteRejected,
        /// <summary>
        /// Remote party hasn't responded within the specified time.
        /// </summary>
        InviteTimeout, 
        /// <summary>
        /// Remote party has responded with some error.
        /// </summary>
        InviteFailed,
        /// <summary>
        /// Couldn't establish a connection with proxy.
        /// </summary>
        NoConnection,
        /// <summary>
        /// Insuffient bandwidth for call setup.
        /// </summary>
        InsufficientBandwidth, // Insufficient bandwidth
        /// <summary>
        /// Call initiated to self.
        /// </summary>
        CallToSelfRefused,
        /// <summary>
        /// DNS look up is failed.
        /// </summary>
        DNSLookupFailed,
        /// <summary>
        /// Failed to setup the media session. Can happen for a late incoming call when the user or administrator changes the client's settings.
        /// </summary>
        NoMediaFlow,
        /// <summary>
        /// Audio device is failed. 
        /// </summary>
        AudioDeviceFailed,
        /// <summary>
        /// Call is not allowed as the file transfer host configured is either Insecure or No TLS is configured in the client.
        /// </summary>
        ProxyIsNotSecure,
        /// <summary>
        /// Call is not allowed as Secure Connection is disabled.
        /// </summary>
        SecureConnectionDisabled,
        /// <summary>
        /// Peer-to-Peer Setup failed.
        /// </summary>
        SetupFailed,
        /// <summary>
        /// Call is not allowed as an invalid transport scheme is configured in the terminal.
        /// </summary>
        InvalidTransportType,
        /// <summary>
        /// Hardware encoder lost at some point during the Call, for instance, when the cable used for connecting external camera is unplugged.
        /// </summary>
        HardwareEncoderLost,
        /// <summary>
        /// Call failed due to ICE Probing failed error.
        /// </summary>
        IceProbingFailed,
        /// <summary>
        /// Call failed due to bandwidth management restricted error.
        /// </summary>
        BandwidthManagementRestricted,
        /// <summary>
        /// Call transfer failed as the transferee didn't carried out the transfer.
        /// </summary>
        TransferReferTimeout,
        /// <summary>
        /// The transfer target didn't receive the refer requrest.
        /// </summary>
        TransferReferFailed,
        /// <summary>
        /// The transferre declined to transfer the call.
        /// </summary>
        TransferReferDeclined,
        /// <summary>
        /// The transfer target was busy.
        /// </summary>
        TransferBusy,
        /// <summary>
        /// The transfer target didn't responsed.
        /// </summary>
        TransferNoAnswer,
        /// <summary>
        ///  Call transfer failed as consultation call hold failed.
        /// </summary>
        TransferHoldFailed,
        /// <summary>
        /// Call transfer failed as main call resume failed.
        /// </summary>
        TransferResumeFailed,
        /// <summary>
        /// Call is ended by unknown error.
        /// </summary>
        Unknown
    }

    /// <summary>
    /// FECC commands.
    /// </summary>
    public enum FECCCommand
    {
        /// <summary>
        /// Pan the far camera right.
        /// </summary>
        PanRight,
        /// <summary>
        /// Pan the far camera lelf.
        /// </summary>
        PanLeft,
        /// <summary>
        /// Tilt the far camera up.
        /// </summary>
        TiltUp,
        /// <summary>
        /// Tilt the far camera down.
        /// </summary>
        TiltDown,
        /// <summary>
        /// Zoom in the far camera.
        /// </summary>
        ZoomIn,
        /// <summary>
        /// Zoom out the far camera.
        /// </summary>
        ZoomOut
    }

    /// <summary>
    /// The session as its parts and the UI see it.
    /// </summary>
    public interface ISessionContext
    {
        /// <summary>
        /// A session is split into four parts, each reached through this context: life cycle,
        /// state, view and conference.
        /// </summary>
        ISessionLifeCycle LifeCycle { get; }
        ISessionState State { get; }
        ISessionView View { get; }
        ISessionConference Conference { get; }
        /// <summary>
        /// This is the media engine call behind the session. ISessionLifeCycle has members that
        /// reinitialise it with another call and clear it, so callers should not hold on to this
        /// reference across those calls.
        /// </summary>
        MediaEngineLib.Call CallSession { get; }

        /// <summary>
        /// Every event here is a get-only CustomEvent property rather than a C# event. Each one
        /// passes the Session as its first argument.
        /// </summary>
        CustomEvent<Session> OnBeforeClosed { get; }
        /// <summary>
        /// This carries the contact the transfer is offered to. ISessionLifeCycle.AcceptTransfer
        /// and Transfer are the matching actions.
        /// </summary>
        CustomEvent<Session, ISimpleContact> OnTransferOffer { get; }
        CustomEvent<Session> OnTransferFailed { get; }
        CustomEvent<Session> OnHoldFailed { get; }
        CustomEvent<Session, SessionStatus> OnStatusChanged { get; }
        CustomEvent<Session, MediaMode> OnModeChanged { get; }
        /// <summary>
        /// This pairs with ISessionState.IsVideoSendingPaused. The bool is the flag's value.
        /// </summary>
        CustomEvent<Session, bool> OnVideoSendingPausedChanged { get; }
        CustomEvent<Session, bool> OnVideoReceivingPausedChanged { get; }
        /// <summary>
        /// This pairs with ISessionState.IsHoldEnabled, which is settable.
        /// </summary>
        CustomEvent<Session, bool> OnHoldEnabledChanged { get; }
        /// <summary>
        /// This carries no payload. Read ISessionView.CallDuration for the value.
        /// </summary>
        CustomEvent<Session> OnDurationChanged { get; }
        CustomEvent<Session> OnUpdatedInfo { get; }
        /// <summary>
        /// There are three channel events. The video and audio ones carry the per-medium enums.
        /// OnChannelStatusChanged carries the combined ReceptionStatus, also exposed as
        /// ISessionView.ChannelStatus.
        /// </summary>
        CustomEvent<Session, VideoReceptionStatus> OnVideoChannelStatusChanged { get; }
        CustomEvent<Session, AudioReceptionStatus> OnAudioChannelStatusChanged { get; }
        CustomEvent<Session, ReceptionStatus> OnChannelStatusChanged { get; }
        /// <summary>
        /// This pairs with ISessionView.IsOutgoingPresentation, and the next event pairs with
        /// IsIncomingPresentation.
        /// </summary>
        CustomEvent<Session, bool> OnOutgoingPresentationChanged { get; }
        CustomEvent<Session, bool> OnIncomingPresentationChanged { get; }
        /// <summary>
        /// This pairs with ISessionConference.IsConference.
        /// </summary>
        CustomEvent<Session, bool> OnIsConferenceChanged { get; }
        /// <summary>
        /// These conference events repeat the IConference participant events with the Session
        /// prepended. For example, IConference.OnParticipantsChanged carries ICallParticipant[],
        /// and this event carries Session plus ICallParticipant[]. Keep their type arguments in
        /// step when either side changes.
        /// </summary>
        CustomEvent<Session, ICallParticipant[]> OnConferenceParticipantsChanged { get; }
        CustomEvent<Session, ICallParticipant> OnConferenceNewParticipant { get; }
        CustomEvent<Session, ICallParticipant> OnConferenceParticipantLeft { get; }
        CustomEvent<Session, ICallParticipant, MediaMode, bool> OnCallParticipantModeChanged { get; }
        CustomEvent<Session, ICallParticipant, SessionStatus> OnCallParticipantStatusChanged { get; }
        /// <summary>
        /// This has the same ISimpleContact, bool and ControllerErrorCode payload as
        /// IConference.OnConferenceAddParticipantFailed.
        /// </summary>
        CustomEvent<Session, ISimpleContact, bool, ControllerErrorCode> OnConferenceAddParticipantFailed { get; }
        CustomEvent<Session, ICallParticipant, bool> OnConferenceHoldParticipantFailed { get; }
        CustomEvent<Session, ICallParticipant, bool> OnConferenceResumeParticipantFailed { get; }
        CustomEvent<Session, ICallParticipant, bool> OnConferenceHangupParticipantFailed { get; }
        /// <summary>
        /// These are the outcomes of ISessionView.StartDataSharing. Success carries a bool and a
        /// string, and failure carries a string only.
        /// </summary>
        CustomEvent<Session, bool, string> OnStartSharing { get; }
        CustomEvent<Session, string> OnStartSharingFailed { get; }
        /// <summary>
        /// ISessionFECC.OnUpdatedState is a second event for the same camera control. Both take
        /// only the Session.
        /// </summary>
        CustomEvent<Session> OnUpdateFECCState { get; }
        /// <summary>
        /// This carries the MediaMode that was turned down. Compare it with
        /// ISessionState.PreferredMode.
        /// </summary>
        CustomEvent<Session, MediaMode> OnPreferredModeRejected { get; }
        /// <summary>
        /// This pairs with ISessionState.IsRealEstablished, which is read-only.
        /// </summary>
        CustomEvent<Session, bool> OnReallyEstablishedChanged { get; }
    }

    /// <summary>
    /// Life cycle of the call behind a session: create/answer, hang up, transfer.
    /// </summary>
    public interface ISessionLifeCycle
    {
        /// <summary>
        /// Three members manage the underlying MediaEngineLib.Call. ReinitializeCallSession takes
        /// the call to use, and ClearCallSession takes nothing.
        /// </summary>
        void InitializeCallSession();
        void ReinitializeCallSession(MediaEngineLib.Call meCall);
        void ClearCallSession();
        void Detach();
        void Open();
        void Close();
        /// <summary>
        /// AcceptTransfer takes no contact. The contact of an offer arrives through
        /// ISessionContext.OnTransferOffer.
        /// </summary>
        void AcceptTransfer();
        void Transfer(ISimpleContact contact);
        /// <summary>
        /// This only returns a bool for the proposed status. The status itself changes through
        /// ISessionState.Status or SetStatus.
        /// </summary>
        bool CheckNewSessionStatus(SessionStatus newStatus);
        /// <summary>
        /// EndReasonCode.StillActive is one of the possible values, so this can be read before the
        /// call has ended.
        /// </summary>
        EndReasonCode CallEndReasonCode { get; }
        bool IsTransferSupport { get; }
        /// <summary>
        /// This is a long, like ICallSignalingInfo.SIPInviteResponseCode, and holds a SIP status
        /// such as 200. The message below is its text.
        /// </summary>
        long SipInviteResponseCode { get; }
        string SipInviteResponseMessage { get; }
    }

    /// <summary>
    /// State of a session: status, media mode, hold.
    /// </summary>
    public interface ISessionState
    {
        /// <summary>
        /// Status can be changed both through this setter and through SetStatus.
        /// </summary>
        SessionStatus Status { get; set; }
        /// <summary>
        /// The parameter name skeepChecking is part of the contract for callers using named
        /// arguments. Renaming it breaks those callers.
        /// </summary>
        void SetStatus(SessionStatus newStatus, bool skeepChecking);
        bool IsHoldEnabled { get; set; }
        ISimpleContact Contact { get; }
        /// <summary>
        /// A rejected preference is reported through ISessionContext.OnPreferredModeRejected, along
        /// with the rejected MediaMode.
        /// </summary>
        MediaMode PreferredMode { get; set; }
        bool IsVideoSendingPaused { get; set; }
        bool IsRealEstablished { get; }
        bool IsCallAutoEscalationEnabled { get; set; }
        /// <summary>
        /// This takes both this library's MediaMode and the engine's DVMediaMode. Keep the two
        /// consistent.
        /// </summary>
        void OfferMediaMode(MediaMode mode, MediaEngineLib.DVMediaMode videomode, bool bLocalOffer);
        void Hold();
        void Resume();
        /// <summary>
        /// DtmfTone values follow declaration order. Zero to Nine are 0 to 9, so
        /// (int)DtmfTone.Seven is 7, Asterisk is 10 and Pound is 11. Reordering the members breaks
        /// that mapping.
        /// </summary>
        void SendDtmfTone(DtmfTone tone);
        /// <summary>
        /// The same Initialize and Shutdown pair appears on ISessionView, ISessionConference,
        /// IConference and IConferenceManager.
        /// </summary>
        void Initialize();
        void Shutdown();
    }

    /// <summary>
    /// What a session shows: video windows, data sharing, statistics.
    /// </summary>
    public interface ISessionView
    {
        NetworkInfo NetworkHealth { get; }
        Certificate RemoteCertificate { get; }
        /// <summary>
        /// These are native window handles stored as IntPtr. The garbage collector does not track
        /// them, so the window they refer to must stay alive while it is set here.
        /// </summary>
        IntPtr VideoWindow { get; set; }
        IntPtr DualVideoWindow { get; set; }
        /// <summary>
        /// OnDurationChanged signals updates to this value without carrying the value itself.
        /// </summary>
        TimeSpan CallDuration { get; }
        ISessionFECC CameraControl { get; }
        IntPtr CapturedWindow { get; }
        ReceptionStatus ChannelStatus { get; }
        bool IsOutgoingPresentation { get; }
        bool IsIncomingPresentation { get; }
        /// <summary>
        /// IsWindowSharable takes the same kind of handle and can be asked first. The outcome
        /// arrives through OnStartSharing or OnStartSharingFailed.
        /// </summary>
        void StartDataSharing(IntPtr hwnd, string title);
        void StopDataSharing();
        bool IsWindowSharable(IntPtr hwnd);
        void Initialize();
        void Shutdown();
    }

    /// <summary>
    /// Far end camera control of a session.
    /// </summary>
    public interface ISessionFECC
    {
        /// <summary>
        /// IsEnable covers the whole camera control. Each of the others covers one command pair:
        /// PanLeft and PanRight, TiltUp and TiltDown, ZoomIn and ZoomOut.
        /// </summary>
        bool IsEnable { get; }
        bool IsZoomEnable { get; }
        bool IsPanEnable { get; }
        bool IsTiltEnable { get; }
        /// <summary>
        /// Execute takes one command. Start and Stop take a command as a pair of calls.
        /// </summary>
        void Execute(FECCCommand command);
        void Start(FECCCommand command);
        void Stop(FECCCommand command);
        /// <summary>
        /// This passes only the Session. Read the Is*Enable flags again after it fires.
        /// </summary>
        CustomEvent<Session> OnUpdatedState { get; }
    }

    /// <summary>
    /// Interface and structure for call, consultative call and conference a contact can be involved in to.
    /// </summary>
    public interface ISessionConference
    {
        /// <summary>
        /// Is the session a conference call?
        /// </summary>
        bool IsConference { get; }

        /// <summary>
        /// Status of the conference.
        /// </summary>
        ConferenceActivityStatus State { get; }

        /// <summary>
        /// Is mutual hold supported in the conference?
        /// </summary>
        bool IsSupportMutualHold { get; }
        /// <summary>
        /// Call participant of the conference.
        /// </summary>
        ICallParticipant[] CallParticipans { get; }

        /// <summary>
        /// Conference end reason code
        /// </summary>
        ConferenceEndReasonCode EndReasonCode { get; }

        /// <summary>
        /// Conference URI
        /// </summary>
        string Uri { get; }

        /// <summary>
        /// Invites the specified participants to the conference.
        /// </summary>
        /// <param name="contacts">Participants to be invited.</param>
        void InviteParticipants(Collection<ISimpleContact> contacts);

        /// <summary>
        /// Adds the given participant into the conference.
        /// </summary>
        /// <param name="participant">Participant to add.</param>
        void AddParticipant(Session participant);

        /// <summary>
        /// Returns true if all participants is muted.
        /// </summary>
        bool IsAllMuted { get; }

        /// <summary>
        /// Mute all participants.
        /// </summary>
        void MuteAll();

        /// <summary>
        /// Unmute all participants.
        /// </summary>
        void UnMuteAll();

        /// <summary>
        ///   Initialize this conference.
        /// </summary>
        void Initialize();

        /// <summary>
        ///   Shutdown this conference.
        /// </summary>
        void Shutdown();
    };
}
