using System;
using System.Xml.Serialization;

namespace CSTALib
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("Director", "0.0.57.0")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class TelTonesData
    {
        /// <remarks/>
        public ToneDetected toneDetected;

        /// <remarks/>
        public long toneFrequency;

        /// <remarks/>
        [XmlIgnore()]
        public bool toneFrequencySpecified;

        /// <remarks/>
        public long toneDuration;

        /// <remarks/>
        [XmlIgnore()]
        public bool toneDurationSpecified;

        /// <remarks/>
        public long tonePauseDuration;

        /// <remarks/>
        [XmlIgnore()]
        public bool tonePauseDurationSpecified;
    }
}
