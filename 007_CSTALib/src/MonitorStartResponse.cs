using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

namespace CSTALib
{
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlRootAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class MonitorStartResponse : CSTACommand
    {
        
        /// <remarks />
        public string monitorCrossRefID;
        
        /// <remarks />
        public MonitorFilter actualMonitorFilter;
        
        /// <remarks />
        public MonitorMediaClass actualMonitorMediaClass;
        
        /// <remarks />
        public bool monitorExistingCalls;
        
        /// <remarks />
        [XmlIgnore()]
        public bool monitorExistingCallsSpecified;
        
        /// <remarks />
        public CSTACommonArguments extensions;
        
        /// <remarks />
        public MonitorStartResponse(){}
    }
}
