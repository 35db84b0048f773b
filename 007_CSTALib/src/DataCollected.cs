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
    public partial class DataCollected
    {
        /// <remarks/>
        public string dcollCrossRefID;

        /// <remarks/>
        public DigitsData digitsData;

        /// <remarks/>
        public TelTonesData telTonesData;

        /// <remarks/>
        public ConnectionInformation connectionInformation;

        /// <remarks/>
        public DcollCause dcollcause;

        /// <remarks/>
        [XmlIgnore()]
        public bool dcollcauseSpecified;

        /// <remarks/>
        public CSTACommonArguments extensions;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("Director", "0.0.57.0")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class DataCollectedResponse
    {
        /// <remarks/>
        public CSTACommonArguments extensions;
    }
}
