namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum MediaCallCharacteristicsSwitchingSubDomainCCIEType {
        
        /// <remarks/>
        isdn,
        
        /// <remarks/>
        atm,
        
        /// <remarks/>
        isoEthernet,
        
        /// <remarks/>
        rsvp,
        
        /// <remarks/>
        other,
    }
}
