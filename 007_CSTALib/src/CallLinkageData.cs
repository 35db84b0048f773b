namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("callLinkageData", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public partial class CallLinkageData {
        
        /// <remarks/>
        public GlobalCallData globalCallData;
        
        /// <remarks/>
        public ThreadData threadData;
    }
}
