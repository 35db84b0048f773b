namespace CSTALib {
using System.Xml.Serialization;
using System;
using System.Diagnostics;
using System.ComponentModel;
            

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
public partial class ActivateCaps {
        
        /// <remarks/>
        public bool resource;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceSpecified;
        
        /// <remarks/>
        public bool grammarName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grammarNameSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
}
}
