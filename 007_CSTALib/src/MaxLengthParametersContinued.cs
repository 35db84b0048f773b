namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MaxLengthParametersContinued {
        
        /// <remarks/>
        public long monitorCrossRefID;
        
        /// <remarks/>
        public long callQualifyingData;
        
        /// <remarks/>
        public long subDomainCallLinkageData;
        
        /// <remarks/>
        public long subDomainThreadID;
        
        /// <remarks/>
        public long ioData;
        
        /// <remarks/>
        public long messageInfo;
    }
}
