using System;
using System.Xml.Serialization;

namespace CSTALib
{
    #pragma warning disable 1591

    #region Common arguments, private data and correlator data

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("extensions", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class CSTACommonArguments
    {
        public CSTASecurityData security;

        public CSTAPrivateData privateData;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class CSTASecurityData
    {
        public long messageSequenceNumber;

        [XmlIgnore()]
        public bool messageSequenceNumberSpecified;

        public string timestamp;

        [XmlElement(DataType = "hexBinary")]
        public byte[] securityInfo;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("privateData", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class CSTAPrivateData
    {
        [XmlElement("private", typeof(CSTAPrivateDataPrivate))]
        [XmlElement("string", typeof(byte[]), DataType = "hexBinary")]
        public object Item;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class CSTAPrivateDataPrivate
    {
        [XmlElement("EventSubscription", Namespace = "http://www.sydenix.com/conference/csta-ext/2010/namespace")]
        public SydenixMonitorExtension monitorExtensions;

        [XmlElement("ActiveSpeakerEvent", Namespace = "http://www.sydenix.com/conference/csta-ext/2010/namespace")]
        public ActiveSpeakerEvent activeSpeakerEvent;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("correlatorData", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class CorrelatorData
    {
        [XmlElement("private", typeof(CorrelatorDataPrivate))]
        [XmlElement("string", typeof(byte[]), DataType = "hexBinary")]
        public object Item;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class CorrelatorDataPrivate
    {
        [XmlElement(Namespace = "http://www.sydenix.com/conference/csta-ext/2010/namespace")]
        public ConferenceEngineAction action;

        [XmlElement(Namespace = "http://www.sydenix.com/conference/csta-ext/2010/namespace")]
        public string ActionInitiatorURI;

        public CorrelatorDataPrivate UpdateAction(ConferenceEngineAction newAction)
        {
            this.action = newAction;
            return this;
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("userData", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class UserData
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    #endregion

    #region Device and connection identifiers

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ConnectionID
    {
        [XmlElement("callID", typeof(string))]
        [XmlElement("deviceID", typeof(LocalDeviceID))]
        public object[] Items;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class LocalDeviceID
    {
        [XmlAttribute()]
        [System.ComponentModel.DefaultValue(LocalDeviceIDTypeOfNumber.dialingNumber)]
        public LocalDeviceIDTypeOfNumber typeOfNumber;

        [XmlAttribute()]
        [System.ComponentModel.DefaultValue(LocalDeviceIDBitRate.constant)]
        public LocalDeviceIDBitRate bitRate;

        [XmlAttribute()]
        public LocalDeviceIDSwitchingSubDomainCCIEType switchingSubDomainCCIEType;

        [XmlIgnore()]
        public bool switchingSubDomainCCIETypeSpecified;

        [XmlText()]
        public string Value;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ExtendedDeviceID
    {
        [XmlElement("deviceIdentifier", typeof(DeviceID))]
        [XmlElement("notKnown", typeof(object))]
        [XmlElement("restricted", typeof(object))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore()]
        public ItemChoiceType2 ItemElementName;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SubjectDeviceID : ExtendedDeviceID
    {
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("callingDevice", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class CallingDeviceID : ExtendedDeviceID
    {
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("calledDevice", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class CalledDeviceID : ExtendedDeviceID
    {
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("lastRedirectionDevice", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class RedirectionDeviceID
    {
        [XmlElement("numberDialed", typeof(DeviceID))]
        [XmlElement("notKnown", typeof(object))]
        [XmlElement("notRequired", typeof(object))]
        [XmlElement("notSpecified", typeof(object))]
        [XmlElement("restricted", typeof(object))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore()]
        public ItemChoiceType3 ItemElementName;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MonitorObject
    {
        [XmlElement("callObject", typeof(ConnectionID))]
        [XmlElement("deviceObject", typeof(DeviceID))]
        public object Item;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class IOCrossRefID
    {
        [XmlElement("computerProvided", typeof(byte[]), DataType = "hexBinary")]
        [XmlElement("switchProvided", typeof(byte[]), DataType = "hexBinary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public byte[] Item;

        [XmlIgnore()]
        public ItemChoiceType6 ItemElementName;
    }

    #endregion

    #region Connection and call information

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ConnectionInformation
    {
        public ConnectionInformationFlowDirection flowDirection;

        [XmlIgnore()]
        public bool flowDirectionSpecified;

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ConnectionListItem
    {
        public ConnectionID newConnection;

        public ConnectionID oldConnection;

        public ConnectionListItemEndpoint endpoint;

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ConnectionListItemEndpoint
    {
        [XmlElement("deviceID", typeof(DeviceID))]
        [XmlElement("notKnown", typeof(object))]
        [XmlElement("restricted", typeof(object))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore()]
        public ItemChoiceType4 ItemElementName;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class DeviceHistoryListItem
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MessageInfoItem
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class GlobalCallLinkageID
    {
        [XmlElement("globallyUniqueCallLinkageID", typeof(byte[]), DataType = "hexBinary")]
        [XmlElement("subDomainCallLinkageID", typeof(byte[]), DataType = "hexBinary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public byte[] Item;

        [XmlIgnore()]
        public ItemChoiceType ItemElementName;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ThreadData
    {
        [XmlElement("globallyUniqueThreadID", typeof(byte[]), DataType = "hexBinary")]
        [XmlElement("subDomainThreadID", typeof(byte[]), DataType = "hexBinary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public byte[] Item;

        [XmlIgnore()]
        public ItemChoiceType1 ItemElementName;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class RetryValue
    {
        [XmlElement("noCountAvailable", typeof(bool))]
        [XmlElement("noListAvailable", typeof(bool))]
        [XmlElement("retryCount", typeof(long))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore()]
        public ItemChoiceType5 ItemElementName;
    }

    #endregion

    #region Media

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot("mediaCallCharacteristics", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MediaCallCharacteristics
    {
        public MediaClass mediaClass;

        [System.ComponentModel.DefaultValue(MediaCallCharacteristicsBitRate.constant)]
        public MediaCallCharacteristicsBitRate bitRate;

        public MediaCallCharacteristicsSwitchingSubDomainCCIEType switchingSubDomainCCIEType;

        [XmlIgnore()]
        public bool switchingSubDomainCCIETypeSpecified;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MediaClass
    {
        public bool voice;

        [XmlIgnore()]
        public bool voiceSpecified;

        public bool image;

        [XmlIgnore()]
        public bool imageSpecified;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MonitorMediaClass : MediaClass
    {
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class Volume
    {
        [XmlElement("volAbs", typeof(long))]
        [XmlElement("volInc", typeof(VolInc))]
        public object Item;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MicrophoneGain
    {
        [XmlElement("micGainAbs", typeof(long))]
        [XmlElement("micGainInc", typeof(MicGainInc))]
        public object Item;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class TerminatingConditions
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ControlData
    {
        public ControlDataGender gender;

        [XmlIgnore()]
        public bool genderSpecified;

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class AttributeToSetGrammars
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;

        [XmlAttribute()]
        public string name;

        [XmlAttribute(DataType = "anyURI")]
        public string src;

        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum AttributeToSetMode
    {
        automatic,

        single,

        multiple,
    }

    #endregion

    #region Agents, forwarding, monitoring, charging, location

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum AgentState
    {
        agentNotReady,

        agentNull,

        agentReady,

        agentBusy,

        agentWorkingAfterCall,
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum AgentStateCondition
    {
        forcedPause,

        pause,
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ForwardListItem
    {
        public ForwardingType forwardingType;

        [XmlIgnore()]
        public bool forwardingTypeSpecified;

        public ForwardDefault forwardDefault;

        [XmlIgnore()]
        public bool forwardDefaultSpecified;

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MonitorListEntry
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MonitorFilter
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ChargingInfo
    {
        public ChargingInfoTypeOfChargingInfo typeOfChargingInfo;

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class BillingID
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class LocationInfo
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class LocationSessionInfoList
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SnapshotCallResponseCrossRefIDorSnapshotData
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class AuditoryApparatusItem
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class DisplayListItem
    {
        public CharacterSet characterSet;

        [XmlIgnore()]
        public bool characterSetSpecified;

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    #endregion

    #region Capabilities and permitted services

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class ServEvtsList
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class Profiles
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class AgentStateModels
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class CallLinkageOptions
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MiscMediaCallCharacteristics
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MediaServiceCapsListMediaServiceCapsItem
    {
        public MediaServiceType mediaServiceType;

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class NetworkCapabilityEventsProvided
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class CallControlServices
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class CallAssociatedServices
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class MediaAttachmentServices
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class RouteingServices
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class VoiceServices
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any;
    }

    #endregion

    #pragma warning restore 1591
}
