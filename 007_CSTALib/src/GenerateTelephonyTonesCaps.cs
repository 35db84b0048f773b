using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace CSTALib {
    /// <remarks/>
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class GenerateTelephonyTonesCaps {
        
        /// <remarks/>
        public bool toneToSendBeep;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendBeepSpecified;
        
        /// <remarks/>
        public bool toneToSendBilling;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendBillingSpecified;
        
        /// <remarks/>
        public bool toneToSendBusy;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendBusySpecified;
        
        /// <remarks/>
        public bool toneToSendCarrier;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendCarrierSpecified;
        
        /// <remarks/>
        public bool toneToSendConfirmation;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendConfirmationSpecified;
        
        /// <remarks/>
        public bool toneToSendDial;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendDialSpecified;
        
        /// <remarks/>
        public bool toneToSendFaxCNG;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendFaxCNGSpecified;
        
        /// <remarks/>
        public bool toneToSendHold;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendHoldSpecified;
        
        /// <remarks/>
        public bool toneToSendHowler;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendHowlerSpecified;
        
        /// <remarks/>
        public bool toneToSendIntrusion;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendIntrusionSpecified;
        
        /// <remarks/>
        public bool toneToSendModemCNG;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendModemCNGSpecified;
        
        /// <remarks/>
        public bool toneToSendPark;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendParkSpecified;
        
        /// <remarks/>
        public bool toneToSendRecordWarning;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendRecordWarningSpecified;
        
        /// <remarks/>
        public bool toneToSendReorder;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendReorderSpecified;
        
        /// <remarks/>
        public bool toneToSendRingback;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendRingbackSpecified;
        
        /// <remarks/>
        public bool toneToSendSilence;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSilenceSpecified;
        
        /// <remarks/>
        public bool toneToSendSitVC;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSitVCSpecified;
        
        /// <remarks/>
        public bool toneToSendSitIC;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSitICSpecified;
        
        /// <remarks/>
        public bool toneToSendSitRO;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSitROSpecified;
        
        /// <remarks/>
        public bool toneToSendSitNC;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSitNCSpecified;
        
        /// <remarks/>
        public bool toneToSendSf0;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf0Specified;
        
        /// <remarks/>
        public bool toneToSendSf1;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf1Specified;
        
        /// <remarks/>
        public bool toneToSendSf2;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf2Specified;
        
        /// <remarks/>
        public bool toneToSendSf3;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf3Specified;
        
        /// <remarks/>
        public bool toneToSendSf4;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf4Specified;
        
        /// <remarks/>
        public bool toneToSendSf5;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf5Specified;
        
        /// <remarks/>
        public bool toneToSendSf6;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf6Specified;
        
        /// <remarks/>
        public bool toneToSendSf7;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf7Specified;
        
        /// <remarks/>
        public bool toneToSendSf8;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf8Specified;
        
        /// <remarks/>
        public bool toneToSendSf9;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf9Specified;
        
        /// <remarks/>
        public bool toneToSendSf10;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf10Specified;
        
        /// <remarks/>
        public bool toneToSendSf11;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf11Specified;
        
        /// <remarks/>
        public bool toneToSendSf12;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf12Specified;
        
        /// <remarks/>
        public bool toneToSendSf13;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf13Specified;
        
        /// <remarks/>
        public bool toneToSendSf14;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf14Specified;
        
        /// <remarks/>
        public bool toneToSendSf15;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf15Specified;
        
        /// <remarks/>
        public bool toneToSendSf16;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf16Specified;
        
        /// <remarks/>
        public bool toneToSendSf17;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf17Specified;
        
        /// <remarks/>
        public bool toneToSendSf18;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf18Specified;
        
        /// <remarks/>
        public bool toneToSendSf19;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf19Specified;
        
        /// <remarks/>
        public bool toneToSendSf20;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf20Specified;
        
        /// <remarks/>
        public bool toneToSendSf21;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf21Specified;
        
        /// <remarks/>
        public bool toneToSendSf22;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf22Specified;
        
        /// <remarks/>
        public bool toneToSendSf23;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf23Specified;
        
        /// <remarks/>
        public bool toneToSendSf24;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf24Specified;
        
        /// <remarks/>
        public bool toneToSendSf25;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf25Specified;
        
        /// <remarks/>
        public bool toneToSendSf26;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf26Specified;
        
        /// <remarks/>
        public bool toneToSendSf27;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf27Specified;
        
        /// <remarks/>
        public bool toneToSendSf28;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf28Specified;
        
        /// <remarks/>
        public bool toneToSendSf29;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf29Specified;
        
        /// <remarks/>
        public bool toneToSendSf30;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf30Specified;
        
        /// <remarks/>
        public bool toneToSendSf31;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf31Specified;
        
        /// <remarks/>
        public bool toneToSendSf32;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf32Specified;
        
        /// <remarks/>
        public bool toneToSendSf33;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf33Specified;
        
        /// <remarks/>
        public bool toneToSendSf34;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf34Specified;
        
        /// <remarks/>
        public bool toneToSendSf35;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf35Specified;
        
        /// <remarks/>
        public bool toneToSendSf36;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf36Specified;
        
        /// <remarks/>
        public bool toneToSendSf37;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf37Specified;
        
        /// <remarks/>
        public bool toneToSendSf38;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf38Specified;
        
        /// <remarks/>
        public bool toneToSendSf39;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf39Specified;
        
        /// <remarks/>
        public bool toneToSendSf40;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf40Specified;
        
        /// <remarks/>
        public bool toneToSendSf41;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf41Specified;
        
        /// <remarks/>
        public bool toneToSendSf42;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf42Specified;
        
        /// <remarks/>
        public bool toneToSendSf43;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf43Specified;
        
        /// <remarks/>
        public bool toneToSendSf44;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf44Specified;
        
        /// <remarks/>
        public bool toneToSendSf45;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf45Specified;
        
        /// <remarks/>
        public bool toneToSendSf46;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf46Specified;
        
        /// <remarks/>
        public bool toneToSendSf47;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf47Specified;
        
        /// <remarks/>
        public bool toneToSendSf48;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf48Specified;
        
        /// <remarks/>
        public bool toneToSendSf49;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf49Specified;
        
        /// <remarks/>
        public bool toneToSendSf50;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf50Specified;
        
        /// <remarks/>
        public bool toneToSendSf51;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf51Specified;
        
        /// <remarks/>
        public bool toneToSendSf52;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf52Specified;
        
        /// <remarks/>
        public bool toneToSendSf53;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf53Specified;
        
        /// <remarks/>
        public bool toneToSendSf54;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf54Specified;
        
        /// <remarks/>
        public bool toneToSendSf55;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf55Specified;
        
        /// <remarks/>
        public bool toneToSendSf56;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf56Specified;
        
        /// <remarks/>
        public bool toneToSendSf57;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf57Specified;
        
        /// <remarks/>
        public bool toneToSendSf58;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf58Specified;
        
        /// <remarks/>
        public bool toneToSendSf59;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf59Specified;
        
        /// <remarks/>
        public bool toneToSendSf60;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf60Specified;
        
        /// <remarks/>
        public bool toneToSendSf61;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf61Specified;
        
        /// <remarks/>
        public bool toneToSendSf62;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf62Specified;
        
        /// <remarks/>
        public bool toneToSendSf63;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf63Specified;
        
        /// <remarks/>
        public bool toneToSendSf64;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf64Specified;
        
        /// <remarks/>
        public bool toneToSendSf65;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf65Specified;
        
        /// <remarks/>
        public bool toneToSendSf66;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf66Specified;
        
        /// <remarks/>
        public bool toneToSendSf67;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf67Specified;
        
        /// <remarks/>
        public bool toneToSendSf68;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf68Specified;
        
        /// <remarks/>
        public bool toneToSendSf69;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf69Specified;
        
        /// <remarks/>
        public bool toneToSendSf70;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf70Specified;
        
        /// <remarks/>
        public bool toneToSendSf71;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf71Specified;
        
        /// <remarks/>
        public bool toneToSendSf72;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf72Specified;
        
        /// <remarks/>
        public bool toneToSendSf73;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf73Specified;
        
        /// <remarks/>
        public bool toneToSendSf74;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf74Specified;
        
        /// <remarks/>
        public bool toneToSendSf75;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf75Specified;
        
        /// <remarks/>
        public bool toneToSendSf76;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf76Specified;
        
        /// <remarks/>
        public bool toneToSendSf77;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf77Specified;
        
        /// <remarks/>
        public bool toneToSendSf78;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf78Specified;
        
        /// <remarks/>
        public bool toneToSendSf79;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf79Specified;
        
        /// <remarks/>
        public bool toneToSendSf80;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf80Specified;
        
        /// <remarks/>
        public bool toneToSendSf81;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf81Specified;
        
        /// <remarks/>
        public bool toneToSendSf82;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf82Specified;
        
        /// <remarks/>
        public bool toneToSendSf83;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf83Specified;
        
        /// <remarks/>
        public bool toneToSendSf84;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf84Specified;
        
        /// <remarks/>
        public bool toneToSendSf85;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf85Specified;
        
        /// <remarks/>
        public bool toneToSendSf86;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf86Specified;
        
        /// <remarks/>
        public bool toneToSendSf87;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf87Specified;
        
        /// <remarks/>
        public bool toneToSendSf88;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf88Specified;
        
        /// <remarks/>
        public bool toneToSendSf89;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf89Specified;
        
        /// <remarks/>
        public bool toneToSendSf90;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf90Specified;
        
        /// <remarks/>
        public bool toneToSendSf91;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf91Specified;
        
        /// <remarks/>
        public bool toneToSendSf92;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf92Specified;
        
        /// <remarks/>
        public bool toneToSendSf93;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf93Specified;
        
        /// <remarks/>
        public bool toneToSendSf94;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf94Specified;
        
        /// <remarks/>
        public bool toneToSendSf95;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf95Specified;
        
        /// <remarks/>
        public bool toneToSendSf96;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf96Specified;
        
        /// <remarks/>
        public bool toneToSendSf97;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf97Specified;
        
        /// <remarks/>
        public bool toneToSendSf98;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf98Specified;
        
        /// <remarks/>
        public bool toneToSendSf99;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf99Specified;
        
        /// <remarks/>
        public bool toneToSendSf100;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneToSendSf100Specified;
        
        /// <remarks/>
        public bool toneDuration;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneDurationSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        /// <remarks/>
        public bool deviceIDOnly;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        /// <remarks/>
        public bool ackModelMultiStep;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
}
