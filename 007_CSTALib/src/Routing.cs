using System;
using System.Xml.Serialization;

namespace CSTALib {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class RouteEndCaps {
        
        public bool errorValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorValueSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool supportsSending;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsSendingSpecified;
        
        public bool supportsReceiving;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsReceivingSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class RouteRejectCaps {
        
        public bool rejectCauseBusyOverflow;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectCauseBusyOverflowSpecified;
        
        public bool rejectCauseQueueTimeOverflow;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectCauseQueueTimeOverflowSpecified;
        
        public bool rejectCauseCapacityOverflow;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectCauseCapacityOverflowSpecified;
        
        public bool rejectCauseCalendarOverflow;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectCauseCalendarOverflowSpecified;
        
        public bool rejectCauseUnknownOverflow;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectCauseUnknownOverflowSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class RouteRequestCaps {
        
        public bool callingDevice;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingDeviceSpecified;
        
        public bool routeingDevice;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeingDeviceSpecified;
        
        public bool routeSelAlgorithmACD;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeSelAlgorithmACDSpecified;
        
        public bool routeSelAlgorithmEmergency;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeSelAlgorithmEmergencySpecified;
        
        public bool routeSelAlgorithmLeastCost;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeSelAlgorithmLeastCostSpecified;
        
        public bool routeSelAlgorithmNormal;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeSelAlgorithmNormalSpecified;
        
        public bool routeSelAlgorithmUserDefined;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeSelAlgorithmUserDefinedSpecified;
        
        public bool priority;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified;
        
        public bool replyTimeout;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool replyTimeoutSpecified;
        
        public bool correlatorData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool mediaCallCharacteristics;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool routedCallInfo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routedCallInfoSpecified;
        
        public bool subjectOfCall;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool messageInformation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInformationSpecified;
        
        public bool languagePreferences;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool deviceHistory;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool nonCallRelatedRouteing;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nonCallRelatedRouteingSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class RouteSelectCaps {
        
        public bool alternateRoutes;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternateRoutesSpecified;
        
        public bool remainRetriesNoListAvailable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remainRetriesNoListAvailableSpecified;
        
        public bool remainRetriesNoCountAvailable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remainRetriesNoCountAvailableSpecified;
        
        public bool remainRetriesRetryCount;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remainRetriesRetryCountSpecified;
        
        public bool routeUsed;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeUsedSpecified;
        
        public bool correlatorData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class RouteUsedCaps {
        
        public bool callingDevice;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingDeviceSpecified;
        
        public bool domain;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool domainSpecified;
        
        public bool correlatorData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool privateData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
}
