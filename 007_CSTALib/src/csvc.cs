namespace CSTALib {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VoiceAttribChangedCaps {
        
        /// <remarks/>
        public bool message;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSpecified;
        
        /// <remarks/>
        public bool resource;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceSpecified;
        
        /// <remarks/>
        public bool playVolumeAbs;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playVolumeAbsSpecified;
        
        /// <remarks/>
        public bool playVolumeInc;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playVolumeIncSpecified;
        
        /// <remarks/>
        public bool recordGain;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordGainSpecified;
        
        /// <remarks/>
        public bool speed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speedSpecified;
        
        /// <remarks/>
        public bool currentPosition;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentPositionSpecified;
        
        /// <remarks/>
        public bool grammars;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grammarsSpecified;

        /// <remarks/>
        public bool language;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languageSpecified;
        
        /// <remarks/>
        public bool mode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified;
        
        /// <remarks/>
        public bool retainAudio;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retainAudioSpecified;
        
        /// <remarks/>
        public bool silenceTimeout;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool silenceTimeoutSpecified;
        
        /// <remarks/>
        public bool maxTimeout;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTimeoutSpecified;
        
        /// <remarks/>
        public bool babbleTimeout;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool babbleTimeoutSpecified;
        
        /// <remarks/>
        public bool endSilence;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endSilenceSpecified;
        
        /// <remarks/>
        public bool rejectionThreshold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionThresholdSpecified;
        
        /// <remarks/>
        public bool autoInterruptable;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoInterruptableSpecified;
        
        /// <remarks/>
        public bool innerXML;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool innerXMLSpecified;
        
        /// <remarks/>
        public bool interdigitTimeout;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interdigitTimeoutSpecified;
        
        /// <remarks/>
        public bool preflush;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool preflushSpecified;
        
        /// <remarks/>
        public bool cause;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VoiceErrorOccurredCaps {
        
        /// <remarks/>
        public bool resource;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceSpecified;
        
        /// <remarks/>
        public bool cause;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified;
        
        /// <remarks/>
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CDRServList {
        
        /// <remarks/>
        public CdrNotificationCaps cdrNotification;
        
        /// <remarks/>
        public CdrReportCaps cdrReport;
        
        /// <remarks/>
        public SendStoredCDRsCaps sendStoredCDRs;
        
        /// <remarks/>
        public StartCDRTransmissionCaps startCDRTransmission;
        
        /// <remarks/>
        public StopCDRTransmissionCaps stopCDRTransmission;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CdrNotificationCaps {
        
        /// <remarks/>
        public bool cdrReasonTimeout;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrReasonTimeoutSpecified;
        
        /// <remarks/>
        public bool cdrReasonThresholdReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrReasonThresholdReachedSpecified;
        
        /// <remarks/>
        public bool cdrReasonOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrReasonOtherSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CdrReportCaps {
        
        /// <remarks/>
        public bool cdrReasonTimeout;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrReasonTimeoutSpecified;
        
        /// <remarks/>
        public bool cdrReasonThresholdReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrReasonThresholdReachedSpecified;
        
        /// <remarks/>
        public bool cdrReasonOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrReasonOtherSpecified;
        
        /// <remarks/>
        public bool recordNumber;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordNumberSpecified;
        
        /// <remarks/>
        public bool recordCreationTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordCreationTimeSpecified;
        
        /// <remarks/>
        public bool callingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingDeviceSpecified;
        
        /// <remarks/>
        public bool calledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calledDeviceSpecified;
        
        /// <remarks/>
        public bool assocCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assocCallingDeviceSpecified;
        
        /// <remarks/>
        public bool assocCalledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assocCalledDeviceSpecified;
        
        /// <remarks/>
        public bool netwCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified;
        
        /// <remarks/>
        public bool netwCalledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified;
        
        /// <remarks/>
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        /// <remarks/>
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        /// <remarks/>
        public bool chargedDeviceOperator;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargedDeviceOperatorSpecified;
        
        /// <remarks/>
        public bool chargedDeviceNonOperator;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargedDeviceNonOperatorSpecified;
        
        /// <remarks/>
        public bool recordedCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordedCallSpecified;
        
        /// <remarks/>
        public bool nodeNumberArea0;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeNumberArea0Specified;
        
        /// <remarks/>
        public bool nodeNumberArea1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeNumberArea1Specified;
        
        /// <remarks/>
        public bool nodeNumberArea2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeNumberArea2Specified;
        
        /// <remarks/>
        public bool tarifTable;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tarifTableSpecified;
        
        /// <remarks/>
        public bool connectionStart;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionStartSpecified;
        
        /// <remarks/>
        public bool connectionEnd;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionEndSpecified;
        
        /// <remarks/>
        public bool connectionDuration;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionDurationSpecified;
        
        /// <remarks/>
        public bool accessCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accessCodeSpecified;
        
        /// <remarks/>
        public bool carrier;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool carrierSpecified;
        
        /// <remarks/>
        public bool selectedRoute;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool selectedRouteSpecified;
        
        /// <remarks/>
        public bool billingIndicatorNormalCharging;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingIndicatorNormalChargingSpecified;
        
        /// <remarks/>
        public bool billingIndicatorReverseCharging;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingIndicatorReverseChargingSpecified;
        
        /// <remarks/>
        public bool billingIndicatorCreditCardCharging;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingIndicatorCreditCardChargingSpecified;
        
        /// <remarks/>
        public bool billingIndicatorCallForwarding;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingIndicatorCallForwardingSpecified;
        
        /// <remarks/>
        public bool billingIndicatorCallDeflection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingIndicatorCallDeflectionSpecified;
        
        /// <remarks/>
        public bool billingIndicatorCallTransfer;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingIndicatorCallTransferSpecified;
        
        /// <remarks/>
        public bool billingIndicatorOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingIndicatorOtherSpecified;
        
        /// <remarks/>
        public bool chargingInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingInfoSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoNormalCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoNormalCallSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoConsultationCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoConsultationCallSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoTransferCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoTransferCallSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoCallCompletion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoCallCompletionSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoCallForwarding;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoCallForwardingSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoCallDiversion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoCallDiversionSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoConferencing;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoConferencingSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoIntrusion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoIntrusionSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoUserUserInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoUserUserInfoSpecified;
        
        /// <remarks/>
        public bool suppServiceInfoOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suppServiceInfoOtherSpecified;
        
        /// <remarks/>
        public bool reasonForTermNormalClearing;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonForTermNormalClearingSpecified;
        
        /// <remarks/>
        public bool reasonForTermUnsuccessfulCallAttempt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonForTermUnsuccessfulCallAttemptSpecified;
        
        /// <remarks/>
        public bool reasonForTermAbnormalTermination;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonForTermAbnormalTerminationSpecified;
        
        /// <remarks/>
        public bool reasonForTermCallTransferred;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonForTermCallTransferredSpecified;
        
        /// <remarks/>
        public bool reasonForTermOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonForTermOtherSpecified;
        
        /// <remarks/>
        public bool authCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authCodeSpecified;
        
        /// <remarks/>
        public bool accountInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountInfoSpecified;
        
        /// <remarks/>
        public bool deviceCategory;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceCategorySpecified;
        
        /// <remarks/>
        public bool namedDeviceTypes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool namedDeviceTypesSpecified;
        
        /// <remarks/>
        public bool operatorDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operatorDeviceSpecified;
        
        /// <remarks/>
        public bool lastStoredCDRReportSent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastStoredCDRReportSentSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendStoredCDRsCaps {
        
        /// <remarks/>
        public bool timePeriod;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timePeriodSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StartCDRTransmissionCaps {
        
        /// <remarks/>
        public bool transferModeTransferAtEndOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferModeTransferAtEndOfCallSpecified;
        
        /// <remarks/>
        public bool transferModeTransferOnRequest;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferModeTransferOnRequestSpecified;
        
        /// <remarks/>
        public bool transferModeTransferOnThresholdReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferModeTransferOnThresholdReachedSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StopCDRTransmissionCaps {
        
        /// <remarks/>
        public bool cdrTermReasonEndOfData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonEndOfDataSpecified;
        
        /// <remarks/>
        public bool cdrTermReasonError;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonErrorSpecified;
        
        /// <remarks/>
        public bool cdrTermReasonThresholdReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonThresholdReachedSpecified;
        
        /// <remarks/>
        public bool cdrTermReasonOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonOtherSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        /// <remarks/>
        public bool swFunctionSupportsSending;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swFunctionSupportsSendingSpecified;
        
        /// <remarks/>
        public bool swFunctionSupportsReceiving;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swFunctionSupportsReceivingSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VendorSpecificServList {
        
        /// <remarks/>
        public EscapeRegisterCaps escapeRegister;
        
        /// <remarks/>
        public EscapeRegisterCancelCaps escapeRegisterCancel;
        
        /// <remarks/>
        public EscapeRegisterAbortCaps escapeRegisterAbort;
        
        /// <remarks/>
        public EscapeCaps escape;
        
        /// <remarks/>
        public PrivateDataVersionSelectionCaps privateDataVersionSelection;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EscapeRegisterCaps {
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EscapeRegisterCancelCaps {
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EscapeRegisterAbortCaps {
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EscapeCaps {
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        /// <remarks/>
        public bool swFunctionSupportsSending;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swFunctionSupportsSendingSpecified;
        
        /// <remarks/>
        public bool swFunctionSupportsReceiving;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swFunctionSupportsReceivingSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PrivateDataVersionSelectionCaps {
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VendorSpecificEvtsList {
        
        /// <remarks/>
        public PrivateEventCaps privateEvent;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrivateEventCaps))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Empty {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PrivateEventCaps : Empty {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocationServicesServList {
        
        /// <remarks/>
        public GetLocationInformationCaps getLocationInformation;
        
        /// <remarks/>
        public SetLocationInformationCaps setLocationInformation;
        
        /// <remarks/>
        public LocationTrackingSessionResumedCaps locationTrackingSessionResumed;
        
        /// <remarks/>
        public LocationTrackingSessionSuspendedCaps locationTrackingSessionSuspended;
        
        /// <remarks/>
        public ResumeLocationTrackingSessionCaps resumeLocationTrackingSession;
        
        /// <remarks/>
        public LocationInformationReportCaps locationInformationReport;
        
        /// <remarks/>
        public StartLocationTrackingSessionCaps startLocationTrackingSession;
        
        /// <remarks/>
        public StopLocationTrackingSessionCaps stopLocationTrackingSession;
        
        /// <remarks/>
        public SuspendLocationTrackingSessionCaps suspendLocationTrackingSession;
        
        /// <remarks/>
        public GetLocationTrackingCapabilitiesCaps getLocationTrackingCapabilities;
        
        /// <remarks/>
        public GetLocationTrackingSessionsCaps getLocationTrackingSessions;
        
        /// <remarks/>
        public LocationSessionInfoCaps locationSessionInfo;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLocationInformationCaps {
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool locationInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoInAckSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetLocationInformationCaps {
        
        /// <remarks/>
        public bool locationInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoSpecified;
        
        /// <remarks/>
        public bool replaceMode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool replaceModeSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocationTrackingSessionResumedCaps {
        
        /// <remarks/>
        public bool locReason;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locReasonSpecified;

        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocationTrackingSessionSuspendedCaps {
        
        /// <remarks/>
        public bool locReason;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locReasonSpecified;
        
        /// <remarks/>
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResumeLocationTrackingSessionCaps {
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocationInformationReportCaps {
        
        /// <remarks/>
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StartLocationTrackingSessionCaps {
        
        /// <remarks/>
        public bool collectionType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collectionTypeSpecified;
        
        /// <remarks/>
        public bool collectionInterval;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collectionIntervalSpecified;
        
        /// <remarks/>
        public bool maxCollections;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCollectionsSpecified;
        
        /// <remarks/>
        public bool collectionFilter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collectionFilterSpecified;
        
        /// <remarks/>
        public bool reportingType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportingTypeSpecified;
        
        /// <remarks/>
        public bool reportingInterval;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportingIntervalSpecified;
        
        /// <remarks/>
        public bool reportingCount;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportingCountSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool pIDFProfileOption1inAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pIDFProfileOption1inAckSpecified;
        
        /// <remarks/>
        public bool pIDFProfileOption2inAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pIDFProfileOption2inAckSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
}
