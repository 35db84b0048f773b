using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

namespace CSTALib
{
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class DigitsReportingCriteria
    {
        
        /// <remarks />
        public long numChars;
        
        /// <remarks />
        [XmlIgnore()]
        public bool numCharsSpecified;
        
        /// <remarks />
        public string flushChar;
        
        /// <remarks />
        public long timeout;
        
        /// <remarks />
        [XmlIgnore()]
        public bool timeoutSpecified;
        
        /// <remarks />
        public DigitsReportingCriteria(){}
    }
}
