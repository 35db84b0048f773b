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
    public partial class GetRingerStatusResponse
    {
        
        /// <remarks />
        [XmlArrayItemAttribute("ringerStatusItem", IsNullable = false)]
        public RingerStatusItem[] ringerStatusList;
        
        /// <remarks />
        public CSTACommonArguments extensions;
        
        /// <remarks />
        public GetRingerStatusResponse(){}
    }

    /// <remarks />
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class RingerStatusItem
    {
        
        /// <remarks />
        public string ringer;
        
        /// <remarks />
        public RingMode ringMode;
        
        /// <remarks />
        [XmlElementAttribute(DataType = "integer")]
        public string ringCount;
        
        /// <remarks />
        [XmlElementAttribute(DataType = "integer")]
        public string ringDuration;
        
        /// <remarks />
        public long ringPattern;
        
        /// <remarks />
        [XmlIgnore()]
        public bool ringPatternSpecified;
        
        /// <remarks />
        [XmlElementAttribute(DataType = "integer")]
        public string ringVolAbs;
        
        /// <remarks />
        public RingerStatusItem(){}
    }

}
