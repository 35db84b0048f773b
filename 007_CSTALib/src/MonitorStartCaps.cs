using System.Xml.Serialization;

namespace CSTALib {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class MonitorStartCaps {
        
        /// <remarks/>
        public bool monitorObjectDevice;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorObjectDeviceSpecified;
        
        /// <remarks/>
        public bool monitorObjectCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorObjectCallSpecified;
        
        /// <remarks/>
        public bool requestedMonitorFilter;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorFilterSpecified;
        
        /// <remarks/>
        public bool monitorTypeCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorTypeCallSpecified;
        
        /// <remarks/>
        public bool monitorTypeDevice;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorTypeDeviceSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassParameter;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassParameterSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassAudio;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassAudioSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassData;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassDataSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassImage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassImageSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassVoice;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassVoiceSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassChat;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassChatSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassEmail;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassEmailSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassMessage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassMessageSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassIM;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassIMSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassSMS;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassSMSSpecified;
        
        /// <remarks/>
        public bool monitorMediaClassMMS;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMediaClassMMSSpecified;
        
        /// <remarks/>
        public bool monitorExistingCallsInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorExistingCallsInAckSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        /// <remarks/>
        public bool callIDOnly;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callIDOnlySpecified;
        
        /// <remarks/>
        public bool swDomainDefaultForMonitorTypeIsDevice;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swDomainDefaultForMonitorTypeIsDeviceSpecified;
        
        /// <remarks/>
        public bool acceptsMonitorStartWhileOOS;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptsMonitorStartWhileOOSSpecified;
    }
}
