namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("consultOptions", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public enum ConsultOptions {
        
        /// <remarks/>
        unrestricted,
        
        /// <remarks/>
        consultOnly,
        
        /// <remarks/>
        transferOnly,
        
        /// <remarks/>
        conferenceOnly,
    }
}
