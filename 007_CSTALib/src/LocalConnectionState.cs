namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("localConnectionInfo", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public enum LocalConnectionState {
        
        /// <remarks/>
        @null,
        
        /// <remarks/>
        initiated,
        
        /// <remarks/>
        alerting,
        
        /// <remarks/>
        connected,
        
        /// <remarks/>
        hold,
        
        /// <remarks/>
        queued,
        
        /// <remarks/>
        fail,
    }
}
