namespace CSTALib {
using System.Xml.Serialization;
using System;
using System.Diagnostics;
using System.ComponentModel;
            

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
public partial class DataCollectedCaps {
        
        /// <remarks/>
        public bool digitsDuration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsDurationSpecified;
        
        /// <remarks/>
        public bool digitsPauseDuration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsPauseDurationSpecified;
        
        /// <remarks/>
        public bool toneDetectedBeep;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedBeepSpecified;
        
        /// <remarks/>
        public bool toneDetectedBilling;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedBillingSpecified;
        
        /// <remarks/>
        public bool toneDetectedBusy;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedBusySpecified;
        
        /// <remarks/>
        public bool toneDetectedCarrier;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedCarrierSpecified;
        
        /// <remarks/>
        public bool toneDetectedConfirmation;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedConfirmationSpecified;
        
        /// <remarks/>
        public bool toneDetectedDial;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedDialSpecified;
        
        /// <remarks/>
        public bool toneDetectedFaxCNG;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedFaxCNGSpecified;
        
        /// <remarks/>
        public bool toneDetectedHold;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedHoldSpecified;
        
        /// <remarks/>
        public bool toneDetectedHowler;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedHowlerSpecified;
        
        /// <remarks/>
        public bool toneDetectedIntrusion;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedIntrusionSpecified;
        
        /// <remarks/>
        public bool toneDetectedModemCNG;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedModemCNGSpecified;
        
        /// <remarks/>
        public bool toneDetectedPark;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedParkSpecified;
        
        /// <remarks/>
        public bool toneDetectedRecordWarning;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedRecordWarningSpecified;
        
        /// <remarks/>
        public bool toneDetectedReorder;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedReorderSpecified;
        
        /// <remarks/>
        public bool toneDetectedRingback;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedRingbackSpecified;
        
        /// <remarks/>
        public bool toneDetectedSilence;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSilenceSpecified;
        
        /// <remarks/>
        public bool toneDetectedSitVC;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitVCSpecified;
        
        /// <remarks/>
        public bool toneDetectedSitIC;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitICSpecified;
        
        /// <remarks/>
        public bool toneDetectedSitRO;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitROSpecified;
        
        /// <remarks/>
        public bool toneDetectedSitNC;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitNCSpecified;
        
        /// <remarks/>
        public bool toneDetectedSf0;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf0Specified;
        
        /// <remarks/>
        public bool toneDetectedSf1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf1Specified;
        
        /// <remarks/>
        public bool toneDetectedSf2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf2Specified;
        
        /// <remarks/>
        public bool toneDetectedSf3;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf3Specified;
        
        /// <remarks/>
        public bool toneDetectedSf4;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf4Specified;
        
        /// <remarks/>
        public bool toneDetectedSf5;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf5Specified;
        
        /// <remarks/>
        public bool toneDetectedSf6;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf6Specified;
        
        /// <remarks/>
        public bool toneDetectedSf7;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf7Specified;
        
        /// <remarks/>
        public bool toneDetectedSf8;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf8Specified;
        
        /// <remarks/>
        public bool toneDetectedSf9;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf9Specified;
        
        /// <remarks/>
        public bool toneDetectedSf10;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf10Specified;
        
        /// <remarks/>
        public bool toneDetectedOther;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedOtherSpecified;
        
        /// <remarks/>
        public bool toneFrequency;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneFrequencySpecified;
        
        /// <remarks/>
        public bool toneDuration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDurationSpecified;
        
        /// <remarks/>
        public bool tonePauseDuration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tonePauseDurationSpecified;
        
        /// <remarks/>
        public bool connectionInfo;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionInfoSpecified;
        
        /// <remarks/>
        public bool dcollCauseFushCharReceived;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseFushCharReceivedSpecified;
        
        /// <remarks/>
        public bool dcollCauseCharCountReached;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseCharCountReachedSpecified;
        
        /// <remarks/>
        public bool dcollCauseTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseTimeoutSpecified;
        
        /// <remarks/>
        public bool dcollCauseSFTerminated;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseSFTerminatedSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
}
}
