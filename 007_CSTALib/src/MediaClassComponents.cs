namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum MediaClassComponents {
        
        /// <remarks/>
        voice,
        
        /// <remarks/>
        data,
        
        /// <remarks/>
        image,
        
        /// <remarks/>
        audio,
        
        /// <remarks/>
        other,
        
        /// <remarks/>
        notKnown,
        
        /// <remarks/>
        chat,
        
        /// <remarks/>
        email,
        
        /// <remarks/>
        message,
        
        /// <remarks/>
        im,
        
        /// <remarks/>
        sms,
        
        /// <remarks/>
        mms,
    }
}
