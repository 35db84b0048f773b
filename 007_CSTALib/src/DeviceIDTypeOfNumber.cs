namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum DeviceIDTypeOfNumber {
        
        /// <remarks/>
        dialingNumber,
        
        /// <remarks/>
        deviceNumber,
        
        /// <remarks/>
        implicitPublic,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPublic:unknown")]
        explicitPublicunknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPublic:international")]
        explicitPublicinternational,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPublic:national")]
        explicitPublicnational,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPublic:networkspecific")]
        explicitPublicnetworkspecific,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPublic:subscriber")]
        explicitPublicsubscriber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPublic:abbreviated")]
        explicitPublicabbreviated,
        
        /// <remarks/>
        implicitPrivate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPrivate:unknown")]
        explicitPrivateunknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPrivate:level3RegionalNumber")]
        explicitPrivatelevel3RegionalNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPrivate:level2RegionalNumber")]
        explicitPrivatelevel2RegionalNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPrivate:level1RegionalNumber")]
        explicitPrivatelevel1RegionalNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPrivate:pTNSpecificNumber")]
        explicitPrivatepTNSpecificNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPrivate:localNumber")]
        explicitPrivatelocalNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("explicitPrivate:abbreviated")]
        explicitPrivateabbreviated,
        
        /// <remarks/>
        other,
    }
}
