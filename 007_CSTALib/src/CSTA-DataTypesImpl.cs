namespace CSTALib
{
    #pragma warning disable 1591

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("associatedCallingDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class AssociatedCallingDeviceID : CSTALib.ExtendedDeviceID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("associatedCalledDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class AssociatedCalledDeviceID : CSTALib.ExtendedDeviceID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("networkCallingDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class NetworkCallingDeviceID : CSTALib.ExtendedDeviceID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute("networkCalledDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class NetworkCalledDeviceID : CSTALib.ExtendedDeviceID {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class DeviceID {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(CSTALib.DeviceIDTypeOfNumber.dialingNumber)]
        public CSTALib.DeviceIDTypeOfNumber typeOfNumber;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CSTALib.MediaClassComponents[] mediaClass;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long connectionRate;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionRateSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(CSTALib.DeviceIDBitRate.constant)]
        public CSTALib.DeviceIDBitRate bitRate;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long delayTolerance;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayToleranceSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CSTALib.DeviceIDSwitchingSubDomainCCIEType switchingSubDomainCCIEType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool switchingSubDomainCCIETypeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] switchingSubDomainInformationElements;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool privateNumber;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool privateName;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
        
        public DeviceID() {
            this.typeOfNumber = CSTALib.DeviceIDTypeOfNumber.dialingNumber;
            this.mediaClass = new CSTALib.MediaClassComponents[1] {
                    CSTALib.MediaClassComponents.notKnown};
            this.bitRate = CSTALib.DeviceIDBitRate.constant;
            this.privateNumber = false;
            this.privateName = false;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class CancelTelephonyTones {
        
        public CSTALib.ConnectionID connectionToStopTone;
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class CancelTelephonyTonesResponse {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ButtonPress {
        
        public CSTALib.DeviceID device;

        public string button;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ButtonPressResponse {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class AlternateCall {
        
        public CSTALib.ConnectionID heldCall;

        public CSTALib.ConnectionID activeCall;

        public bool connectionReservation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionReservationSpecified;

        public CSTALib.ConsultOptions consultOptions;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consultOptionsSpecified;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class AlternateCallResponse {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class AgentReadyEvent {
        
        public string monitorCrossRefID;

        public CSTALib.SubjectDeviceID agentDevice;

        public string agentID;

        public CSTALib.DeviceID acdGroup;

        public CSTALib.EventCause cause;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class AgentLoggedOnEvent {
        
        public string monitorCrossRefID;

        public CSTALib.SubjectDeviceID agentDevice;

        public string agentID;

        public CSTALib.DeviceID acdGroup;

        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] agentPassword;

        public CSTALib.EventCause cause;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class SpeakerMuteEvent : CSTALib.CSTACommand {
        
        public string monitorCrossRefID;

        public CSTALib.SubjectDeviceID invokingDevice;

        public string auditoryApparatus;

        public bool speakerMuteOn;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class SetMessageWaitingIndicator {
        
        public CSTALib.DeviceID device;

        public bool messageWaitingOn;

        public CSTALib.DeviceID deviceForMessage;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class SetMessageWaitingIndicatorResponse {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class RouteingEvent {
        
        public string monitorCrossRefID;

        public CSTALib.SubjectDeviceID device;

        public bool routeingMode;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ResumeLocationTrackingSession {
        
        public string locCrossRefId;
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ResumeLocationTrackingSessionResponse {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ResumeDataPath {
        
        public CSTALib.IOCrossRefID ioCrossRefID;
        
        public string ioRegisterRequestID;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ResumeDataPathResponse {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ParkCall {
        
        public CSTALib.ConnectionID parking;

        public CSTALib.DeviceID parkTo;

        public CSTALib.CorrelatorData correlatorData;

        public string subjectOfCall;

        public string languagePreferences;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class ParkCallResponse {
        
        public CSTALib.ConnectionID parkedTo;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class NetworkCapabilitiesChangedEvent {
        
        public string monitorCrossRefID;

        public CSTALib.ConnectionID outboundConnection;

        public CSTALib.SubjectDeviceID networkInterfaceUsed;

        public CSTALib.CalledDeviceID calledDevice;

        public CSTALib.ProgressIndicator progressIndicator;

        public CSTALib.LocalConnectionState localConnectionInfo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localConnectionInfoSpecified;

        public CSTALib.CorrelatorData correlatorData;

        public CSTALib.UserData userData;

        public CSTALib.NetworkCapability networkCapability;

        public CSTALib.EventCause cause;

        public CSTALib.ServicesPermitted servicesPermitted;

        public CSTALib.MediaCallCharacteristics mediaCallCharacteristics;

        public CSTALib.CallCharacteristics callCharacteristics;

        public CSTALib.ConnectionInformation outboundConnectionInfo;

        public CSTALib.CallLinkageData callLinkageData;

        public string languagePreferences;

        [System.Xml.Serialization.XmlArrayItemAttribute("locationInfoEntry", IsNullable=false)]
        public CSTALib.LocationInfo[] locationInfoList;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class LocationTrackingSessionResumed {
        
        public string locCrossRefId;

        public CSTALib.LocReason locReason;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locReasonSpecified;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class LocationTrackingSessionResumedResponse {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class GetSwitchingFunctionDevices {
        
        public CSTALib.DeviceID requestedDeviceID;

        public CSTALib.ReqDeviceCategory requestedDeviceCategory;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedDeviceCategorySpecified;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class GetSwitchingFunctionDevicesResponse {
        
        public string serviceCrossRefID;

        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class GetSwitchingFunctionCaps {
        
        public CSTALib.CSTACommonArguments extensions;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class GetSwitchingFunctionCapsResponse {
        
        public string switchingSubDomainName;

        public string manufacturerName;

        public CSTALib.Profiles profiles;

        public CSTALib.DeviceIDFormat deviceIDFormat;

        public CSTALib.SwDomainFeatures swDomainFeatures;

        public CSTALib.SwAppearanceAddressability swAppearanceAddressability;

        public CSTALib.SwAppearanceTypes swAppearanceTypes;

        public CSTALib.IgnoreUnsupportedParameters ignoreUnsupportedParameters;

        public CSTALib.CallCharacteristics callCharacteristicsSupported;

        public CSTALib.MonitorMediaClass mediaClassSupport;

        public long numberOfChannels;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfChannelsSpecified;

        public long maxChannelBind;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxChannelBindSpecified;

        public CSTALib.MiscMediaCallCharacteristics miscMediaCallCharacteristics;

        [System.Xml.Serialization.XmlArrayItemAttribute("connectionRate", IsNullable=false)]
        public long[] connectionRateList;

        [System.Xml.Serialization.XmlArrayItemAttribute("delayTolerance", IsNullable=false)]
        public long[] delayToleranceList;

        public long pauseTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseTimeSpecified;
        
        public string currentTime;
        
        public CSTALib.MessageSeqNumbers messageSeqNumbers;

        public CSTALib.TimeStampMode timeStampMode;

        public CSTALib.SecurityMode securityMode;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool securityModeSpecified;

        public CSTALib.SecurityFormat securityFormat;

        public CSTALib.SecurityFormat privateDataFormat;

        public CSTALib.TransAndConfSetup transAndConfSetup;

        public CSTALib.MonitorFilterItems monitorFilterItems;

        public CSTALib.MiscMonitorCaps miscMonitorCaps;

        public bool correlatorDataSupported;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSupportedSpecified;

        public CSTALib.DynamicFeatureSupported dynamicFeatureSupported;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dynamicFeatureSupportedSpecified;

        public CSTALib.CallLinkageOptions callLinkageOptions;

        public CSTALib.ACDModels aCDModels;

        public CSTALib.AgentLogOnModels agentLogOnModels;

        public CSTALib.AgentStateModels agentStateModels;

        public CSTALib.ConnectionView connectionView;

        public CSTALib.MaxLengthParameters maxLengthParameters;

        public CSTALib.MaxLengthParametersContinued maxLengthParametersCont;

        public CSTALib.ServEvtsList servEvtsList;

        [System.Xml.Serialization.XmlArrayItemAttribute("privateDataVersion", IsNullable=false)]
        public long[] privateDataVersionList;

        public long systemStatusTimer;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool systemStatusTimerSpecified;

        public long simpleThreshold;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool simpleThresholdSpecified;

        public CSTALib.FilterThreshold filterThreshold;

        [System.Xml.Serialization.XmlArrayItemAttribute("mediaServiceCapsItem", IsNullable=false)]
        public CSTALib.MediaServiceCapsListMediaServiceCapsItem[] mediaServiceCapsList;

        public short maxDeviceHistoryEntries;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDeviceHistoryEntriesSpecified;

        public short maxDestinationDevicesForDeflect;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDestinationDevicesForDeflectSpecified;

        public CSTALib.CSTACommonArguments extensions;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class MonitorFilterItems {
        
        public CSTALib.MonitorFilter deviceOnDeviceMonitorFilter;

        public CSTALib.MonitorFilter deviceOnConnectionMonitorFilter;

        public CSTALib.MonitorFilter callOnDeviceMonitorFilter;
        
        public CSTALib.MonitorFilter callOnConnectionMonitorFilter;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class MessageSeqNumbers {
        
        public bool allEvents;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allEventsSpecified;

        public bool allAcks;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allAcksSpecified;

        public bool allServReqs;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allServReqsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.Serializable()]
    public class SecurityFormat {
        
        public bool octetStringFromSF;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool octetStringFromSFSpecified;

        public bool otherTypeFromSF;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherTypeFromSFSpecified;

        public bool octetStringToSF;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool octetStringToSFSpecified;

        public bool otherTypeToSF;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherTypeToSFSpecified;
    }
    #pragma warning restore 1591
}
