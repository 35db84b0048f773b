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
    public partial class VoiceErrorOccurredEvent
    {
        
        /// <remarks />
        public string monitorCrossRefID;
        
        /// <remarks />
        public ConnectionID overConnection;
        
        /// <remarks />
        public string resource;
        
        /// <remarks />
        public EventCause cause;
        
        /// <remarks />
        [XmlIgnore()]
        public bool causeSpecified;
        
        /// <remarks />
        public ServicesPermitted servicesPermitted;
        
        /// <remarks />
        public CSTACommonArguments extensions;
        
        /// <remarks />
        public VoiceErrorOccurredEvent(){}
    }
}
