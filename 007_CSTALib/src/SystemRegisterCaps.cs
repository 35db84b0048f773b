using System.Xml.Serialization;

namespace CSTALib {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class SystemRegisterCaps {
        
        /// <remarks/>
        public bool requestTypesSystemStatus;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestTypesSystemStatusSpecified;
        
        /// <remarks/>
        public bool requestTypesRequestSystemStatus;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestTypesRequestSystemStatusSpecified;
        
        /// <remarks/>
        public bool requestTypesSwitchingFunctionCapsChanged;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestTypesSwitchingFunctionCapsChangedSpecified;
        
        /// <remarks/>
        public bool requestTypesSwitchingFuncionDevicesChanged;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestTypesSwitchingFuncionDevicesChangedSpecified;
        
        /// <remarks/>
        public bool statusFilterInitializing;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterInitializingSpecified;
        
        /// <remarks/>
        public bool statusFilterEnabled;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterEnabledSpecified;
        
        /// <remarks/>
        public bool statusFilterNormal;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterNormalSpecified;
        
        /// <remarks/>
        public bool statusFilterMessageLost;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterMessageLostSpecified;
        
        /// <remarks/>
        public bool statusFilterDisabled;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterDisabledSpecified;
        
        /// <remarks/>
        public bool statusFilterPartiallyDisabled;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterPartiallyDisabledSpecified;
        
        /// <remarks/>
        public bool statusFilterOverloadImminent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterOverloadImminentSpecified;
        
        /// <remarks/>
        public bool statusFilterOverloadReached;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterOverloadReachedSpecified;
        
        /// <remarks/>
        public bool statusFilterOverloadRelieved;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFilterOverloadRelievedSpecified;
        
        /// <remarks/>
        public bool privateDataOctetString;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataOctetStringSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataOctetStringInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataOctetStringInAckSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
}
