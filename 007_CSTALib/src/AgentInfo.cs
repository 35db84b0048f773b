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
    public partial class AgentInfo
    {
        /// <remarks/>
        public DeviceID acdGroup;

        /// <remarks/>
        public AgentState agentState;

        /// <remarks/>
        public PendingAgentState pendingAgentState;

        /// <remarks/>
        [XmlIgnore()]
        public bool pendingAgentStateSpecified;

        /// <remarks/>
        public AgentStateCondition agentStateCondition;

        /// <remarks/>
        [XmlIgnore()]
        public bool agentStateConditionSpecified;
    }
}
