namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MiscMonitorCaps {
        
        /// <remarks/>
        public bool groupInclusivModel;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupInclusivModelSpecified;
        
        /// <remarks/>
        public bool groupExclusiveModel;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupExclusiveModelSpecified;
        
        /// <remarks/>
        public bool monitorPhysicalElement;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorPhysicalElementSpecified;
        
        /// <remarks/>
        public bool acdDeviceInclusiv;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdDeviceInclusivSpecified;
        
        /// <remarks/>
        public bool acdDeviceExclusiv;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdDeviceExclusivSpecified;
    }
}
