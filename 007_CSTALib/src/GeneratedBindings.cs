namespace CSTALib {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MakeCallCaps {
        
        public bool initiated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initiatedSpecified;
        
        public bool @null;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nullSpecified;
        
        public bool accountCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountCodeSpecified;
        
        public bool authCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authCodeSpecified;
        
        public bool autoOriginatePrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginatePromptSpecified;
        
        public bool autoOriginateDoNotPrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginateDoNotPromptSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool callCharacteristicsACDCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsACDCallSpecified;
        
        public bool callCharacteristicsLowPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsLowPriorityCallSpecified;
        
        public bool callCharacteristicsPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPriorityCallSpecified;
        
        public bool callCharacteristicsHighPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsHighPriorityCallSpecified;
        
        public bool callCharacteristicsMaintenanceCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsMaintenanceCallSpecified;
        
        public bool callCharacteristicsDirectAgent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsDirectAgentSpecified;
        
        public bool callCharacteristicsAssistCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsAssistCallSpecified;
        
        public bool callCharacteristicsVoiceUnitCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsVoiceUnitCallSpecified;
        
        public bool callCharacteristicsPrivateCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPrivateCallSpecified;
        
        public bool callCharacteristicsPersonalCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPersonalCallSpecified;
        
        public bool callCharacteristicsSensitiveCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSensitiveCallSpecified;
        
        public bool callCharacteristicsConfidentialCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsConfidentialCallSpecified;
        
        public bool callCharacteristicsEncryptedCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsEncryptedCallSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callingConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingConnectionInfoSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool initiatedCallInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initiatedCallInfoInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool multiStage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multiStageSpecified;
        
        public bool supportsPrompting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPromptingSpecified;
        
        public bool promptingMode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptingModeSpecified;
        
        public bool offHook;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offHookSpecified;
        
        public bool mediaCharacteristicsAdjustable;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCharacteristicsAdjustableSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
        
        public bool reason;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MakePredictiveCallCaps {
        
        public bool signallingDetection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signallingDetectionSpecified;
        
        public bool signallingConditionCallDelivered;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signallingConditionCallDeliveredSpecified;
        
        public bool signallingConditionCallEstablished;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signallingConditionCallEstablishedSpecified;
        
        public bool signallingConditionActionDestinationDetection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signallingConditionActionDestinationDetectionSpecified;
        
        public bool signallingConditionActionRemainConnected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signallingConditionActionRemainConnectedSpecified;
        
        public bool destinationDetection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationDetectionSpecified;
        
        public bool destinationConditionHumanVoice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationConditionHumanVoiceSpecified;
        
        public bool destinationConditionAnsweringMachine;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationConditionAnsweringMachineSpecified;
        
        public bool destinationConditionFax;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationConditionFaxSpecified;
        
        public bool destinationActionClearConnection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationActionClearConnectionSpecified;
        
        public bool destinationActionRemainConnected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationActionRemainConnectedSpecified;
        
        public bool defaultActionClearConnection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultActionClearConnectionSpecified;
        
        public bool defaultActionRemainConnected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultActionRemainConnectedSpecified;
        
        public bool accountCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountCodeSpecified;
        
        public bool authCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authCodeSpecified;
        
        public bool autoOriginatePrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginatePromptSpecified;
        
        public bool autoOriginateDoNotPrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginateDoNotPromptSpecified;
        
        public bool alertTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertTimeSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool callCharacteristicsACDCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsACDCallSpecified;
        
        public bool callCharacteristicsLowPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsLowPriorityCallSpecified;
        
        public bool callCharacteristicsPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPriorityCallSpecified;
        
        public bool callCharacteristicsHighPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsHighPriorityCallSpecified;
        
        public bool callCharacteristicsMaintenanceCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsMaintenanceCallSpecified;
        
        public bool callCharacteristicsDirectAgent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsDirectAgentSpecified;
        
        public bool callCharacteristicsAssistCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsAssistCallSpecified;
        
        public bool callCharacteristicsVoiceUnitCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsVoiceUnitCallSpecified;
        
        public bool callCharacteristicsPrivateCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPrivateCallSpecified;
        
        public bool callCharacteristicsPersonalCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPersonalCallSpecified;
        
        public bool callCharacteristicsSensitiveCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSensitiveCallSpecified;
        
        public bool callCharacteristicsConfidentialCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsConfidentialCallSpecified;
        
        public bool callCharacteristicsEncryptedCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsEncryptedCallSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool initiatedCallInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initiatedCallInfoInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool supportsPrompting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPromptingSpecified;
        
        public bool promptingMode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptingModeSpecified;
        
        public bool reservesCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservesCallingDeviceSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MakeConnectionCaps {
        
        public bool @null;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nullSpecified;
        
        public bool accountCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountCodeSpecified;
        
        public bool authCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authCodeSpecified;
        
        public bool autoOriginatePrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginatePromptSpecified;
        
        public bool autoOriginateDoNotPrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginateDoNotPromptSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool callCharacteristicsACDCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsACDCallSpecified;
        
        public bool callCharacteristicsLowPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsLowPriorityCallSpecified;
        
        public bool callCharacteristicsPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPriorityCallSpecified;
        
        public bool callCharacteristicsHighPriorityCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsHighPriorityCallSpecified;
        
        public bool callCharacteristicsMaintenanceCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsMaintenanceCallSpecified;
        
        public bool callCharacteristicsDirectAgent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsDirectAgentSpecified;
        
        public bool callCharacteristicsAssistCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsAssistCallSpecified;
        
        public bool callCharacteristicsVoiceUnitCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsVoiceUnitCallSpecified;
        
        public bool callCharacteristicsPrivateCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPrivateCallSpecified;
        
        public bool callCharacteristicsPersonalCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPersonalCallSpecified;
        
        public bool callCharacteristicsSensitiveCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSensitiveCallSpecified;
        
        public bool callCharacteristicsConfidentialCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsConfidentialCallSpecified;
        
        public bool callCharacteristicsEncryptedCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsEncryptedCallSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool connectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionInfoSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool reason;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonSpecified;
        
        public bool maxDevices;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDevicesSpecified;
        
        public bool startTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified;
        
        public bool duration;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool mediaCharacteristicsinAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCharacteristicsinAckSpecified;
        
        public bool initiatedCallInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initiatedCallInfoInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool supportsPrompting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPromptingSpecified;
        
        public bool promptingMode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptingModeSpecified;
        
        public bool mediaCharacteristicsAdjusted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCharacteristicsAdjustedSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class DialDigitsCaps {
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ReconnectCallCaps {
        
        public bool alerting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertingSpecified;
        
        public bool connected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified;
        
        public bool fail;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failSpecified;
        
        public bool initiated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initiatedSpecified;
        
        public bool queued;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queuedSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ParkCallCaps {
        
        public bool hold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdSpecified;
        
        public bool connected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool parkedToInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parkedToInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class DirectedPickupCallCaps {
        
        public bool alerting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertingSpecified;
        
        public bool hold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdSpecified;
        
        public bool queued;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queuedSpecified;
        
        public bool connected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool pickedCallInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pickedCallInAckSpecified;
        
        public bool pickedCallInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pickedCallInfoInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool supportsOfferedModeOfAlerting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsOfferedModeOfAlertingSpecified;
        
        public bool supportsPrompting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPromptingSpecified;
        
        public bool promptingMode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptingModeSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GroupPickupCallCaps {
        
        public bool alerting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertingSpecified;
        
        public bool connected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified;
        
        public bool hold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdSpecified;
        
        public bool queued;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queuedSpecified;
        
        public bool pickGroup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pickGroupSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool pickedCallInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pickedCallInAckSpecified;
        
        public bool pickedCallInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pickedCallInfoInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool supportsPrompting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPromptingSpecified;
        
        public bool promptingMode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptingModeSpecified;
        
        public bool supportsOfferedModeOfAlerting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsOfferedModeOfAlertingSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class HoldCallCaps {
        
        public bool connectionReservation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionReservationSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class JoinCallCaps {
        
        public bool autoOriginatePrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginatePromptSpecified;
        
        public bool autoOriginateDoNotPrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginateDoNotPromptSpecified;
        
        public bool participationTypeSilent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool participationTypeSilentSpecified;
        
        public bool participationTypeActive;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool participationTypeActiveSpecified;
        
        public bool accountCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountCodeSpecified;
        
        public bool authCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authCodeSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool conferencedCallInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferencedCallInAckSpecified;
        
        public bool conferencedCallInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferencedCallInfoInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool supportsPrompting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPromptingSpecified;
        
        public bool promptingMode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptingModeSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class IntrudeCallCaps {
        
        public bool participationTypeSilent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool participationTypeSilentSpecified;
        
        public bool participationTypeActive;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool participationTypeActiveSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool conferencedCallInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferencedCallInfoInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool supportsConference;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsConferenceSpecified;
        
        public bool supportsAlternate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsAlternateSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
}
