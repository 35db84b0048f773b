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
    public partial class AttributeToSet
    {
        /// <remarks/>
        [XmlElement("interdigitTimeout", typeof(float))]
        [XmlElement("currentGain", typeof(string), DataType = "integer")]
        [XmlElement("babbleTimeout", typeof(float))]
        [XmlElement("innerXml", typeof(System.Xml.XmlElement))]
        [XmlElement("currentVolume", typeof(Volume))]
        [XmlElement("maxTimeout", typeof(float))]
        [XmlChoiceIdentifier("ItemsElementName")]
        [XmlElement("endSilence", typeof(float))]
        [XmlElement("currentSpeed", typeof(long))]
        [XmlElement("grammars", typeof(AttributeToSetGrammars))]
        [XmlElement("language", typeof(string), DataType = "language")]
        [XmlElement("autoInterruptible", typeof(bool))]
        [XmlElement("mode", typeof(AttributeToSetMode))]
        [XmlElement("preflush", typeof(bool))]
        [XmlElement("rejectionThreshold", typeof(float))]
        [XmlElement("retainAudio", typeof(bool))]
        [XmlElement("silenceTimeout", typeof(float))]
        public object[] Items;
        
        /// <remarks/>
        [XmlElement("ItemsElementName")]
        [XmlIgnore()]
        public ItemsChoiceType1[] ItemsElementName;
    }
}
