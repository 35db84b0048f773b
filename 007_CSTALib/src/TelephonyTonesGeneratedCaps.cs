namespace CSTALib {
    using System;
    
    /// <summary>
    /// TelephonyTonesGeneratedCaps.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class TelephonyTonesGeneratedCaps {
        
        public bool toneToSendBeep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendBeepSpecified;
        
        public bool toneToSendBilling;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendBillingSpecified;
        
        public bool toneToSendBusy;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendBusySpecified;
        
        public bool toneToSendCarrier;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendCarrierSpecified;
        
        public bool toneToSendConfirmation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendConfirmationSpecified;
        
        public bool toneToSendDial;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendDialSpecified;
        
        public bool toneToSendFaxCNG;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendFaxCNGSpecified;
        
        public bool toneToSendHold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendHoldSpecified;
        
        public bool toneToSendHowler;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendHowlerSpecified;
        
        public bool toneToSendIntrusion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendIntrusionSpecified;
        
        public bool toneToSendModemCNG;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendModemCNGSpecified;
        
        public bool toneToSendPark;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendParkSpecified;
        
        public bool toneToSendRecordWarning;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendRecordWarningSpecified;
        
        public bool toneToSendReorder;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendReorderSpecified;
        
        public bool toneToSendRingback;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendRingbackSpecified;
        
        public bool toneToSendSilence;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSilenceSpecified;
        
        public bool toneToSendSitVC;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitVCSpecified;
        
        public bool toneToSendSitIC;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitICSpecified;
        
        public bool toneToSendSitRO;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitROSpecified;
        
        public bool toneToSendSitNC;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitNCSpecified;
        
        public bool toneToSendSf0;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf0Specified;
        
        public bool toneToSendSf1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf1Specified;
        
        public bool toneToSendSf2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf2Specified;
        
        public bool toneToSendSf3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf3Specified;
        
        public bool toneToSendSf4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf4Specified;
        
        public bool toneToSendSf5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf5Specified;
        
        public bool toneToSendSf6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf6Specified;
        
        public bool toneToSendSf7;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf7Specified;
        
        public bool toneToSendSf8;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf8Specified;
        
        public bool toneToSendSf9;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf9Specified;
        
        public bool toneToSendSf10;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf10Specified;
        
        public bool toneToSendSf11;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf11Specified;
        
        public bool toneToSendSf12;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf12Specified;
        
        public bool toneToSendSf13;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf13Specified;
        
        public bool toneToSendSf14;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf14Specified;
        
        public bool toneToSendSf15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf15Specified;
        
        public bool toneToSendSf16;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf16Specified;
        
        public bool toneToSendSf17;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf17Specified;
        
        public bool toneToSendSf18;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf18Specified;
        
        public bool toneToSendSf19;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf19Specified;
        
        public bool toneToSendSf20;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf20Specified;
        
        public bool toneToSendSf21;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf21Specified;
        
        public bool toneToSendSf22;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf22Specified;
        
        public bool toneToSendSf23;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf23Specified;
        
        public bool toneToSendSf24;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf24Specified;
        
        public bool toneToSendSf25;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf25Specified;
        
        public bool toneToSendSf26;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf26Specified;
        
        public bool toneToSendSf27;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf27Specified;
        
        public bool toneToSendSf28;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf28Specified;
        
        public bool toneToSendSf29;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf29Specified;
        
        public bool toneToSendSf30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf30Specified;
        
        public bool toneToSendSf31;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf31Specified;
        
        public bool toneToSendSf32;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf32Specified;
        
        public bool toneToSendSf33;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf33Specified;
        
        public bool toneToSendSf34;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf34Specified;
        
        public bool toneToSendSf35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf35Specified;
        
        public bool toneToSendSf36;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf36Specified;
        
        public bool toneToSendSf37;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf37Specified;
        
        public bool toneToSendSf38;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf38Specified;
        
        public bool toneToSendSf39;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf39Specified;
        
        public bool toneToSendSf40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf40Specified;
        
        public bool toneToSendSf41;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf41Specified;
        
        public bool toneToSendSf42;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf42Specified;
        
        public bool toneToSendSf43;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf43Specified;
        
        public bool toneToSendSf44;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf44Specified;
        
        public bool toneToSendSf45;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf45Specified;
        
        public bool toneToSendSf46;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf46Specified;
        
        public bool toneToSendSf47;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf47Specified;
        
        public bool toneToSendSf48;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf48Specified;
        
        public bool toneToSendSf49;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf49Specified;
        
        public bool toneToSendSf50;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf50Specified;
        
        public bool toneToSendSf51;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf51Specified;
        
        public bool toneToSendSf52;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf52Specified;
        
        public bool toneToSendSf53;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf53Specified;
        
        public bool toneToSendSf54;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf54Specified;
        
        public bool toneToSendSf55;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf55Specified;
        
        public bool toneToSendSf56;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf56Specified;
        
        public bool toneToSendSf57;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf57Specified;
        
        public bool toneToSendSf58;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf58Specified;
        
        public bool toneToSendSf59;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf59Specified;
        
        public bool toneToSendSf60;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf60Specified;
        
        public bool toneToSendSf61;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf61Specified;
        
        public bool toneToSendSf62;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf62Specified;
        
        public bool toneToSendSf63;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf63Specified;
        
        public bool toneToSendSf64;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf64Specified;
        
        public bool toneToSendSf65;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf65Specified;
        
        public bool toneToSendSf66;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf66Specified;
        
        public bool toneToSendSf67;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf67Specified;
        
        public bool toneToSendSf68;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf68Specified;
        
        public bool toneToSendSf69;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf69Specified;
        
        public bool toneToSendSf70;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf70Specified;
        
        public bool toneToSendSf71;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf71Specified;
        
        public bool toneToSendSf72;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf72Specified;
        
        public bool toneToSendSf73;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf73Specified;
        
        public bool toneToSendSf74;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf74Specified;
        
        public bool toneToSendSf75;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf75Specified;
        
        public bool toneToSendSf76;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf76Specified;
        
        public bool toneToSendSf77;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf77Specified;
        
        public bool toneToSendSf78;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf78Specified;
        
        public bool toneToSendSf79;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf79Specified;
        
        public bool toneToSendSf80;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf80Specified;
        
        public bool toneToSendSf81;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf81Specified;
        
        public bool toneToSendSf82;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf82Specified;
        
        public bool toneToSendSf83;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf83Specified;
        
        public bool toneToSendSf84;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf84Specified;
        
        public bool toneToSendSf85;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf85Specified;
        
        public bool toneToSendSf86;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf86Specified;
        
        public bool toneToSendSf87;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf87Specified;
        
        public bool toneToSendSf88;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf88Specified;
        
        public bool toneToSendSf89;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf89Specified;
        
        public bool toneToSendSf90;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf90Specified;
        
        public bool toneToSendSf91;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf91Specified;
        
        public bool toneToSendSf92;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf92Specified;
        
        public bool toneToSendSf93;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf93Specified;
        
        public bool toneToSendSf94;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf94Specified;
        
        public bool toneToSendSf95;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf95Specified;
        
        public bool toneToSendSf96;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf96Specified;
        
        public bool toneToSendSf97;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf97Specified;
        
        public bool toneToSendSf98;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf98Specified;
        
        public bool toneToSendSf99;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf99Specified;
        
        public bool toneToSendSf100;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf100Specified;
        
        public bool toneFrequency;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneFrequencySpecified;
        
        public bool toneDuration;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDurationSpecified;
        
        public bool pauseDurationList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseDurationListSpecified;
        
        public bool connectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionInfoSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
}
