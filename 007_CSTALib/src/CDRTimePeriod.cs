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
    public partial class CDRTimePeriod
    {
        
        /// <remarks />
        public string beginningOfCDR;
        
        /// <remarks />
        public string endOfCDR;
        
        /// <remarks />
        public CDRTimePeriod(){}
    }
}
