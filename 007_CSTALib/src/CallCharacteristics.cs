namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("callCharacteristics", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public partial class CallCharacteristics {
        
        /// <remarks/>
        public bool acdCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdCallSpecified;
        
        /// <remarks/>
        public bool lowPriorityCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowPriorityCallSpecified;
        
        /// <remarks/>
        public bool priorityCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priorityCallSpecified;
        
        /// <remarks/>
        public bool highPriorityCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highPriorityCallSpecified;
        
        /// <remarks/>
        public bool maintainanceCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maintainanceCallSpecified;
        
        /// <remarks/>
        public bool directAgent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directAgentSpecified;
        
        /// <remarks/>
        public bool assistCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assistCallSpecified;
        
        /// <remarks/>
        public bool voiceUnitCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceUnitCallSpecified;
        
        /// <remarks/>
        public bool privateCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateCallSpecified;
        
        /// <remarks/>
        public bool personalCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool personalCallSpecified;
        
        /// <remarks/>
        public bool sensitiveCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sensitiveCallSpecified;
        
        /// <remarks/>
        public bool confidentialCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool confidentialCallSpecified;
        
        /// <remarks/>
        public bool encryptedCall;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptedCallSpecified;
    }
}
