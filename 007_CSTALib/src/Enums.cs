namespace CSTALib {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum NetworkCapabilityNetworkType {
        
        iSDNPublic,
        
        nonISDNPublic,
        
        iSDNPrivate,
        
        nonISDNPrivate,
        
        other,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum NumberOfCurrencyUnitsCurrencyMultiplier {
        
        oneThousandth,
        
        oneHundredth,
        
        oneTenth,
        
        one,
        
        ten,
        
        hundred,
        
        thousand,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum OperationErrors {
        
        generic,
        
        atLeastOneConditionalParameterNotProvided,
        
        featureAlreadySet,
        
        invalidMsgID,
        
        invalidParameterValue,
        
        invalidAccountCode,
        
        invalidAgentGroup,
        
        invalidAgentIdentifier,
        
        invalidAgentPassword,
        
        invalidAgentState,
        
        invalidAlertTime,
        
        invalidAllocationState,
        
        invalidAuthCode,
        
        invalidAutoAnswer,
        
        invalidBitRate,
        
        invalidButtonIdentifier,
        
        invalidCallType,
        
        invalidConnectionRate,
        
        invalidConsultPurpose,
        
        invalidCorrelatorData,
        
        invalidCrossRefID,
        
        invalidDelayTolerance,
        
        invalidDestination,
        
        invalidDestinationDetect,
        
        invalidDoNotDisturb,
        
        invalidEscapeCrossRefID,
        
        invalidFeature,
        
        invalidFile,
        
        invalidFlowDirection,
        
        invalidForwardingDestination,
        
        invalidForwardingFlag,
        
        invalidForwardingType,
        
        invalidHookswitchType,
        
        invalidHookswitchComponent,
        
        invalidLampMode,
        
        invalidLampID,
        
        invalidMessageWaitingSetting,
        
        invalidMicrophoneGain,
        
        invalidMicrophoneMute,
        
        invalidMonitorCrossRefID,
        
        invalidMonitorFilter,
        
        invalidMonitorObject,
        
        invalidMonitorType,
        
        invalidNumberOFChannels,
        
        invalidParticipationType,
        
        invalidRemainRetry,
        
        invalidRingCount,
        
        invalidRingPattern,
        
        invalidRingVolume,
        
        invalidRouteingAlgorithm,
        
        invalidRouteingCrossRefID,
        
        invalidRouteRegistrationCrossRefID,
        
        invalidSpeakerVolume,
        
        invalidSpeakerMute,
        
        invalidSwitchingSubdomainCharsType,
        
        invalidObjectType,
        
        invalidActiveCallObject,
        
        invalidCalledDeviceObjectType,
        
        invalidCallingDeviceObjectType,
        
        invalidCallToBePickedUpObjectType,
        
        invalidCallToDivertObjectType,
        
        invalidCallToParkObjectType,
        
        invalidDestinationDeviceObject,
        
        invalidHeldCallObject,
        
        invalidMonitorObjectType,
        
        invalidParkToObjectType,
        
        messageIDRequired,
        
        notDifferentDevices,
        
        notSameDevice,
        
        objectNotKnown,
        
        invalidCallID,
        
        invalidActiveCallID,
        
        invalidHeldCallID,
        
        invalidConnectionID,
        
        invalidActiveConnectionID,
        
        invalidHeldConnectionID,
        
        invalidDeviceID,
        
        invalidActiveDeviceID,
        
        invalidCalledDeviceID,
        
        invalidCallingDeviceID,
        
        invalidCallToParkDeviceID,
        
        invalidDestinationDeviceID,
        
        invalidDivertingDeviceID,
        
        invalidHeldDeviceID,
        
        invalidParkToDeviceID,
        
        invalidPickUpDeviceID,
        
        parameterNotSupported,
        
        accountCodeNotSupported,
        
        agentGroupNotSupported,
        
        agentPasswordNotSupported,
        
        agentStateNotSupported,
        
        alertTimeNotSupported,
        
        allocationNotSupported,
        
        authorisationCodeNotSupported,
        
        autoAnswerNotSupported,
        
        bitRateNotSupported,
        
        buttonNotSupported,
        
        callTypeNotSupported,
        
        charactersToSendNotSupported,
        
        connectionRateNotSupported,
        
        connectionReservationNotSupported,
        
        consultPurposeNotSupported,
        
        correlatorDataNotSupported,
        
        delayToleranceNotSupported,
        
        destinationDetectNotSupported,
        
        digitModeNotSupported,
        
        errorValueNotSupported,
        
        flowDirectionNotSupported,
        
        forwardingDestinationNotSupported,
        
        lampNotSupported,
        
        monitorTypeNotSupported,
        
        numberOfChannelsNotSupported,
        
        parameterTypeNotSupported,
        
        priorityNotSupported,
        
        privateDataNotSupported,
        
        pulseDurationNotSupported,
        
        pulseRateNotSupported,
        
        remainRetryNotSupported,
        
        ringCountNotSupported,
        
        routeUsedNotSupported,
        
        securityNotSupported,
        
        swSubdomainCCIETypeNotSupported,
        
        toneDurationNotSupported,
        
        sysStatRegIDNotSupported,
        
        userDataNotSupported,
        
        privilegeViolationSpecifiedDevice,
        
        privilegeViolationActiveDevice,
        
        privilegeViolationCalledDevice,
        
        privilegeViolationCallingDevice,
        
        privilegeViolationCallToParkDevice,
        
        privilegeViolationDestinationDevice,
        
        privilegeViolationOnDivertingDevice,
        
        privilegeViolationHeldDevice,
        
        privilegeViolationOnParkToDevice,
        
        privilegeViolationPickUpDevice,
        
        routeingTimerExpired,
        
        requestIncompatibleWithObject,
        
        requestIncompatibleWithConnection,
        
        requestIncompatibleWithActiveConnection,
        
        requestIncompatibleWithHeldConnection,
        
        requestIncompatibleWithDevice,
        
        requestIncompatibleWithCalledDevice,
        
        requestIncompatibleWithCallingDevice,
        
        requestIncompatibleWithSubjectDevice,
        
        requestIncompatibleWithActiveDevice,
        
        requestIncompatibleWithCallToParkDevice,
        
        requestIncompatibleWithDestinationDevice,
        
        requestIncompatibleWithDivertingDevice,
        
        requestIncompatibleWithHeldDevice,
        
        requestIncompatibleWithMedia,
        
        requestIncompatibleWithParkToDevice,
        
        requestIncompatibleWithPickupDevice,
        
        serviceNotSupported,
        
        securityViolation,
        
        valueOutOfRange,
        
        agentStateOutOfRange,
        
        alertTimeOutOfRange,
        
        allocationOutOfRange,
        
        autoAnswerOutOfRange,
        
        bitRateOutOfRange,
        
        callTypeOutOfRange,
        
        connectionRateOutOfRange,
        
        connectionReservoationOutOfRange,
        
        consultPurposeOutOfRange,
        
        correlatorDataOutOfRange,
        
        delayToleranceOutOfRange,
        
        destinationDetectOutOfRange,
        
        digitModeOutOfRange,
        
        doNotDisturbOutOfRange,
        
        flowDirectionOutOfRange,
        
        forwardingFlagOutOfRange,
        
        forwardingTypeOutOfRange,
        
        hookswitchComponentOutOfRange,
        
        hookswitchTypeOutOfRange,
        
        lampModeOutOfRange,
        
        messageWaitingSettingOutOfRange,
        
        micGainOutOfRange,
        
        micMuteOutOfRange,
        
        monitorTypeOutOfRange,
        
        numberOfChannelsOutOfRange,
        
        participationTypeOutOfRange,
        
        pulseDurationOutOfRange,
        
        pulseRateOutOfRange,
        
        ringCountOutOfRange,
        
        ringPatternOutOfRange,
        
        ringVolumnOutOfRange,
        
        routeingAlgorithmOutOfRange,
        
        speakerMuteOutOfRange,
        
        speakerVolumeOutOfRange,
        
        switchingCcittTypeOutOfRange,
        
        systemStatusOutOfRange,
        
        toneCharacterOutOfRange,
        
        toneDurationOutOfRange,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ParticipationType {
        
        silent,
        
        active,
        
        none,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum PendingAgentState {
        
        agentNotReady,
        
        agentNull,
        
        agentReady,
        
        agentWorkingAfterCall,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum PerformanceManagementErrors {
        
        generic,
        
        performanceLimitExceeded,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum PeriodAbsolutePosition {
        
        startOfMessage,
        
        endOfMessage,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum PrivateDataInfoErrors {
        
        cSTAPrivateDataInfoError,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ProgressIndicatorProgressDescription {
        
        iSDNProgressDesc,
        
        qSIGProgressDesc,
        
        other,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ProgressIndicatorProgressLocation {
        
        user,
        
        privateNetServingLocal,
        
        publicNetServingLocal,
        
        transitNetwork,
        
        publicNetServingRemote,
        
        privateNetServingRemote,
        
        localInterface,
        
        internationalNetwork,
        
        networkBeyondInterwk,
        
        other,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ReasonForTerm {
        
        normalClearing,
        
        unsuccessfulCallAttempt,
        
        abnormalTermination,
        
        callTransferred,
        
        other,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum RegistrationType {
        
        escapeRegister,
        
        ioRegister,
        
        routeRegister,
        
        sysStatRegister,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum RejectCause {
        
        busyOverflow,
        
        queueTimeOverflow,
        
        capacityOverflow,
        
        calendarOverflow,
        
        unknownOverflow,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ReplaceMode {
        
        replaceAll,
        
        replacePortion,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ReportingType {
        
        immediate,
        
        periodic,
        
        count,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ReqAgentState {
        
        loggedOn,
        
        loggedOff,
        
        notReady,
        
        ready,
        
        workingAfterCall,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ReqDeviceCategory {
        
        acd,
        
        groupACD,
        
        groupHunt,
        
        groupPick,
        
        groupUser,
        
        groupOther,
        
        networkInterface,
        
        park,
        
        routeingDevice,
        
        station,
        
        voiceUnit,
        
        genericIV,
        
        listenerIV,
        
        dtmfIV,
        
        promptIV,
        
        promptQueue,
        
        messageIV,
        
        conference,
        
        other,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum RingMode {
        
        ringing,
        
        notRinging,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SecurityErrors {
        
        generic,
        
        sequenceNumberViolated,
        
        timeStampViolated,
        
        securityInfoViolated,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SecurityMode {
        
        allEvents,
        
        allAcks,
        
        allServReqs,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SelectValue {
        
        normal,
        
        leastCost,
        
        emergency,
        
        aCD,
        
        userDefined,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SignallingCondition {
        
        callDelivered,
        
        callEstablished,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SignallingConditionsAction {
        
        destinationDetection,
        
        remainConnected,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SimpleCallState {
        
        callNull,
        
        callPending,
        
        callOriginated,
        
        callDelivered,
        
        callDeliveredHeld,
        
        callReceived,
        
        callEstablished,
        
        callEstablishedHeld,
        
        callReceivedOnHold,
        
        callEstablishedOnHold,
        
        callQueued,
        
        callQueuedHeld,
        
        callFailed,
        
        callFailedHeld,
        
        callBlocked,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum StateIncompatibilityErrors {
        
        generic,
        
        invalidObjectState,
        
        invalidDeviceState,
        
        connectedCallExists,
        
        invalidActiveDeviceState,
        
        invalidCalledDeviceState,
        
        invalidCallingDeviceState,
        
        invalidCallToParkDeviceState,
        
        invalidDestinationDeviceState,
        
        invalidDivertingDeviceState,
        
        invalidHeldDeviceState,
        
        invalidParkToDeviceState,
        
        invalidConnectionState,
        
        invalidActiveConnectionState,
        
        invalidConnectionIDForActiveCall,
        
        invalidHeldConnectionState,
        
        noActiveCall,
        
        noCallToAnswer,
        
        noCallToClear,
        
        noCallToComplete,
        
        noConnectionToClear,
        
        noHeldCall,
        
        incorrectMsgState,
        
        beginningOfMsg,
        
        endOfMsg,
        
        msgSuspended,
        
        notAbleToPlay,
        
        notAbleToResume,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SubscribedResourceAvailabilityErrors {
        
        generic,
        
        objectMonitorLimitExceeded,
        
        trunkLimitExceeded,
        
        outstandingReqLimitExceeded,
        
        objectRegistrationLimitExceeded,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SystemResourceAvailabilityErrors {
        
        generic,
        
        resourceBusy,
        
        internalResourceBusy,
        
        classifierBusy,
        
        noMediaChannelsAvailable,
        
        channelsInUseForBridgedDevices,
        
        channelsInUseForData,
        
        toneDetectorBusy,
        
        toneGeneratorBusy,
        
        networkBusy,
        
        resourceOutOfService,
        
        deviceOutOfService,
        
        activeDeviceOutOfService,
        
        calledDeviceOutOfService,
        
        callingDeviceOutOfService,
        
        callToParkDeviceOutOfService,
        
        destinationDeviceOutOfService,
        
        divertingDeviceOutOfService,
        
        heldDeviceOutOfService,
        
        parkToDeviceOutOfService,
        
        pickupDeviceOutOfService,
        
        networkOutOfService,
        
        otherResourceOutOfService,
        
        resourceLimitExceeded,
        
        overallMonitorLimitExceeded,
        
        conferenceMemberLimitExceeded,
        
        registrationLimitExceeded,
        
        conferenceResourceCannotBeSatisfied,
        
        maxDevicesExceeded,
        
        startTimeOutOfRange,
        
        durationExceeded,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum SystemStatusValue {
        
        disabled,
        
        partiallyDisabled,
        
        enabled,
        
        initializing,
        
        messagesLost,
        
        normal,
        
        overloadImminent,
        
        overloadReached,
        
        overloadRelieved,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum TelephonyTone {
        
        beep,
        
        billing,
        
        busy,
        
        carrier,
        
        confirmation,
        
        dial,
        
        faxCNG,
        
        hold,
        
        howler,
        
        intrusion,
        
        modemCNG,
        
        park,
        
        recordWarning,
        
        reorder,
        
        ringback,
        
        silence,
        
        sitVC,
        
        sitIC,
        
        sitRO,
        
        sitNC,
        
        switchSpec0,
        
        switchSpec1,
        
        switchSpec2,
        
        switchSpec3,
        
        switchSpec4,
        
        switchSpec5,
        
        switchSpec6,
        
        switchSpec7,
        
        switchSpec8,
        
        switchSpec9,
        
        switchSpec10,
        
        switchSpec11,
        
        switchSpec12,
        
        switchSpec13,
        
        switchSpec14,
        
        switchSpec15,
        
        switchSpec16,
        
        switchSpec17,
        
        switchSpec18,
        
        switchSpec19,
        
        switchSpec20,
        
        switchSpec21,
        
        switchSpec22,
        
        switchSpec23,
        
        switchSpec24,
        
        switchSpec25,
        
        switchSpec26,
        
        switchSpec27,
        
        switchSpec28,
        
        switchSpec29,
        
        switchSpec30,
        
        switchSpec31,
        
        switchSpec32,
        
        switchSpec33,
        
        switchSpec34,
        
        switchSpec35,
        
        switchSpec36,
        
        switchSpec37,
        
        switchSpec38,
        
        switchSpec39,
        
        switchSpec40,
        
        switchSpec41,
        
        switchSpec42,
        
        switchSpec43,
        
        switchSpec44,
        
        switchSpec45,
        
        switchSpec46,
        
        switchSpec47,
        
        switchSpec48,
        
        switchSpec49,
        
        switchSpec50,
        
        switchSpec51,
        
        switchSpec52,
        
        switchSpec53,
        
        switchSpec54,
        
        switchSpec55,
        
        switchSpec56,
        
        switchSpec57,
        
        switchSpec58,
        
        switchSpec59,
        
        switchSpec60,
        
        switchSpec61,
        
        switchSpec62,
        
        switchSpec63,
        
        switchSpec64,
        
        switchSpec65,
        
        switchSpec66,
        
        switchSpec67,
        
        switchSpec68,
        
        switchSpec69,
        
        switchSpec70,
        
        switchSpec71,
        
        switchSpec72,
        
        switchSpec73,
        
        switchSpec74,
        
        switchSpec75,
        
        switchSpec76,
        
        switchSpec77,
        
        switchSpec78,
        
        switchSpec79,
        
        switchSpec80,
        
        switchSpec81,
        
        switchSpec82,
        
        switchSpec83,
        
        switchSpec84,
        
        switchSpec85,
        
        switchSpec86,
        
        switchSpec87,
        
        switchSpec88,
        
        switchSpec89,
        
        switchSpec90,
        
        switchSpec91,
        
        switchSpec92,
        
        switchSpec93,
        
        switchSpec94,
        
        switchSpec95,
        
        switchSpec96,
        
        switchSpec97,
        
        switchSpec98,
        
        switchSpec99,
        
        switchSpec100,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum ToneDetected {
        
        beep,
        
        billing,
        
        busy,
        
        carrier,
        
        confirmation,
        
        dial,
        
        faxCNG,
        
        hold,
        
        howler,
        
        intrusion,
        
        modemCNG,
        
        park,
        
        recordWarning,
        
        reorder,
        
        ringback,
        
        silence,
        
        sitVC,
        
        sitIC,
        
        sitRO,
        
        sitNC,
        
        other,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum VoiceAttributeChangedEventMode {
        
        automatic,
        
        single,
        
        multiple,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum VolInc {
        
        increment,
        
        decrement,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    public enum pidfProfile {
        
        pidfProfileOption1,
        
        pidfProfileOption2,
    }
}
