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
    public partial class RouteSelect
    {
        /// <remarks/>
        public string crossRefIdentifier;

        /// <remarks/>
        public string routeRegisterReqID;

        /// <remarks/>
        public DeviceID routeSelected;

        /// <remarks/>
        [XmlArrayItem("deviceID", IsNullable = false)]
        public DeviceID[] alternateRoutes;

        /// <remarks/>
        public RetryValue remainRetries;

        /// <remarks/>
        public bool routeUsedReq;

        /// <remarks/>
        [XmlIgnore()]
        public bool routeUsedReqSpecified;

        /// <remarks/>
        public CorrelatorData correlatorData;

        /// <remarks/>
        public CSTACommonArguments extensions;
    }
}
