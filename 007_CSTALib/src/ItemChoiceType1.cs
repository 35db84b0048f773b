namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        globallyUniqueThreadID,
        
        /// <remarks/>
        subDomainThreadID,
    }
}
