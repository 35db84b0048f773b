using System;
using System.Xml.Serialization;

namespace CSTALib
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("Director", "0.0.57.0")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class StartedEvent
    {
        /// <remarks/>
        public string monitorCrossRefID;

        /// <remarks/>
        public ConnectionID overConnection;

        /// <remarks/>
        public string resource;

        /// <remarks/>
        public EventCause cause;

        /// <remarks/>
        [XmlIgnore()]
        public bool causeSpecified;

        /// <remarks/>
        public ServicesPermitted servicesPermitted;

        /// <remarks/>
        public CSTACommonArguments extensions;
    }
}
