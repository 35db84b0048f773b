namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("servicesPermitted", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public partial class ServicesPermitted {
        
        /// <remarks/>
        public CallControlServices callControlServices;
        
        /// <remarks/>
        public CallAssociatedServices callAssociatedServices;
        
        /// <remarks/>
        public MediaAttachmentServices mediaAttachementServices;
        
        /// <remarks/>
        public RouteingServices routeingServices;
        
        /// <remarks/>
        public VoiceServices voiceServices;
    }
}
