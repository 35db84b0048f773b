namespace CSTALib {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class ServiceCompletionFailureCaps {
        
        public bool primaryCallConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primaryCallConnectionInfoSpecified;
        
        public bool secondaryCallConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secondaryCallConnectionInfoSpecified;
        
        public bool otherDevicesPrimaryCallList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherDevicesPrimaryCallListSpecified;
        
        public bool otherDevicesSecondaryCallList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherDevicesSecondaryCallListSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
}
