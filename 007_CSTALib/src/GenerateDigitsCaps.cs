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
    public class GenerateDigitsCaps {
        
        /// <remarks/>
        public bool digitModeDTMF;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool digitModeDTMFSpecified;
        
        /// <remarks/>
        public bool digitModePulse;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool digitModePulseSpecified;
        
        /// <remarks/>
        public bool toneDuration;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool toneDurationSpecified;
        
        /// <remarks/>
        public bool pulseRate;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pulseRateSpecified;
        
        /// <remarks/>
        public bool pauseDuration;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool pauseDurationSpecified;
        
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
        public bool supportsDTMFTonesABCD;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool supportsDTMFTonesABCDSpecified;
        
        /// <remarks/>
        public bool supportsPauseToneChar;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool supportsPauseToneCharSpecified;
        
        /// <remarks/>
        public bool ackModelMultiStep;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
}
