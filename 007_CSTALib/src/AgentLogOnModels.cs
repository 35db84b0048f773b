namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class AgentLogOnModels {
        
        /// <remarks/>
        public bool logOnToACDDevice;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logOnToACDDeviceSpecified;
        
        /// <remarks/>
        public bool logOnToACDGroupExplOneStep;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logOnToACDGroupExplOneStepSpecified;
        
        /// <remarks/>
        public bool logOnToACDGroupExplTwoSteps;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logOnToACDGroupExplTwoStepsSpecified;
        
        /// <remarks/>
        public bool logOnToACDImplOneStep;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logOnToACDImplOneStepSpecified;
    }
}
