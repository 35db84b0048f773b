namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("reason", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public enum EventCause {
        
        /// <remarks/>
        aCDBusy,
        
        /// <remarks/>
        aCDForward,
        
        /// <remarks/>
        aCDSaturated,
        
        /// <remarks/>
        activation,
        
        /// <remarks/>
        activeParticipation,
        
        /// <remarks/>
        alertTimeExpired,
        
        /// <remarks/>
        alternate,
        
        /// <remarks/>
        autoWork,
        
        /// <remarks/>
        babble,
        
        /// <remarks/>
        badAttribute,
        
        /// <remarks/>
        badGrammar,
        
        /// <remarks/>
        badURI,
        
        /// <remarks/>
        badVoice,
        
        /// <remarks/>
        blocked,
        
        /// <remarks/>
        busy,
        
        /// <remarks/>
        busyOverflow,
        
        /// <remarks/>
        calendarOverflow,
        
        /// <remarks/>
        callBack,
        
        /// <remarks/>
        callCancelled,
        
        /// <remarks/>
        callForward,
        
        /// <remarks/>
        callForwardImmediate,
        
        /// <remarks/>
        callForwardBusy,
        
        /// <remarks/>
        callForwardNoAnswer,
        
        /// <remarks/>
        callNotAnswered,
        
        /// <remarks/>
        callPickup,
        
        /// <remarks/>
        campOn,
        
        /// <remarks/>
        campOnTrunks,
        
        /// <remarks/>
        capacityOverflow,
        
        /// <remarks/>
        characterCountReached,
        
        /// <remarks/>
        conference,
        
        /// <remarks/>
        consultation,
        
        /// <remarks/>
        destDetected,
        
        /// <remarks/>
        destNotObtainable,
        
        /// <remarks/>
        destOutOfOrder,
        
        /// <remarks/>
        distributed,
        
        /// <remarks/>
        distributionDelay,
        
        /// <remarks/>
        doNotDisturb,
        
        /// <remarks/>
        dTMFDigitDetected,
        
        /// <remarks/>
        duplicateDTMF,
        
        /// <remarks/>
        durationExceeded,
        
        /// <remarks/>
        earlyStop,
        
        /// <remarks/>
        emptyQueue,
        
        /// <remarks/>
        endOfMessageDetected,
        
        /// <remarks/>
        enteringDistribution,
        
        /// <remarks/>
        forcedPause,
        
        /// <remarks/>
        forcedTransition,
        
        /// <remarks/>
        incompatibleDestination,
        
        /// <remarks/>
        interdigitTimeout,
        
        /// <remarks/>
        intrude,
        
        /// <remarks/>
        invalidAccountCode,
        
        /// <remarks/>
        invalidConnection,
        
        /// <remarks/>
        invalidConnectionState,
        
        /// <remarks/>
        invalidNumberFormat,
        
        /// <remarks/>
        joinCall,
        
        /// <remarks/>
        keyOperation,
        
        /// <remarks/>
        keyOperationInUse,
        
        /// <remarks/>
        lockout,
        
        /// <remarks/>
        maintenance,
        
        /// <remarks/>
        makeCall,
        
        /// <remarks/>
        makeConnection,
        
        /// <remarks/>
        makePredictiveCall,
        
        /// <remarks/>
        maxTimeout,
        
        /// <remarks/>
        messageDurationExceeded,
        
        /// <remarks/>
        messageSizeExceeded,
        
        /// <remarks/>
        multipleAlerting,
        
        /// <remarks/>
        multipleQueuing,
        
        /// <remarks/>
        networkCongestion,
        
        /// <remarks/>
        networkDialling,
        
        /// <remarks/>
        networkNotObtainable,
        
        /// <remarks/>
        networkOutOfOrder,
        
        /// <remarks/>
        networkSignal,
        
        /// <remarks/>
        newCall,
        
        /// <remarks/>
        nextMessage,
        
        /// <remarks/>
        noAvailableAgents,
        
        /// <remarks/>
        normal,
        
        /// <remarks/>
        normalClearing,
        
        /// <remarks/>
        noAudioSaved,
        
        /// <remarks/>
        noQueue,
        
        /// <remarks/>
        noRule,
        
        /// <remarks/>
        noSpeechDetected,
        
        /// <remarks/>
        notAvailableBearerService,
        
        /// <remarks/>
        notSupportedBearerService,
        
        /// <remarks/>
        numberChanged,
        
        /// <remarks/>
        numberUnallocated,
        
        /// <remarks/>
        outOfGrammar,
        
        /// <remarks/>
        overflow,
        
        /// <remarks/>
        @override,
        
        /// <remarks/>
        park,
        
        /// <remarks/>
        pathReplacement,
        
        /// <remarks/>
        queueCleared,
        
        /// <remarks/>
        queueTimeOverflow,
        
        /// <remarks/>
        recall,
        
        /// <remarks/>
        recallBusy,
        
        /// <remarks/>
        recallForwarded,
        
        /// <remarks/>
        recallNoAnswer,
        
        /// <remarks/>
        recallResourcesNotAvailable,
        
        /// <remarks/>
        redirected,
        
        /// <remarks/>
        remainsInQueue,
        
        /// <remarks/>
        reorderTone,
        
        /// <remarks/>
        reserved,
        
        /// <remarks/>
        resourcesNotAvailable,
        
        /// <remarks/>
        selectedTrunkBusy,
        
        /// <remarks/>
        silentParticipation,
        
        /// <remarks/>
        singleStepConference,
        
        /// <remarks/>
        singleStepTransfer,
        
        /// <remarks/>
        speechDetected,
        
        /// <remarks/>
        suspend,
        
        /// <remarks/>
        switchingFunctionTerminated,
        
        /// <remarks/>
        terminationCharacterReceived,
        
        /// <remarks/>
        timeout,
        
        /// <remarks/>
        transfer,
        
        /// <remarks/>
        trunksBusy,
        
        /// <remarks/>
        unauthorisedBearerService,
        
        /// <remarks/>
        unknownOverflow,
        
        /// <remarks/>
        DevNotObject,
        
        /// <remarks/>
        CallState,
    }
}
