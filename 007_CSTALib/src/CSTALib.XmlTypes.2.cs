namespace CSTALib {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class PhysDevEvtsList {
        
        public ButtonInformationCaps buttonInformation;
        
        public ButtonPressEventCaps buttonPress;
        
        public DisplayUpdatedCaps displayUpdated;
        
        public HookswitchCaps hookswitch;
        
        public LampModeCaps lampMode;
        
        public MessageWaitingCaps messageWaiting;
        
        public MicrophoneGainCaps microphoneGain;
        
        public MicrophoneMuteCaps microphoneMute;
        
        public RingerStatusCaps ringerStatus;
        
        public SpeakerMuteCaps speakerMute;
        
        public SpeakerVolumeCaps speakerVolume;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class ButtonInformationCaps {
        
        public bool buttonLabel;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonLabelSpecified;
        
        public bool buttonAssociatedNumber;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonAssociatedNumberSpecified;
        
        public bool buttonPressIndicator;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonPressIndicatorSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class ButtonPressEventCaps {
        
        public bool buttonLabel;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonLabelSpecified;
        
        public bool buttonAssociatedNumber;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonAssociatedNumberSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class DisplayUpdatedCaps {
        
        public bool characterSetASCII;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetASCIISpecified;
        
        public bool characterSetUnicode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetUnicodeSpecified;
        
        public bool characterSetProprietary;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetProprietarySpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class HookswitchCaps {
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class LampModeCaps {
        
        public bool lampModeBrokenFlutter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeBrokenFlutterSpecified;
        
        public bool lampModeFlutter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeFlutterSpecified;
        
        public bool lampModeOff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeOffSpecified;
        
        public bool lampModeSteady;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSteadySpecified;
        
        public bool lampModeWink;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeWinkSpecified;
        
        public bool lampModeReserved;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeReservedSpecified;
        
        public bool lampModeSf0;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf0Specified;
        
        public bool lampModeSf1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf1Specified;
        
        public bool lampModeSf2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf2Specified;
        
        public bool lampModeSf3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf3Specified;
        
        public bool lampModeSf4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf4Specified;
        
        public bool lampModeSf5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf5Specified;
        
        public bool lampModeSf6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf6Specified;
        
        public bool lampModeSf7;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf7Specified;
        
        public bool lampModeSf8;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf8Specified;
        
        public bool lampModeSf9;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf9Specified;
        
        public bool lampModeSf10;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf10Specified;
        
        public bool lampModeSf11;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf11Specified;
        
        public bool lampModeSf12;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf12Specified;
        
        public bool lampModeSf13;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf13Specified;
        
        public bool lampModeSf14;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf14Specified;
        
        public bool lampModeSf15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf15Specified;
        
        public bool lampModeSf16;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf16Specified;
        
        public bool lampModeSf17;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf17Specified;
        
        public bool lampModeSf18;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf18Specified;
        
        public bool lampModeSf19;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf19Specified;
        
        public bool lampModeSf20;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf20Specified;
        
        public bool lampModeSf21;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf21Specified;
        
        public bool lampModeSf22;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf22Specified;
        
        public bool lampModeSf23;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf23Specified;
        
        public bool lampModeSf24;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf24Specified;
        
        public bool lampModeSf25;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf25Specified;
        
        public bool lampModeSf26;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf26Specified;
        
        public bool lampModeSf27;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf27Specified;
        
        public bool lampModeSf28;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf28Specified;
        
        public bool lampModeSf29;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf29Specified;
        
        public bool lampModeSf30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf30Specified;
        
        public bool lampModeSf31;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf31Specified;
        
        public bool lampModeSf32;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf32Specified;
        
        public bool lampModeSf33;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf33Specified;
        
        public bool lampModeSf34;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf34Specified;
        
        public bool lampModeSf35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf35Specified;
        
        public bool lampModeSf36;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf36Specified;
        
        public bool lampModeSf37;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf37Specified;
        
        public bool lampModeSf38;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf38Specified;
        
        public bool lampModeSf39;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf39Specified;
        
        public bool lampModeSf40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf40Specified;
        
        public bool lampModeSf41;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf41Specified;
        
        public bool lampModeSf42;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf42Specified;
        
        public bool lampModeSf43;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf43Specified;
        
        public bool lampModeSf44;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf44Specified;
        
        public bool lampModeSf45;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf45Specified;
        
        public bool lampModeSf46;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf46Specified;
        
        public bool lampModeSf47;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf47Specified;
        
        public bool lampModeSf48;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf48Specified;
        
        public bool lampModeSf49;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf49Specified;
        
        public bool lampModeSf50;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf50Specified;
        
        public bool lampModeSf51;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf51Specified;
        
        public bool lampModeSf52;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf52Specified;
        
        public bool lampModeSf53;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf53Specified;
        
        public bool lampModeSf54;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf54Specified;
        
        public bool lampModeSf55;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf55Specified;
        
        public bool lampModeSf56;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf56Specified;
        
        public bool lampModeSf57;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf57Specified;
        
        public bool lampModeSf58;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf58Specified;
        
        public bool lampModeSf59;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf59Specified;
        
        public bool lampModeSf60;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf60Specified;
        
        public bool lampModeSf61;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf61Specified;
        
        public bool lampModeSf62;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf62Specified;
        
        public bool lampModeSf63;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf63Specified;
        
        public bool lampModeSf64;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf64Specified;
        
        public bool lampModeSf65;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf65Specified;
        
        public bool lampModeSf66;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf66Specified;
        
        public bool lampModeSf67;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf67Specified;
        
        public bool lampModeSf68;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf68Specified;
        
        public bool lampModeSf69;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf69Specified;
        
        public bool lampModeSf70;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf70Specified;
        
        public bool lampModeSf71;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf71Specified;
        
        public bool lampModeSf72;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf72Specified;
        
        public bool lampModeSf73;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf73Specified;
        
        public bool lampModeSf74;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf74Specified;
        
        public bool lampModeSf75;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf75Specified;
        
        public bool lampModeSf76;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf76Specified;
        
        public bool lampModeSf77;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf77Specified;
        
        public bool lampModeSf78;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf78Specified;
        
        public bool lampModeSf79;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf79Specified;
        
        public bool lampModeSf80;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf80Specified;
        
        public bool lampModeSf81;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf81Specified;
        
        public bool lampModeSf82;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf82Specified;
        
        public bool lampModeSf83;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf83Specified;
        
        public bool lampModeSf84;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf84Specified;
        
        public bool lampModeSf85;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf85Specified;
        
        public bool lampModeSf86;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf86Specified;
        
        public bool lampModeSf87;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf87Specified;
        
        public bool lampModeSf88;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf88Specified;
        
        public bool lampModeSf89;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf89Specified;
        
        public bool lampModeSf90;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf90Specified;
        
        public bool lampModeSf91;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf91Specified;
        
        public bool lampModeSf92;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf92Specified;
        
        public bool lampModeSf93;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf93Specified;
        
        public bool lampModeSf94;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf94Specified;
        
        public bool lampBrightnessNormal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessNormalSpecified;
        
        public bool lampBrightnessDim;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessDimSpecified;
        
        public bool lampBrightnessBright;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessBrightSpecified;
        
        public bool lampColorNoColor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorNoColorSpecified;
        
        public bool lampColorRed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorRedSpecified;
        
        public bool lampColorYellow;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorYellowSpecified;
        
        public bool lampColorGreen;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorGreenSpecified;
        
        public bool lampColorBlue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorBlueSpecified;
        
        public bool lampColorReserved;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorReservedSpecified;
        
        public bool lampColorSf0;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf0Specified;
        
        public bool lampColorSf1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf1Specified;
        
        public bool lampColorSf2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf2Specified;
        
        public bool lampColorSf3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf3Specified;
        
        public bool lampColorSf4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf4Specified;
        
        public bool lampColorSf5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf5Specified;
        
        public bool lampColorSf6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf6Specified;
        
        public bool lampColorSf7;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf7Specified;
        
        public bool lampColorSf8;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf8Specified;
        
        public bool lampColorSf9;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf9Specified;
        
        public bool lampColorSf10;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf10Specified;
        
        public bool lampColorSf11;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf11Specified;
        
        public bool lampColorSf12;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf12Specified;
        
        public bool lampColorSf13;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf13Specified;
        
        public bool lampColorSf14;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf14Specified;
        
        public bool lampColorSf15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf15Specified;
        
        public bool lampColorSf16;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf16Specified;
        
        public bool lampColorSf17;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf17Specified;
        
        public bool lampColorSf18;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf18Specified;
        
        public bool lampColorSf19;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf19Specified;
        
        public bool lampColorSf20;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf20Specified;
        
        public bool lampColorSf21;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf21Specified;
        
        public bool lampColorSf22;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf22Specified;
        
        public bool lampColorSf23;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf23Specified;
        
        public bool lampColorSf24;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf24Specified;
        
        public bool lampColorSf25;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf25Specified;
        
        public bool lampColorSf26;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf26Specified;
        
        public bool lampColorSf27;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf27Specified;
        
        public bool lampColorSf28;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf28Specified;
        
        public bool lampColorSf29;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf29Specified;
        
        public bool lampColorSf30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf30Specified;
        
        public bool lampColorSf31;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf31Specified;
        
        public bool lampColorSf32;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf32Specified;
        
        public bool lampColorSf33;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf33Specified;
        
        public bool lampColorSf34;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf34Specified;
        
        public bool lampColorSf35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf35Specified;
        
        public bool lampColorSf36;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf36Specified;
        
        public bool lampColorSf37;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf37Specified;
        
        public bool lampColorSf38;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf38Specified;
        
        public bool lampColorSf39;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf39Specified;
        
        public bool lampColorSf40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf40Specified;
        
        public bool lampColorSf41;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf41Specified;
        
        public bool lampColorSf42;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf42Specified;
        
        public bool lampColorSf43;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf43Specified;
        
        public bool lampColorSf44;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf44Specified;
        
        public bool lampColorSf45;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf45Specified;
        
        public bool lampColorSf46;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf46Specified;
        
        public bool lampColorSf47;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf47Specified;
        
        public bool lampColorSf48;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf48Specified;
        
        public bool lampColorSf49;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf49Specified;
        
        public bool lampColorSf50;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf50Specified;
        
        public bool lampColorSf51;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf51Specified;
        
        public bool lampColorSf52;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf52Specified;
        
        public bool lampColorSf53;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf53Specified;
        
        public bool lampColorSf54;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf54Specified;
        
        public bool lampColorSf55;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf55Specified;
        
        public bool lampColorSf56;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf56Specified;
        
        public bool lampColorSf57;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf57Specified;
        
        public bool lampColorSf58;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf58Specified;
        
        public bool lampColorSf59;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf59Specified;
        
        public bool lampColorSf60;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf60Specified;
        
        public bool lampColorSf61;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf61Specified;
        
        public bool lampColorSf62;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf62Specified;
        
        public bool lampColorSf63;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf63Specified;
        
        public bool lampColorSf64;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf64Specified;
        
        public bool lampColorSf65;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf65Specified;
        
        public bool lampColorSf66;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf66Specified;
        
        public bool lampColorSf67;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf67Specified;
        
        public bool lampColorSf68;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf68Specified;
        
        public bool lampColorSf69;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf69Specified;
        
        public bool lampColorSf70;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf70Specified;
        
        public bool lampColorSf71;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf71Specified;
        
        public bool lampColorSf72;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf72Specified;
        
        public bool lampColorSf73;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf73Specified;
        
        public bool lampColorSf74;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf74Specified;
        
        public bool lampColorSf75;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf75Specified;
        
        public bool lampColorSf76;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf76Specified;
        
        public bool lampColorSf77;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf77Specified;
        
        public bool lampColorSf78;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf78Specified;
        
        public bool lampColorSf79;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf79Specified;
        
        public bool lampColorSf80;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf80Specified;
        
        public bool lampColorSf81;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf81Specified;
        
        public bool lampColorSf82;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf82Specified;
        
        public bool lampColorSf83;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf83Specified;
        
        public bool lampColorSf84;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf84Specified;
        
        public bool lampColorSf85;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf85Specified;
        
        public bool lampColorSf86;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf86Specified;
        
        public bool lampColorSf87;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf87Specified;
        
        public bool lampColorSf88;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf88Specified;
        
        public bool lampColorSf89;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf89Specified;
        
        public bool lampColorSf90;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf90Specified;
        
        public bool lampColorSf91;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf91Specified;
        
        public bool lampColorSf92;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf92Specified;
        
        public bool lampColorSf93;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf93Specified;
        
        public bool lampColorSf94;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf94Specified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
}
