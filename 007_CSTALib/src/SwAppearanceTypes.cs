namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SwAppearanceTypes {
        
        /// <remarks/>
        public bool selectedStandard;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool selectedStandardSpecified;
        
        /// <remarks/>
        public bool basicStandard;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicStandardSpecified;
        
        /// <remarks/>
        public bool basicBridged;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicBridgedSpecified;
        
        /// <remarks/>
        public bool exclusiveBridged;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exclusiveBridgedSpecified;
        
        /// <remarks/>
        public bool independentSharedBridged;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool independentSharedBridgedSpecified;
        
        /// <remarks/>
        public bool interDependentSharedBridged;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interDependentSharedBridgedSpecified;
    }
}
