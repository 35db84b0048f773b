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
    public partial class RecordMessage
    {
        
        /// <remarks />
        public ConnectionID callToBeRecorded;
        
        /// <remarks />
        public string resource;
        
        /// <remarks />
        public long samplingRate;
        
        /// <remarks />
        [XmlIgnore()]
        public bool samplingRateSpecified;
        
        /// <remarks />
        public EncodingAlgorithm encodingAlgorithm;
        
        /// <remarks />
        [XmlIgnore()]
        public bool encodingAlgorithmSpecified;
        
        /// <remarks />
        public long maxDuration;
        
        /// <remarks />
        [XmlIgnore()]
        public bool maxDurationSpecified;
        
        /// <remarks />
        public TerminatingConditions termination;
        
        /// <remarks />
        public CSTACommonArguments extensions;
        
        /// <remarks />
        public RecordMessage(){}
    }
}
