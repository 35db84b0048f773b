using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace CSTALib {
    /// <remarks/>
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class ChangeConnectionInformationCaps {
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
}
