namespace CSTALib {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class RouteingServList {
        
        public RouteRegisterCaps routeRegister;
        
        public RouteRegisterCancelCaps routeRegisterCancel;
        
        public RouteRegisterAbortCaps routeRegisterAbort;
        
        public ReRouteCaps reRoute;
        
        public RouteEndCaps routeEnd;
        
        public RouteRejectCaps routeReject;
        
        public RouteRequestCaps routeRequest;
        
        public RouteSelectCaps routeSelect;
        
        public RouteUsedCaps routeUsed;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class RouteRegisterCaps {
        
        public bool routeingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeingDeviceSpecified;
        
        public bool requestedMonitorMediaClass;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassSpecified;
        
        public bool requestedMonitorMediaClassAudio;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassAudioSpecified;
        
        public bool requestedMonitorMediaClassData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassDataSpecified;
        
        public bool requestedMonitorMediaClassImage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassImageSpecified;
        
        public bool requestedMonitorMediaClassVoice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassVoiceSpecified;
        
        public bool requestedMonitorMediaClassChat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassChatSpecified;
        
        public bool requestedMonitorrMediaClassEmail;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorrMediaClassEmailSpecified;
        
        public bool requestedMonitorrMediaClassMessage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorrMediaClassMessageSpecified;
        
        public bool requestedMonitorMediaClassIM;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassIMSpecified;
        
        public bool requestedMonitorMediaClassSMS;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassSMSSpecified;
        
        public bool requestedMonitorMediaClassMMS;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMonitorMediaClassMMSSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool actualRouteingMediaClassInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actualRouteingMediaClassInAckSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool allRouteingDevices;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allRouteingDevicesSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class RouteRegisterAbortCaps {
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class RouteRegisterCancelCaps {
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
}
