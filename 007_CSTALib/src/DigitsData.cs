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
    public partial class DigitsData
    {
        /// <remarks/>
        public string digitsDetected;

        /// <remarks/>
        [XmlArrayItem("digitsDurationItem", IsNullable = false)]
        public long[] digitsDuration;

        /// <remarks/>
        [XmlArrayItem("digitsPauseDurationItem", IsNullable = false)]
        public long[] digitsPauseDuration;
    }
}
