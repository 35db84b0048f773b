using System.Xml.Serialization;

namespace CSTALib {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class GetSwitchingFunctionDevicesCaps {
        
        /// <remarks/>
        public bool requestedDeviceID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceIDSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryACD;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryACDSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryACDGroup;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryACDGroupSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryHuntGroup;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryHuntGroupSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryPickGroup;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryPickGroupSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryUserGroup;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryUserGroupSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryOtherGroup;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryOtherGroupSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryNetwInterface;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryNetwInterfaceSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryPark;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryParkSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryRouteingDevice;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryRouteingDeviceSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryStation;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryStationSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryVoiceUnit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryVoiceUnitSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryGenericIV;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryGenericIVSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryListenerIV;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryListenerIVSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryVDTMFIV;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryVDTMFIVSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryPromptIV;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryPromptIVSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryPromptQueueIV;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryPromptQueueIVSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryMessageIV;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryMessageIVSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryConference;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryConferenceSpecified;
        
        /// <remarks/>
        public bool requestedDeviceCategoryOther;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategoryOtherSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
    }
}
