using System;
using System.Xml.Serialization;

namespace CSTALib {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ReRouteCaps {
        
        public bool replyTimeout;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool replyTimeoutSpecified;
        
        public bool correlatorData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;

    }
}
