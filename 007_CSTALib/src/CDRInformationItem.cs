using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

namespace CSTALib
{
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class CDRInformationItem
    {
        
        /// <remarks />
        [XmlElementAttribute(DataType = "integer")]
        public string recordNumber;
        
        /// <remarks />
        public string recordCreationTime;
        
        /// <remarks />
        public CallingDeviceID callingDevice;
        
        /// <remarks />
        public CalledDeviceID calledDevice;
        
        /// <remarks />
        public AssociatedCallingDeviceID associatedCallingDevice;
        
        /// <remarks />
        public AssociatedCalledDeviceID associatedCalledDevice;
        
        /// <remarks />
        public NetworkCallingDeviceID networkCallingDevice;
        
        /// <remarks />
        public NetworkCalledDeviceID networkCalledDevice;
        
        /// <remarks />
        public CallCharacteristics callCharacteristics;
        
        /// <remarks />
        public MediaCallCharacteristics mediaCallCharacteristics;
        
        /// <remarks />
        public ChargedDevice chargedDevice;
        
        /// <remarks />
        public ConnectionID recordedCall;
        
        /// <remarks />
        public NodeNumber nodeNumber;
        
        /// <remarks />
        public long tariffTable;
        
        /// <remarks />
        [XmlIgnore()]
        public bool tariffTableSpecified;
        
        /// <remarks />
        public string connectionStart;
        
        /// <remarks />
        public string connectionEnd;
        
        /// <remarks />
        public long connectionDuration;
        
        /// <remarks />
        [XmlIgnore()]
        public bool connectionDurationSpecified;
        
        /// <remarks />
        public string accessCode;
        
        /// <remarks />
        public long carrier;
        
        /// <remarks />
        [XmlIgnore()]
        public bool carrierSpecified;
        
        /// <remarks />
        public long selectedRoute;
        
        /// <remarks />
        [XmlIgnore()]
        public bool selectedRouteSpecified;
        
        /// <remarks />
        public BillingID billingID;
        
        /// <remarks />
        [XmlIgnore()]
        public bool billingIDSpecified;
        
        /// <remarks />
        public ChargingInfo chargingInfo;
        
        /// <remarks />
        public SupplServiceInfo supplServiceInfo;
        
        /// <remarks />
        public ReasonForTerm reasonForTerm;
        
        /// <remarks />
        [XmlIgnore()]
        public bool reasonForTermSpecified;
        
        /// <remarks />
        [XmlElementAttribute(DataType = "hexBinary")]
        public byte[] authCode;
        
        /// <remarks />
        [XmlElementAttribute(DataType = "hexBinary")]
        public byte[] accountInfo;
        
        /// <remarks />
        public DeviceCategory deviceCategory;
        
        /// <remarks />
        [XmlIgnore()]
        public bool deviceCategorySpecified;
        
        /// <remarks />
        public NamedDeviceTypes namedDeviceTypes;
        
        /// <remarks />
        [XmlIgnore()]
        public bool namedDeviceTypesSpecified;
        
        /// <remarks />
        public DeviceID operatorDevice;
        
        /// <remarks />
        public CDRInformationItem(){}
    }
    
    /// <remarks />
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class ChargedDevice
    {
        /// <remarks />
        [XmlElementAttribute("nonOperator", typeof(DeviceID))]
        [XmlElementAttribute("operator", typeof(DeviceID))]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public DeviceID Item;
        
        /// <remarks />
        [XmlIgnoreAttribute()]
        public ItemChoiceType7 ItemElementName;
        
        /// <remarks />
        public ChargedDevice(){}
    }
    
    /// <remarks />
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class NodeNumber
    {
        
        /// <remarks />
        public long area0;
        
        /// <remarks />
        [XmlIgnore()]
        public bool area0Specified;
        
        /// <remarks />
        public long area1;
        
        /// <remarks />
        [XmlIgnore()]
        public bool area1Specified;
        
        /// <remarks />
        public long area2;
        
        /// <remarks />
        [XmlIgnore()]
        public bool area2Specified;
        
        /// <remarks />
        public NodeNumber(){}
    }
    
    /// <remarks />
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class SupplServiceInfo
    {
        
        /// <remarks />
        public bool normalCall;
        
        /// <remarks />
        [XmlIgnore()]
        public bool normalCallSpecified;
        
        /// <remarks />
        public bool consultationCall;
        
        /// <remarks />
        [XmlIgnore()]
        public bool consultationCallSpecified;
        
        /// <remarks />
        public bool transferCall;
        
        /// <remarks />
        [XmlIgnore()]
        public bool transferCallSpecified;
        
        /// <remarks />
        public bool callCompletion;
        
        /// <remarks />
        [XmlIgnore()]
        public bool callCompletionSpecified;
        
        /// <remarks />
        public bool callForwarding;
        
        /// <remarks />
        [XmlIgnore()]
        public bool callForwardingSpecified;
        
        /// <remarks />
        public bool callDiversion;
        
        /// <remarks />
        [XmlIgnore()]
        public bool callDiversionSpecified;
        
        /// <remarks />
        public bool conferencing;
        
        /// <remarks />
        [XmlIgnore()]
        public bool conferencingSpecified;
        
        /// <remarks />
        public bool intrusion;
        
        /// <remarks />
        [XmlIgnore()]
        public bool intrusionSpecified;
        
        /// <remarks />
        public bool userUserInfo;
        
        /// <remarks />
        [XmlIgnore()]
        public bool userUserInfoSpecified;
        
        /// <remarks />
        public bool other;
        
        /// <remarks />
        [XmlIgnore()]
        public bool otherSpecified;
        
        /// <remarks />
        public SupplServiceInfo(){}
    }
}
