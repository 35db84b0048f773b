namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MaxLengthParameters {
        
        /// <remarks/>
        public long accountInfo;
        
        /// <remarks/>
        public long authCode;
        
        /// <remarks/>
        public long agentID;
        
        /// <remarks/>
        public long agentPassword;
        
        /// <remarks/>
        public long callIDInConnectionID;
        
        /// <remarks/>
        public long correlatorData;
        
        /// <remarks/>
        public long privateData;
        
        /// <remarks/>
        public long deviceIdentifiers;
        
        /// <remarks/>
        public long userData;
        
        /// <remarks/>
        public long buttonLabel;
        
        /// <remarks/>
        public long lampLabel;
        
        /// <remarks/>
        public short charactersToSend;
    }
}
