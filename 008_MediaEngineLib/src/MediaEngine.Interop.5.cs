namespace MediaEngineLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    ///  Event handler signature for OnCallState.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallEvents_OnCallStateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.InAttribute()] DVCallState nState, [System.Runtime.InteropServices.InAttribute()] DVCallMode nMode, [System.Runtime.InteropServices.InAttribute()] DVCallMode nNextMode, [System.Runtime.InteropServices.InAttribute()] DVCallReasonCode reasonCode, [System.Runtime.InteropServices.InAttribute()] int SIPResultCode);
    
    /// <summary>
    ///  Event handler signature for OnUpdatedInfo.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallEvents_OnUpdatedInfoEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
    
    /// <summary>
    ///  Event handler signature for OnTransferOffered.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallEvents_OnTransferOfferedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string targetURL, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string targetDisplayName);
    
    /// <summary>
    ///  Event handler signature for OnIncomingPresentationState.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallEvents_OnIncomingPresentationStateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.InAttribute()] DVPresentationState PresentationState, [System.Runtime.InteropServices.InAttribute()] DVPresentationReasonCode reasonCode);
    
    /// <summary>
    ///  Event handler signature for OnOutgoingPresentationState.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallEvents_OnOutgoingPresentationStateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.InAttribute()] DVPresentationState PresentationState, [System.Runtime.InteropServices.InAttribute()] DVPresentationReasonCode reasonCode);
    
    /// <summary>
    ///  Event handler signature for OnUpdatedFECCState.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallEvents_OnUpdatedFECCStateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
    
    /// <summary>
    ///  Event handler signature for OnIncomingVRCPMessage.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallEvents_OnIncomingVRCPMessageEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);

    /// <summary>
    ///  Event handler signature for OnNewConferenceConnectionState.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferenceEvents_OnNewConferenceConnectionStateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.InAttribute()] DVConferenceConnectionState newState, [System.Runtime.InteropServices.InAttribute()] DVConferenceConnectionReasonCode reasonCode);
    
    /// <summary>
    ///  Event handler signature for OnParticipantLeaveConference.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferenceEvents_OnParticipantLeaveConferenceEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant);
    
    /// <summary>
    ///  Event handler signature for OnParticipantMediaStateChanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferenceEvents_OnParticipantMediaStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant, [System.Runtime.InteropServices.InAttribute()] DVParticipantMediaState newState, [System.Runtime.InteropServices.InAttribute()] DVParticipantReasonCode reasonCode);

    /// <summary>
    ///  Event handler signature for OnParticipantStateChanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferenceEvents_OnParticipantStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant, [System.Runtime.InteropServices.InAttribute()] DVParticipantState newState, [System.Runtime.InteropServices.InAttribute()] DVParticipantReasonCode reasonCode);

    /// <summary>
    ///  Event handler signature for OnCSTASessionCreated.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICSTASessionsEvents_OnCSTASessionCreatedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pSession);
    
    /// <summary>
    ///  Event handler signature for OnCSTASessionRemoved.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICSTASessionsEvents_OnCSTASessionRemovedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pSession);
    
    /// <summary>
    ///  Event handler signature for OnCallCreated.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallsEvents_OnCallCreatedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
    
    /// <summary>
    ///  Event handler signature for OnCallRemoved.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICallsEvents_OnCallRemovedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);

    /// <summary>
    ///  Event handler signature for OnConferenceCreated.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferencesEvents_OnConferenceCreatedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference);
    
    /// <summary>
    ///  Event handler signature for OnConferenceRemoved.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferencesEvents_OnConferenceRemovedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference);

    /// <summary>
    ///  Event handler signature for OnConferenceServiceCreated.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferenceServicesEvents_OnConferenceServiceCreatedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ConferenceService pConferenceService);
    
    /// <summary>
    ///  Event handler signature for OnConferenceServiceRemoved.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IConferenceServicesEvents_OnConferenceServiceRemovedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ConferenceService pConferenceService);
    
    /// <summary>
    ///  Event handler signature for OnAudioInputVolumeChanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IEndpointEvents_OnAudioInputVolumeChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int newVal);

    /// <summary>
    ///  Event handler signature for OnAudioMute.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IEndpointEvents_OnAudioMuteEventHandler([System.Runtime.InteropServices.InAttribute()] bool bMuted);

    /// <summary>
    ///  Event handler signature for OnAudioOutputVolumeChanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IEndpointEvents_OnAudioOutputVolumeChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int newVal);

    /// <summary>
    ///  Event handler signature for OnCallLogRecordCreated.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IEndpointEvents_OnCallLogRecordCreatedEventHandler([System.Runtime.InteropServices.InAttribute()] long recID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CallInfo pCallInfo);

    /// <summary>
    ///  --CSTA Sessions events manager interface--
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0505F935-4BCA-41D5-9F27-E93E03454D95")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ICSTASessionsEvents {
        
        /// <summary>
        ///  A new CSTA session has been created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnCSTASessionCreated([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pSession);
        
        /// <summary>
        ///  An existing CSTA session has been removed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnCSTASessionRemoved([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pSession);
    }
    
    /// <summary>
    ///  --Calls events manager Interface--
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("06FA3C39-9DD7-4D70-A0F6-40196E11C632")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ICallsEvents {
        
        /// <summary>
        ///  A new call has been created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnCallCreated([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
        
        /// <summary>
        ///  An existing call has been removed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnCallRemoved([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
    }
    
    /// <summary>
    ///  --Call events manager Interface--
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("70B3502A-9048-4FB9-AC5B-CFC8A9094E89")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ICallEvents {
        
        /// <summary>
        ///  The state of the call has changed.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnCallState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In()] DVCallState nState, [System.Runtime.InteropServices.In()] DVCallMode nMode, [System.Runtime.InteropServices.In()] DVCallMode nNextMode, [System.Runtime.InteropServices.In()] DVCallReasonCode reasonCode, [System.Runtime.InteropServices.In()] int SIPResultCode);

        /// <summary>
        ///  Cached attributes of the Call object have been updated.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnUpdatedInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
        
        /// <summary>
        ///  A call transfer has been offered.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnTransferOffered([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string targetURL, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string targetDisplayName);
        
        /// <summary>
        ///  The state of an incoming presentation session has been changed.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnIncomingPresentationState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In()] DVPresentationState PresentationState, [System.Runtime.InteropServices.In()] DVPresentationReasonCode reasonCode);
        
        /// <summary>
        ///  The state of an outgoing presentation session has been changed.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnOutgoingPresentationState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In()] DVPresentationState PresentationState, [System.Runtime.InteropServices.In()] DVPresentationReasonCode reasonCode);

        /// <summary>
        ///  The FECC state of a call has changed.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnUpdatedFECCState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);

        /// <summary>
        ///  An incoming VRCP message is received.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void OnIncomingVRCPMessage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);
    }
    
    /// <summary>
    ///  --Conferences events manager Interface--
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("27358FED-97CE-42E3-AB12-D225BEAD5BB8")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IConferencesEvents {
        
        /// <summary>
        ///  A new conference has been created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnConferenceCreated([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference);
        
        /// <summary>
        ///  An existing conference has been removed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnConferenceRemoved([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference);
    }
    
    /// <summary>
    ///  --ConferenceServices events manager Interface--
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("9D5CE236-D0DA-4EBD-B719-0BB1553697BC")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IConferenceServicesEvents {
        
        /// <summary>
        ///  A new conference service has been created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnConferenceServiceCreated([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ConferenceService pConferenceService);
        
        /// <summary>
        ///  An existing conference service has been removed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnConferenceServiceRemoved([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ConferenceService pConferenceService);
    }
    
    /// <summary>
    ///  --Conference events manager Interface--
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("F9C0F353-5344-4914-A144-34B2E6840A96")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IConferenceEvents {
        
        /// <summary>
        ///  The connection state of the conference has changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnNewConferenceConnectionState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In()] DVConferenceConnectionState newState, [System.Runtime.InteropServices.In()] DVConferenceConnectionReasonCode reasonCode);
        
        /// <summary>
        ///  A participant with the conference has changed state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnParticipantStateChanged([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant, [System.Runtime.InteropServices.In()] DVParticipantState newState, [System.Runtime.InteropServices.In()] DVParticipantReasonCode reasonCode);
        
        /// <summary>
        ///  A participant has left the conference (after he had either connected or dropped).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnParticipantLeaveConference([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant);
        
        /// <summary>
        ///  The state of a media channel belonging to a specific conference participant has changed state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnParticipantMediaStateChanged([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Participant pParticipant, [System.Runtime.InteropServices.In()] DVParticipantMediaState newState, [System.Runtime.InteropServices.In()] DVParticipantReasonCode reasonCode);
    }
    
    /// <summary>
    ///  --Endpoint-wide events manager interface--
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("6EDACE72-789A-4252-A000-C65757624E9C")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IEndpointEvents {
        
        /// <summary>
        ///  The SIP registration state has changed.  For example, 
        ///  Registered, Unregistered.  This also may indicate a 
        ///  change in the currently used SIP proxy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnSIPRegistrationState([System.Runtime.InteropServices.In()] DVSIPRegistrationState newState, [System.Runtime.InteropServices.In()] DVSIPRegistrationReasonCode reasonCode, [System.Runtime.InteropServices.In()] int SIPResponseCode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pCertificate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string stsURI);
        
        /// <summary>
        ///  The firewall traversal state has changed.  For example, 
        ///  if the endpoint is effectively behind a firewall, the 
        ///  state may go from Normal to ICE.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnFirewallTraversalState([System.Runtime.InteropServices.In()] DVFirewallTraversalState newState, [System.Runtime.InteropServices.In()] DVFirewallTraversalReasonCode reasonCode, [System.Runtime.InteropServices.In()] DVFirewallType firewallType);
        
        /// <summary>
        ///  Notification that a new incoming call has been received.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnIncomingCall([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pConference);
        
        /// <summary>
        ///  The state of the Unified CM-assisted networking environment 
        ///  has changed.  This may mean from Unreachable to In Service, etc.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnNetworkingState([System.Runtime.InteropServices.In()] DVNetworkingState newState, [System.Runtime.InteropServices.In()] DVNetworkingReasonCode reasonCode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string contactUrl, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string secureContactUrl, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string currentSipProxy);
        
        /// <summary>
        ///  The state of the async method SetNewCallAllowed() has completed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnNewCallAllowedState([System.Runtime.InteropServices.In()] bool newState, [System.Runtime.InteropServices.In()] DVNewCallAllowedReasonCode reasonCode);
        
        /// <summary>
        ///  The current audio/video input/output device availability 
        ///  (that is, which, if any devices are available) has changed.  
        ///  The application must query the endpoint for this information, 
        ///  and display it if appropriate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnDeviceAvailabilityChanged();
        
        /// <summary>
        ///  The selected audio/video input/output devices has changed.  
        ///  The application must query the endpoint for this information, 
        ///  and display it if appropriate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void OnDeviceSelectionChanged();
        
        /// <summary>
        ///  Notification that an incoming CSTA session (for third-party 
        ///  call control) has been received.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void OnIncomingCSTASession([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CSTASession pCSTASession);
        
        /// <summary>
        ///  New outgoing call has been created even before actually
        ///  establish an outgoing call.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void OnOutgoingCall([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
        
        /// <summary>
        ///  Notification that a new incoming call has been received (the caller's OnIncomingCallAsin).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void OnIncomingCallAsin([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pConference);
        
        /// <summary>
        ///  Audio Input(MIC) volume has been changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void OnAudioInputVolumeChanged([System.Runtime.InteropServices.In()] int newVal);
        
        /// <summary>
        ///  Audio Output(Speaker or Headphone) volume has been changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void OnAudioOutputVolumeChanged([System.Runtime.InteropServices.In()] int newVal);
        
        /// <summary>
        ///  Ringer volume has been changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void OnRingingVolumeChanged([System.Runtime.InteropServices.In()] int newVal);
        
        /// <summary>
        ///  The state of the async method SetNewConferenceAllowed() has completed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void OnNewConferenceAllowedState([System.Runtime.InteropServices.In()] bool newState, [System.Runtime.InteropServices.In()] DVNewConferenceAllowedReasonCode reasonCode);
        
        /// <summary>
        ///  Notification that an incoming conference call has been received.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void OnIncomingInvitationToConference([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCorrelatedCall, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrInvitationFromURI, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrInvitationFromDisplName, [System.Runtime.InteropServices.In()] DVParticipantMediaMode enumInvitationFromMediaMode);
        
        /// <summary>
        ///  Notification that an established conference has been called into.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void OnCalledIntoConference([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Call pCall);
        
        /// <summary>
        ///  Notification that a call has been received from a conference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void OnReceivedCallFromConference([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Conference pConference);
        
        /// <summary>
        ///  Conference Service is provisioned from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void OnConferenceServiceProvisioned([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ConferenceService pConfSvc);
        
        /// <summary>
        ///  Notification that new call log record has been added.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        void OnCallLogRecordCreated([System.Runtime.InteropServices.In()] long recID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CallInfo pCallInfo);
        
        /// <summary>
        ///  Notification that call log record has been updated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void OnCallLogRecordUpdated([System.Runtime.InteropServices.In()] long recID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CallInfo pCallInfo);
        
        /// <summary>
        ///  Notification that call log record(s) has been deleted.  The 
        ///  provided array is an array of the record ID(s) of the deleted 
        ///  record(s).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void OnCallLogRecordsDeleted([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object arrayOfIDs);
        
        /// <summary>
        /// The off-hook notification passes the dial string as a BSTR, which the marshaler copies
        /// into a managed string on entry. Because the parameter is In only, changes a handler
        /// makes to it never reach the caller, and a null BSTR arrives as a null string.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void OnOffHook([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dialString);
        
        /// <summary>
        ///  The audio mute state has been changed.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void OnAudioMute([System.Runtime.InteropServices.In()] bool bMuted);

        /// <summary>
        /// The outcome of a certificate retrieval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void OnCertificateRetrievalState([System.Runtime.InteropServices.In()] DVCertificateRetrievalState State, [System.Runtime.InteropServices.In()] DVCertificateRetrievalReasonCode reasonCode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string privateKey, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string certificate);
    }
}
