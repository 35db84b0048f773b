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
    public partial class GetSpeakerVolumeResponse
    {
        
        /// <remarks />
        [XmlArrayItemAttribute("speakerVolumeItem", IsNullable = false)]
        public SpeakerVolumeItem[] speakerVolumeList;
        
        /// <remarks />
        public CSTACommonArguments extensions;
        
        /// <remarks />
        public GetSpeakerVolumeResponse(){}
    }

    /// <remarks />
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class SpeakerVolumeItem
    {
        
        /// <remarks />
        public string auditoryApparatus;
        
        /// <remarks />
        public short speakerVolAbs;
        
        /// <remarks />
        [XmlIgnore()]
        public bool speakerVolAbsSpecified;
        
        /// <remarks />
        public SpeakerVolumeItem(){}
    }
}
