using System;
using System.Xml.Serialization;

namespace CSTALib
{
    #pragma warning disable 1591

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum AutoOriginate
    {
        prompt,

        doNotPrompt,
    }

    #region Errors

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class UniversalFailure : CSTACommand
    {
        [XmlElement("operation", typeof(OperationErrors))]
        [XmlElement("security", typeof(SecurityErrors))]
        [XmlElement("stateIncompatibility", typeof(StateIncompatibilityErrors))]
        [XmlElement("systemResourceAvailability", typeof(SystemResourceAvailabilityErrors))]
        [XmlElement("subscribedResourceAvailability", typeof(SubscribedResourceAvailabilityErrors))]
        [XmlElement("performanceManagement", typeof(PerformanceManagementErrors))]
        [XmlElement("privateDataInformation", typeof(PrivateDataInfoErrors))]
        [XmlElement("unspecified", typeof(string))]
        public object Item;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class CSTAErrorCode : UniversalFailure
    {
    }

    #endregion

    #region Capability exchange

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class GetCSTAFeatures : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class GetCSTAFeaturesResponse : CSTACommand
    {
        public SupportedServices supportedServices;

        public SupportedEvents supportedEvents;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SupportedServices
    {
        public CallControlServList callControlServList;

        public PhysDevServList physDevServList;

        public LogicalServList logicalServList;

        public MonitoringServList monitoringServList;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class SupportedEvents
    {
        public CallControlEvtsList callControlEvtsList;

        public PhysDevEvtsList physDevEvtsList;

        public LogicalEvtsList logicalEvtsList;
    }

    #endregion

    #region Call control services

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MakeCall : CSTACommand
    {
        public DeviceID callingDevice;

        public DeviceID calledDirectoryNumber;

        public AutoOriginate autoOriginate = AutoOriginate.prompt;

        public CorrelatorData correlatorData;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MakeCallResponse : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MakeConnection : CSTACommand
    {
        public DeviceID initiatingDevice;

        public AutoOriginate autoOriginate = AutoOriginate.prompt;

        public CorrelatorData correlatorData;

        [XmlElement(DataType = "integer")]
        public string maxDevices;

        [XmlElement(DataType = "integer")]
        public string duration;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MakeConnectionResponse : CSTACommand
    {
        public ConnectionID initiatingDevice;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class ClearConnection : CSTACommand
    {
        public ConnectionID connectionToBeCleared;

        public CorrelatorData correlatorData;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class ClearConnectionResponse : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class HoldCall : CSTACommand
    {
        public ConnectionID callToBeHeld;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class HoldCallResponse : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class RetrieveCall : CSTACommand
    {
        public ConnectionID callToBeRetrieved;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class RetrieveCallResponse : CSTACommand
    {
    }

    #endregion

    #region Monitoring, physical and logical device services

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MonitorStop : CSTACommand
    {
        public string monitorCrossRefID;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MonitorStopResponse : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class SetSpeakerMute : CSTACommand
    {
        public DeviceID device;

        public string auditoryApparatus;

        public bool speakerMuteOn;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class SetSpeakerMuteResponse : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class SetDoNotDisturb : CSTACommand
    {
        public DeviceID device;

        public bool doNotDisturbOn;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class SetDoNotDisturbResponse : CSTACommand
    {
    }

    #endregion

    #region Events

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class OriginatedEvent : CSTACommand
    {
        public ConnectionID originatedConnection;

        public SubjectDeviceID callingDevice;

        public CalledDeviceID calledDevice;

        public EventCause cause;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class DeliveredEvent : CSTACommand
    {
        public ConnectionID connection;

        public CallingDeviceID callingDevice;

        public CalledDeviceID calledDevice;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class EstablishedEvent : CSTACommand
    {
        public ConnectionID establishedConnection;

        public CallingDeviceID callingDevice;

        public CalledDeviceID calledDevice;

        public MediaCallCharacteristics mediaCallCharacteristics;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class ConnectionClearedEvent : CSTACommand
    {
        public ConnectionID droppedConnection;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class FailedEvent : CSTACommand
    {
        public ConnectionID failedConnection;

        public CorrelatorData correlatorData;

        public EventCause cause;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class HeldEvent : CSTACommand
    {
        public ConnectionID heldConnection;

        public SubjectDeviceID holdingDevice;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class RetrievedEvent : CSTACommand
    {
        public ConnectionID retrievedConnection;

        public SubjectDeviceID retrievingDevice;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class OfferedEvent : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class PartiallyInServiceEvent : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class BackInServiceEvent : CSTACommand
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class DoNotDisturbEvent : CSTACommand
    {
        public bool doNotDisturbOn;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class PrivateEvent : CSTACommand
    {
        public CSTAPrivateData privateData;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MediaAttachedEvent : CSTACommand
    {
        public ConnectionID mediaConnection;

        public MediaCallCharacteristics mediaCallCharacteristics;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class MediaDetachedEvent : CSTACommand
    {
        public ConnectionID mediaConnection;

        public MediaCallCharacteristics mediaCallCharacteristics;
    }

    #endregion

    #pragma warning restore 1591
}
