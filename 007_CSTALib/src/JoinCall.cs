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
    public partial class JoinCall
    {
        /// <remarks/>
        public ConnectionID activeCall;
        
        /// <remarks/>
        public DeviceID joiningDevice;
        
        /// <remarks/>
        public AutoOriginate autoOriginate = AutoOriginate.prompt;
        
        /// <remarks/>
        public ParticipationType participationType = ParticipationType.active;
        
        /// <remarks/>
        [XmlElement(DataType = "hexBinary")]
        public byte[] accountCode;
        
        /// <remarks/>
        [XmlElement(DataType = "hexBinary")]
        public byte[] authCode;
        
        /// <remarks/>
        public CorrelatorData correlatorData;
        
        /// <remarks/>
        public UserData userData;
        
        /// <remarks/>
        public CSTACommonArguments extensions;
    }
}
