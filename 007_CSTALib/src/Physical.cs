using System;
using System.Xml.Serialization;

namespace CSTALib {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class PhysDevServList {
        
        public ButtonPressCaps buttonPress;
        
        public GetAuditoryApparatusInfoCaps getAuditoryApparatusInfo;
        
        public GetButtonInformationCaps getButtonInformation;
        
        public GetDisplayCaps getDisplay;
        
        public GetHookSwitchStatusCaps getHookSwitchStatus;
        
        public GetLampInfoCaps getLampInfo;
        
        public GetLampModeCaps getLampMode;
        
        public GetMessageWaitingIndicatorCaps getMessageWaitingIndicator;
        
        public GetMicrophoneGainCaps getMicrophoneGain;
        
        public GetMicrophoneMuteCaps getMicrophoneMute;
        
        public GetRingerStatusCaps getRingerStatus;
        
        public GetSpeakerMuteCaps getSpeakerMute;
        
        public GetSpeakerVolumeCaps getSpeakerVolume;
        
        public SetButtonInformationCaps setButtonInformation;
        
        public SetDisplayCaps setDisplay;
        
        public SetHookSwitchStatusCaps setHookSwitchStatus;
        
        public SetLampModeCaps setLampMode;
        
        public SetMessageWaitingIndicatorCaps setMessageWaitingIndicator;
        
        public SetMicrophoneGainCaps setMicrophoneGain;
        
        public SetMicrophoneMuteCaps setMicrophoneMute;
        
        public SetRingerStatusCaps setRingerStatus;
        
        public SetSpeakerMuteCaps setSpeakerMute;
        
        public SetSpeakerVolumeCaps setSpeakerVolume;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ButtonPressCaps {
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool ackModelMultiStep;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetAuditoryApparatusInfoCaps {
        
        public bool auditoryApparatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool auditoryApparatusTypeSpeakerphone;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusTypeSpeakerphoneSpecified;
        
        public bool auditoryApparatusTypeHandset;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusTypeHandsetSpecified;
        
        public bool auditoryApparatusTypeHeadset;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusTypeHeadsetSpecified;
        
        public bool auditoryApparatusTypeSpeakerOnlyPhone;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusTypeSpeakerOnlyPhoneSpecified;
        
        public bool auditoryApparatusTypeother;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusTypeotherSpecified;
        
        public bool speakerPresent;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerPresentSpecified;
        
        public bool speakerVolumeSettable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeSettableSpecified;
        
        public bool speakerVolumeReadable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeReadableSpecified;
        
        public bool speakerMuteSettable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerMuteSettableSpecified;
        
        public bool speakerMuteReadable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerMuteReadableSpecified;
        
        public bool microphonePresent;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphonePresentSpecified;
        
        public bool microphoneGainSettable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneGainSettableSpecified;
        
        public bool microphoneGainReadable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneGainReadableSpecified;
        
        public bool microphoneMuteSettable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneMuteSettableSpecified;
        
        public bool microphoneMuteReadable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneMuteReadableSpecified;
        
        public bool hookswitchSettable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hookswitchSettableSpecified;
        
        public bool hookswitchOnHook;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hookswitchOnHookSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetButtonInformationCaps {
        
        public bool button;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool buttonLabelInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonLabelInAckSpecified;
        
        public bool buttonLabelSettableInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonLabelSettableInAckSpecified;
        
        public bool buttonFunctionInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonFunctionInAckSpecified;
        
        public bool buttonAssociatedNumberInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonAssociatedNumberInAckSpecified;
        
        public bool buttonAssociatedNumberSettableInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonAssociatedNumberSettableInAckSpecified;
        
        public bool listOfLampsInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listOfLampsInAckSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetDisplayCaps {
        
        public bool displayID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayIDSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool characterSetASCII;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetASCIISpecified;
        
        public bool characterSetUnicode;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetUnicodeSpecified;
        
        public bool characterSetProprietary;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetProprietarySpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetHookSwitchStatusCaps {
        
        public bool hookSwitch;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hookSwitchSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetLampInfoCaps {
        
        public bool lamp;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool lampLabelInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampLabelInAckSpecified;
        
        public bool buttonInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonInAckSpecified;
        
        public bool lampColorInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorInAckSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetLampModeCaps {
        
        public bool lamp;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool lampModeInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeInAckSpecified;
        
        public bool lampBrightnessNormal;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessNormalSpecified;
        
        public bool lampBrightnessDim;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessDimSpecified;
        
        public bool lampBrightnessBright;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessBrightSpecified;
        
        public bool lampColorInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorInAckSpecified;
        
        public bool buttonInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonInAckSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetMessageWaitingIndicatorCaps {
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool deviceForMsgInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceForMsgInAckSpecified;
        
        public bool lampIsPresentInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampIsPresentInAckSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetMicrophoneGainCaps {
        
        public bool auditoryApparatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool micGainAbsInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool micGainAbsInAckSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetMicrophoneMuteCaps {
        
        public bool auditoryApparatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetRingerStatusCaps {
        
        public bool ringer;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringerSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool ringCountInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringCountInAckSpecified;
        
        public bool ringPatternInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringPatternInAckSpecified;
        
        public bool ringVolumeInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringVolumeInAckSpecified;
        
        public bool ringVolumeAbsInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringVolumeAbsInAckSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetSpeakerMuteCaps {
        
        public bool auditoryApparatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GetSpeakerVolumeCaps {
        
        public bool auditoryApparatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auditoryApparatusSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool speakerVolAbsInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolAbsInAckSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SetButtonInformationCaps {

        public bool buttonLabel;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonLabelSpecified;
        
        public bool buttonAssociatedNumber;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonAssociatedNumberSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool ackModelMultiStep;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SetDisplayCaps {
        
        public bool physBaseRowNumber;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physBaseRowNumberSpecified;
        
        public bool physColumnRowNumber;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physColumnRowNumberSpecified;
        
        public bool offset;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool supportsModifyingPosition;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsModifyingPositionSpecified;
        
        public bool ackModelMultiStep;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SetHookSwitchStatusCaps {

        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool ackModelMultiStep;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;

    }
}
