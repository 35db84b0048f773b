namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum NamedDeviceTypes {
        
        /// <remarks/>
        acd,
        
        /// <remarks/>
        acdGroup,
        
        /// <remarks/>
        button,
        
        /// <remarks/>
        buttonGroup,
        
        /// <remarks/>
        conferenceBridge,
        
        /// <remarks/>
        line,
        
        /// <remarks/>
        lineGroup,
        
        /// <remarks/>
        @operator,
        
        /// <remarks/>
        operatorGroup,
        
        /// <remarks/>
        parkingDevice,
        
        /// <remarks/>
        station,
        
        /// <remarks/>
        stationGroup,
        
        /// <remarks/>
        trunk,
        
        /// <remarks/>
        trunkGroup,
        
        /// <remarks/>
        other,
        
        /// <remarks/>
        otherGroup,
    }
}
