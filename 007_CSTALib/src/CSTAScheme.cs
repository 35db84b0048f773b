namespace CSTALib
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    public class VoiceAttributeChangedEventGrammars
    {
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string src;
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    public class GetLocationTrackingSessionsResponseCrossRefIDorRegistrationData
    {
        [System.Xml.Serialization.XmlElementAttribute("locationSessionInfoList", typeof(LocationSessionInfoList))]
        [System.Xml.Serialization.XmlElementAttribute("serviceCrossRefID", typeof(string))]
        public object Item;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class ChangeSysStatFilter
    {
        
        public string sysStatRegisterID;
        
        public StatusFilterList requestedStatusFilter;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class ChangeSysStatFilterResponse
    {
        
        public StatusFilterList actualStatusFilter;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class StatusFilterList
    {
        
        public bool initializing;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initializingSpecified;
        
        public bool enabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified;
        
        public bool normal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool normalSpecified;
        
        public bool messageLost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageLostSpecified;
        
        public bool disabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disabledSpecified;
        
        public bool partiallyDisabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partiallyDisabledSpecified;
        
        public bool overloadImminent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overloadImminentSpecified;
        
        public bool overloadReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overloadReachedSpecified;
        
        public bool overloadRelieved;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overloadRelievedSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class CDRReport
    {
        
        public string cdrCrossRefID;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfRecordsSent;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("cdrInformationItem", IsNullable=false)]
        public CDRInformationItem[] cdrInfo;
        
        public bool lastStoredCDRReportSent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastStoredCDRReportSentSpecified;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class CDRReportResponse
    {
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class CallBackEvent
    {
        
        public string monitorCrossRefID;
        
        public SubjectDeviceID originatingDevice;
        
        public SubjectDeviceID targetDevice;
        
        public bool callBackSetCanceled;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class ButtonPressEvent
    {
        
        public string monitorCrossRefID;
        
        public SubjectDeviceID device;
        
        public string button;
        
        public string buttonLabel;
        
        public DeviceID buttonAssociatedNumber;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class AutoAnswerEvent
    {
        
        public string monitorCrossRefID;
        
        public SubjectDeviceID invokingDevice;
        
        public bool autoAnswerOn;
        
        public long numberOfRings;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRingsSpecified;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class AssociateData
    {
        
        public ConnectionID existingCall;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] accountCode;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] authCode;
        
        public CorrelatorData correlatorData;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] callQualifyingData;
        
        public CallCharacteristics callCharacteristics;
        
        public string subjectOfCall;
        
        public string languagePreferences;
        
        public DeviceID deviceInfo;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class AssociateDataResponse
    {
        
        public CSTACommonArguments extensions;
    }
}

namespace CSTALib
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sydenix.com/conference/csta-ext/2010/namespace", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="EventSubscription", Namespace="http://www.sydenix.com/conference/csta-ext/2010/namespace", IsNullable=false)]
    public class SydenixMonitorExtension
    {
        [System.Xml.Serialization.XmlElementAttribute("conferenceEvents", typeof(SydenixEvents))]
        public SydenixEvents SydenixEvents { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sydenix.com/conference/csta-ext/2010/namespace")]
    public class SydenixEvents
    {
        public bool activeSpeaker { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sydenix.com/conference/csta-ext/2010/namespace", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.sydenix.com/conference/csta-ext/2010/namespace", IsNullable=false)]
    public class ActiveSpeakerEvent
    {
        public string conferenceID { get; set; }
        public string activeSpeaker { get; set; }
        public string previousActiveSpeakerId { get; set; }
    }

}
namespace CSTALib {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class SynthesizeMessage {
        
        public string textToBeSynthesized;
        
        public ControlData control;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class SynthesizeMessageResponse {
        
        public string synthesizedMessage;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class SpeechDetectedEvent {
        
        public string monitorCrossRefID;
        
        public ConnectionID overConnection;
        
        public string resource;
        
        public EventCause cause;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified;
        
        public ServicesPermitted servicesPermitted;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class SnapshotCall {
        
        public ConnectionID snapshotObject;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class SnapshotCallResponse {
        
        public SnapshotCallResponseCrossRefIDorSnapshotData crossRefIDorSnapshotData;
        
        public MediaCallCharacteristics mediaCallCharacteristics;
        
        public CallCharacteristics callCharacteristics;
        
        public CallingDeviceID callingDevice;
        
        public CalledDeviceID calledDevice;
        
        public AssociatedCallingDeviceID associatedCallingDevice;
        
        public AssociatedCalledDeviceID associatedCalledDevice;
        
        public CorrelatorData correlatorData;
        
        public CallLinkageData callLinkageData;
        
        public string subjectOfCall;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("messageInfoItem", IsNullable=false)]
        public MessageInfoItem[] messageInfo;
        
        public string languagePreferences;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceHistoryListItem[] deviceHistory;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class SingleStepConferenceCall {
        
        public ConnectionID activeCall;
        
        public DeviceID deviceToJoin;
        
        public ParticipationType participationType;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] accountCode;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] authCode;
        
        public CorrelatorData correlatorData;
        
        public UserData userData;
        
        public string subjectOfCall;
        
        public string languagePreferences;
        
        public CSTACommonArguments extensions;

        public SingleStepConferenceCall() {
            this.participationType = ParticipationType.active;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class SingleStepConferenceCallResponse {
        
        public ConnectionID conferencedCall;
        
        public ConnectionInformation conferencedCallInfo;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class QueueService {
        
        public ConnectionID overConnection;
        
        public string message;
        
        public string resource;
        
        public string text;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class QueueServiceResponse {
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class MonitorInfo {
        
        public string serviceCrossRefID;
        
        public long segmentID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool segmentIDSpecified;
        
        public bool lastSegment;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("monitorListEntry", IsNullable=false)]
        public MonitorListEntry[] monitorList;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class MicrophoneGainEvent {
        
        public string monitorCrossRefID;
        
        public SubjectDeviceID invokingDevice;
        
        public string auditoryApparatus;
        
        public MicrophoneGain microphoneGain;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class LocationInformationReport {
        
        public string locCrossRefId;
        
        public DeviceID device;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("locationInfoEntry", IsNullable=false)]
        public LocationInfo[] locationInfoList;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class LocationInformationReportResponse {
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class IORegisterCancel {
        
        public string ioRegisterRequestID;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class IORegisterCancelResponse {
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetMessageWaitingIndicator {
        
        public DeviceID device;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetMessageWaitingIndicatorResponse {
        
        public bool messageWaitingOn;
        
        public DeviceID deviceForMessage;
        
        public bool lampIsPresent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampIsPresentSpecified;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetLampMode {
        
        public DeviceID device;
        
        public string lamp;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetLampModeResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lampModeItem", IsNullable=false)]
        public LampModeItem[] lampModeList;
        
        public string lamp;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class LampModeItem {
        
        public string lamp;
        
        public short lampMode;
        
        public LampBrightness lampBrightness;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessSpecified;
        
        public short lampColor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSpecified;
        
        public string button;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetForwarding {
        
        public DeviceID device;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetForwardingResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("forwardListItem", IsNullable=false)]
        public ForwardListItem[] forwardingList;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetDisplay {
        
        public DeviceID device;
        
        public string display;
        
        public CSTACommonArguments extensions;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public class GetDisplayResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("displayListItem", IsNullable=false)]
        public DisplayListItem[] displayList;
        
        public CSTACommonArguments extensions;
    }
}
