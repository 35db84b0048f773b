namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class FilterThreshold {
        
        /// <remarks/>
        public long getLogicalDeviceInformation;
        
        /// <remarks/>
        public long getPhysicalDeviceInformation;
        
        /// <remarks/>
        public long getSwitchingFunctionCaps;
        
        /// <remarks/>
        public long getSwitchingFunctionDevices;
        
        /// <remarks/>
        public long switchingFunctionDevices;
        
        /// <remarks/>
        public long changeSystemStatusFilter;
        
        /// <remarks/>
        public long systemStatusRegister;
        
        /// <remarks/>
        public long systemStatusRegisterAbort;
        
        /// <remarks/>
        public long systemStatusRegisterCancel;
        
        /// <remarks/>
        public long requestSystemStatus;
        
        /// <remarks/>
        public long systemStatus;
        
        /// <remarks/>
        public long switchingFunctionCapsChanged;
        
        /// <remarks/>
        public long switchingFunctionDevsChanged;
        
        /// <remarks/>
        public long changeMonitorFilter;
        
        /// <remarks/>
        public long monitorStart;
        
        /// <remarks/>
        public long monitorStop;
        
        /// <remarks/>
        public long snapshotCall;
        
        /// <remarks/>
        public long snapshotDevice;
        
        /// <remarks/>
        public long snapshotCallData;
        
        /// <remarks/>
        public long snapshotDeviceData;
        
        /// <remarks/>
        public long acceptCall;
        
        /// <remarks/>
        public long alternateCall;
        
        /// <remarks/>
        public long answerCall;
        
        /// <remarks/>
        public long callBackCallRelated;
        
        /// <remarks/>
        public long callBackMessageCallRelated;
        
        /// <remarks/>
        public long campOnCall;
        
        /// <remarks/>
        public long clearCall;
        
        /// <remarks/>
        public long clearConnection;
        
        /// <remarks/>
        public long conferenceCall;
        
        /// <remarks/>
        public long consultationCall;
        
        /// <remarks/>
        public long deflectCall;
        
        /// <remarks/>
        public long dialDigits;
        
        /// <remarks/>
        public long directedPickupCall;
        
        /// <remarks/>
        public long groupPickupCall;
        
        /// <remarks/>
        public long holdCall;
        
        /// <remarks/>
        public long intrudeCall;
        
        /// <remarks/>
        public long joinCall;
        
        /// <remarks/>
        public long makeCall;
        
        /// <remarks/>
        public long makePredictiveCall;
        
        /// <remarks/>
        public long parkCall;
        
        /// <remarks/>
        public long reconnectCall;
        
        /// <remarks/>
        public long retrieveCall;
        
        /// <remarks/>
        public long singleStepConferenceCall;
        
        /// <remarks/>
        public long singleStepTransferCall;
        
        /// <remarks/>
        public long transferCall;
        
        /// <remarks/>
        public long associateData;
        
        /// <remarks/>
        public long cancelTelephonyTone;
        
        /// <remarks/>
        public long generateDigits;
        
        /// <remarks/>
        public long generateTelephonyTone;
        
        /// <remarks/>
        public long sendUserInformation;
        
        /// <remarks/>
        public long startDTMFDigitsCollection;
        
        /// <remarks/>
        public long startTelephonyTonesCollection;
        
        /// <remarks/>
        public long stopDTMFDigitsCollection;
        
        /// <remarks/>
        public long stopTelephonyTonesCollection;
        
        /// <remarks/>
        public long attachMediaService;
        
        /// <remarks/>
        public long detachMediaService;
        
        /// <remarks/>
        public long routeRegister;
        
        /// <remarks/>
        public long routeRegisterAbort;
        
        /// <remarks/>
        public long routeRegisterCancel;
        
        /// <remarks/>
        public long reRoute;
        
        /// <remarks/>
        public long routeEnd;
        
        /// <remarks/>
        public long routeReject;
        
        /// <remarks/>
        public long routeRequest;
        
        /// <remarks/>
        public long routeSelect;
        
        /// <remarks/>
        public long routeUsed;
        
        /// <remarks/>
        public long buttonPress;
        
        /// <remarks/>
        public long getAuditoryApparatusInfo;
        
        /// <remarks/>
        public long getButtonInformation;
        
        /// <remarks/>
        public long getDisplay;
        
        /// <remarks/>
        public long getHookswitchStatus;
        
        /// <remarks/>
        public long getLampInformation;
        
        /// <remarks/>
        public long getLampMode;
        
        /// <remarks/>
        public long getMicrophoneGain;
        
        /// <remarks/>
        public long getMicrophoneMute;
        
        /// <remarks/>
        public long getMessageWaitingIndicator;
        
        /// <remarks/>
        public long getRingerStatus;
        
        /// <remarks/>
        public long getSpeakerMute;
        
        /// <remarks/>
        public long getSpeakerVolume;
        
        /// <remarks/>
        public long setButtonInformation;
        
        /// <remarks/>
        public long setDisplay;
        
        /// <remarks/>
        public long setHookswitchStatus;
        
        /// <remarks/>
        public long setLampMode;
        
        /// <remarks/>
        public long setMsgWaitingIndicator;
        
        /// <remarks/>
        public long setMicrophoneGain;
        
        /// <remarks/>
        public long setMicrophoneMute;
        
        /// <remarks/>
        public long setRingerStatus;
        
        /// <remarks/>
        public long setSpeakerMute;
        
        /// <remarks/>
        public long setSpeakerVolume;
        
        /// <remarks/>
        public long callBackMessageNonCallRelated;
        
        /// <remarks/>
        public long callBackNonCallRelated;
        
        /// <remarks/>
        public long cancelCallBack;
        
        /// <remarks/>
        public long cancelCallBackMessage;
        
        /// <remarks/>
        public long getAgentState;
        
        /// <remarks/>
        public long getAutoAnswer;
        
        /// <remarks/>
        public long getAutoWorkMode;
        
        /// <remarks/>
        public long getCallBack;
        
        /// <remarks/>
        public long getCallerIDStatus;
        
        /// <remarks/>
        public long getDoNotDisturb;
        
        /// <remarks/>
        public long getForwarding;
        
        /// <remarks/>
        public long getLastNumberDialed;
        
        /// <remarks/>
        public long getRouteingMode;
        
        /// <remarks/>
        public long setAgentState;
        
        /// <remarks/>
        public long setAutoAnswer;
        
        /// <remarks/>
        public long setAutoWorkMode;
        
        /// <remarks/>
        public long setCallerIDStatus;
        
        /// <remarks/>
        public long setDoNotDisturb;
        
        /// <remarks/>
        public long setForwarding;
        
        /// <remarks/>
        public long setRouteingMode;
        
        /// <remarks/>
        public long backInService;
        
        /// <remarks/>
        public long deviceCapsChanged;
        
        /// <remarks/>
        public long outOfService;
        
        /// <remarks/>
        public long partiallyInService;
        
        /// <remarks/>
        public long ioRegister;
        
        /// <remarks/>
        public long ioRegisterAbort;
        
        /// <remarks/>
        public long ioRegisterCancel;
        
        /// <remarks/>
        public long dataPathResumed;
        
        /// <remarks/>
        public long dataPathSuspended;
        
        /// <remarks/>
        public long fastData;
        
        /// <remarks/>
        public long resumeDataPath;
        
        /// <remarks/>
        public long sendBroadcastData;
        
        /// <remarks/>
        public long sendData;
        
        /// <remarks/>
        public long sendMulticastData;
        
        /// <remarks/>
        public long startDataPath;
        
        /// <remarks/>
        public long stopDataPath;
        
        /// <remarks/>
        public long suspendDataPath;
        
        /// <remarks/>
        public long concatenateMsg;
        
        /// <remarks/>
        public long deleteMsg;
        
        /// <remarks/>
        public long playMsg;
        
        /// <remarks/>
        public long queryVoiceAttribute;
        
        /// <remarks/>
        public long recordMsg;
        
        /// <remarks/>
        public long reposition;
        
        /// <remarks/>
        public long resume;
        
        /// <remarks/>
        public long review;
        
        /// <remarks/>
        public long setVoiceAttribute;
        
        /// <remarks/>
        public long stop;
        
        /// <remarks/>
        public long suspend;
        
        /// <remarks/>
        public long synthesizeMsg;
        
        /// <remarks/>
        public long cDRNotification;
        
        /// <remarks/>
        public long cDRReport;
        
        /// <remarks/>
        public long sendStoredCDRs;
        
        /// <remarks/>
        public long startCDRTransmission;
        
        /// <remarks/>
        public long stopCDRTransmission;
        
        /// <remarks/>
        public long escapeRegister;
        
        /// <remarks/>
        public long escapeRegisterAbort;
        
        /// <remarks/>
        public long escapeRegisterCancel;
        
        /// <remarks/>
        public long escape;
        
        /// <remarks/>
        public long privateDataVersion;
    }
}
