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
public partial class PlayMsgCaps {
        
        /// <remarks/>
        public bool duration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified;
        
        /// <remarks/>
        public bool terminationParameter;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationParameterSpecified;
        
        /// <remarks/>
        public bool terminationDurationExceeded;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationDurationExceededSpecified;
        
        /// <remarks/>
        public bool terminationDTMFDigitDetected;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationDTMFDigitDetectedSpecified;
        
        /// <remarks/>
        public bool terminationEndOfSpeechDetected;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationEndOfSpeechDetectedSpecified;
        
        /// <remarks/>
        public bool terminationSpeech;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationSpeechSpecified;
        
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
        
        /// <remarks/>
        public bool multipleMsgsSimultaneously;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multipleMsgsSimultaneouslySpecified;
}
}
