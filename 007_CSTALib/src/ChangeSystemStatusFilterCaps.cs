using System.Xml.Serialization;

namespace CSTALib {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class ChangeSystemStatusFilterCaps {
        
        /// <remarks/>
        public bool requestedStatusFilterInitializing;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterInitializingSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterEnabled;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterEnabledSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterNormal;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterNormalSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterMessageLost;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterMessageLostSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterDisabled;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterDisabledSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterPartiallyDisabled;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterPartiallyDisabledSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterOverloadImminent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterOverloadImminentSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterOverloadReached;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterOverloadReachedSpecified;
        
        /// <remarks/>
        public bool requestedStatusFilterOverloadRelieved;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStatusFilterOverloadRelievedSpecified;
        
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
