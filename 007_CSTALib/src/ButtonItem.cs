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
    public partial class ButtonItem
    {
        /// <remarks/>
        public string button;

        /// <remarks/>
        public string buttonLabel;

        /// <remarks/>
        public bool buttonLabelSettable;

        /// <remarks/>
        [XmlIgnore()]
        public bool buttonLabelSettableSpecified;

        /// <remarks/>
        public string buttonFunction;

        /// <remarks/>
        public DeviceID buttonAssociatedNumber;

        /// <remarks/>
        public bool buttonAssociatedNumberSettable;

        /// <remarks/>
        [XmlIgnore()]
        public bool buttonAssociatedNumberSettableSpecified;

        /// <remarks/>
        public bool buttonPressIndicator;

        /// <remarks/>
        [XmlIgnore()]
        public bool buttonPressIndicatorSpecified;

        /// <remarks/>
        [XmlArrayItem("lampID", IsNullable = false)]
        public string[] lampList;
    }
}
