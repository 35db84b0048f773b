namespace CSTALib {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class MediaEvtsList {
        
        public MediaAttachedCaps mediaAttached;
        
        public MediaDetachedCaps mediaDetached;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class MediaAttachedCaps {
        
        public bool mediaServiceVersion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceVersionSpecified;
        
        public bool mediaServiceInstanceID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceInstanceIDSpecified;
        
        public bool mediaStreamID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaStreamIDSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool mediaConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaConnectionInfoSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class MediaDetachedCaps {
        
        public bool mediaServiceVersion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceVersionSpecified;
        
        public bool mediaServiceInstanceID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceInstanceIDSpecified;
        
        public bool mediaStreamID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaStreamIDSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool mediaConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaConnectionInfoSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
}
