#pragma warning disable 1591

namespace CSTALib {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class SetSpeakerVolumeCaps {
        
        public bool speakerVolumeAbs;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeAbsSpecified;
        
        public bool speakerVolumeInc;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeIncSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
        
        public bool resettedAfterCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resettedAfterCallSpecified;
        
        public bool notSettableWhileActive;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notSettableWhileActiveSpecified;
    }
}
