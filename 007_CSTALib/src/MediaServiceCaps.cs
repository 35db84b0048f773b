namespace CSTALib {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class MediaServList {
        
        public AttachMediaServiceCaps attachMediaService;
        
        public DetachMediaServiceCaps detachMediaService;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class AttachMediaServiceCaps {
        
        public bool mediaServiceVersion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceVersionSpecified;
        
        public bool mediaServiceInstanceID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceInstanceIDSpecified;
        
        public bool connectionModeConsultConference;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeConsultConferenceSpecified;
        
        public bool connectionModeConsultConferenceHold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeConsultConferenceHoldSpecified;
        
        public bool connectionModeDeflect;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeDeflectSpecified;
        
        public bool connectionModeDirectedPickup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeDirectedPickupSpecified;
        
        public bool connectionModeJoin;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeJoinSpecified;
        
        public bool connectionModeSingleStepConference;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeSingleStepConferenceSpecified;
        
        public bool connectionModeSingleStepConferenceHold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeSingleStepConferenceHoldSpecified;
        
        public bool connectionModeSingleStepTransfer;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeSingleStepTransferSpecified;
        
        public bool connectionModeTransfer;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeTransferSpecified;
        
        public bool connectionModeDirect;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeDirectSpecified;
        
        public bool requestedConnectionState;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedConnectionStateSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool mediaServiceInstanceIDInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceInstanceIDInAckSpecified;
        
        public bool mediaConnectionInfoInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaConnectionInfoInAckSpecified;
        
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
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class DetachMediaServiceCaps {
        
        public bool alerting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertingSpecified;
        
        public bool connected;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified;
        
        public bool fail;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failSpecified;
        
        public bool hold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdSpecified;
        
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
}
