namespace CSTALib {
using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class HeldCaps {
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool heldConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heldConnectionInfoSpecified;
        
        public bool callLinkageData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLinkageDataSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class NetwCapsChangedCaps {
        
        public bool progressLocationUser;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationUserSpecified;
        
        public bool progressLocationPrivateServLocal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationPrivateServLocalSpecified;
        
        public bool progressLocationPublicServLocal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationPublicServLocalSpecified;
        
        public bool progressLocationTransit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationTransitSpecified;
        
        public bool progressLocationPublicServRemote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationPublicServRemoteSpecified;
        
        public bool progressLocationPrivateServRemote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationPrivateServRemoteSpecified;
        
        public bool progressLocationLocal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationLocalSpecified;
        
        public bool progressLocationInternational;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationInternationalSpecified;
        
        public bool progressLocationNetwBeyondInterworking;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationNetwBeyondInterworkingSpecified;
        
        public bool progressLocationOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressLocationOtherSpecified;
        
        public bool progressDescriptionISDN;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressDescriptionISDNSpecified;
        
        public bool progressDescriptionQSIG;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressDescriptionQSIGSpecified;
        
        public bool progressDescriptionOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressDescriptionOtherSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool typeOfNetworkISDNPublic;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkISDNPublicSpecified;
        
        public bool typeOfNetworkNonISDNPublic;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkNonISDNPublicSpecified;
        
        public bool typeOfNetworkISDNPrivate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkISDNPrivateSpecified;
        
        public bool typeOfNetworkNonISDNPrivate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkNonISDNPrivateSpecified;
        
        public bool typeOfNetworkOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkOtherSpecified;
        
        public bool eventsProvidedParameter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedParameterSpecified;
        
        public bool eventsProvidedBridged;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedBridgedSpecified;
        
        public bool eventsProvidedCallCleared;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedCallClearedSpecified;
        
        public bool eventsProvidedConferenced;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedConferencedSpecified;
        
        public bool eventsProvidedConnectionCleared;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedConnectionClearedSpecified;
        
        public bool eventsProvidedDelivered;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedDeliveredSpecified;
        
        public bool eventsProvidedDigitsDialed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedDigitsDialedSpecified;
        
        public bool eventsProvidedDiverted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedDivertedSpecified;
        
        public bool eventsProvidedEstablished;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedEstablishedSpecified;
        
        public bool eventsProvidedFailed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedFailedSpecified;
        
        public bool eventsProvidedHeld;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedHeldSpecified;
        
        public bool eventsProvidedNetwCapsChanged;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedNetwCapsChangedSpecified;
        
        public bool eventsProvidedNetwReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedNetwReachedSpecified;
        
        public bool eventsProvidedOffered;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedOfferedSpecified;
        
        public bool eventsProvidedOriginated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedOriginatedSpecified;
        
        public bool eventsProvidedQueued;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedQueuedSpecified;
        
        public bool eventsProvidedRetrieved;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedRetrievedSpecified;
        
        public bool eventsProvidedServiceInitiated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedServiceInitiatedSpecified;
        
        public bool eventsProvidedTransferred;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedTransferredSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool outboundConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outboundConnectionInfoSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class NetwReachedCaps {
        
        public bool originatingNIDConnection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingNIDConnectionSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool typeOfNetworkISDNPublic;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkISDNPublicSpecified;
        
        public bool typeOfNetworkNonISDNPublic;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkNonISDNPublicSpecified;
        
        public bool typeOfNetworkISDNPrivate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkISDNPrivateSpecified;
        
        public bool typeOfNetworkNonISDNPrivate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkNonISDNPrivateSpecified;
        
        public bool typeOfNetworkOther;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNetworkOtherSpecified;
        
        public bool eventsProvidedParameter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedParameterSpecified;
        
        public bool eventsProvidedBridged;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedBridgedSpecified;
        
        public bool eventsProvidedCallCleared;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedCallClearedSpecified;
        
        public bool eventsProvidedConferenced;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedConferencedSpecified;
        
        public bool eventsProvidedConnectionCleared;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedConnectionClearedSpecified;
        
        public bool eventsProvidedDelivered;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedDeliveredSpecified;
        
        public bool eventsProvidedDigitsDialed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedDigitsDialedSpecified;
        
        public bool eventsProvidedDiverted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedDivertedSpecified;
        
        public bool eventsProvidedEstablished;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedEstablishedSpecified;
        
        public bool eventsProvidedFailed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedFailedSpecified;
        
        public bool eventsProvidedHeld;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedHeldSpecified;
        
        public bool eventsProvidedNetwCapsChanged;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedNetwCapsChangedSpecified;
        
        public bool eventsProvidedNetwReached;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedNetwReachedSpecified;
        
        public bool eventsProvidedOffered;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedOfferedSpecified;
        
        public bool eventsProvidedOriginated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedOriginatedSpecified;
        
        public bool eventsProvidedQueued;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedQueuedSpecified;
        
        public bool eventsProvidedRetrieved;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedRetrievedSpecified;
        
        public bool eventsProvidedServiceInitiated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedServiceInitiatedSpecified;
        
        public bool eventsProvidedTransferred;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsProvidedTransferredSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool outboundConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outboundConnectionInfoSpecified;
        
        public bool netwCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified;
        
        public bool netwCalledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool deviceHistory;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class OfferedCaps {
        
        public bool originatingNIDConnection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingNIDConnectionSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool netwCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified;
        
        public bool netwCalledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool offeredConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offeredConnectionInfoSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool messageInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInfoSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool deviceHistory;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class OriginatedCaps {
        
        public bool originatingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingDeviceSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool netwCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified;
        
        public bool netwCalledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool originatedConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatedConnectionInfoSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool messageInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInfoSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class QueuedCaps {
        
        public bool numberQueued;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberQueuedSpecified;
        
        public bool callsInFront;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callsInFrontSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool netwCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified;
        
        public bool netwCalledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool queuedConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queuedConnectionInfoSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool messageInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInfoSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool deviceHistory;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class RetrievedCaps {
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool retrievedConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retrievedConnectionInfoSpecified;
        
        public bool callLinkageData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLinkageDataSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class ServiceInitiatedCaps {
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool initiatedConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initiatedConnectionInfoSpecified;
        
        public bool netwCallingDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified;
        
        public bool netwCalledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool messageInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInfoSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool calledDevice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calledDeviceSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class TransferredCaps {
        
        public bool transferredConnectionsEndpointDeviceID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferredConnectionsEndpointDeviceIDSpecified;
        
        public bool transferredConnectionsResultingConnectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferredConnectionsResultingConnectionInfoSpecified;
        
        public bool userData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        public bool chargingInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingInfoSpecified;
        
        public bool numberUnitsNumberOfChargingUnits;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberUnitsNumberOfChargingUnitsSpecified;
        
        public bool numberUnitsTypeOfUnits;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberUnitsTypeOfUnitsSpecified;
        
        public bool numberUnitsNumberOfCurrencyUnits;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberUnitsNumberOfCurrencyUnitsSpecified;
        
        public bool typeOfChargingInfoSubTotal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfChargingInfoSubTotalSpecified;
        
        public bool typeOfChargingInfoTotal;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfChargingInfoTotalSpecified;
        
        public bool chargingMultiplierAThousandth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingMultiplierAThousandthSpecified;
        
        public bool chargingMultiplierAHundredth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingMultiplierAHundredthSpecified;
        
        public bool chargingMultiplierATenth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingMultiplierATenthSpecified;
        
        public bool chargingMultiplierOne;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingMultiplierOneSpecified;
        
        public bool chargingMultiplierTen;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingMultiplierTenSpecified;
        
        public bool chargingMultiplierHundred;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingMultiplierHundredSpecified;
        
        public bool chargingMultiplierThousand;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingMultiplierThousandSpecified;
        
        public bool servicesPermitted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        public bool mediaCallCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool connectionInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionInfoSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool deviceHistory;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool locationInfoList;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class CallAssociatedServList {
        
        public AssociateDataCaps associateData;
        
        public CancelTelephonyTonesCaps cancelTelephonyTones;
        
        public ChangeConnectionInformationCaps changeConnectionInformation;
        
        public GenerateDigitsCaps generateDigits;
        
        public GenerateTelephonyTonesCaps generateTelephonyTones;
        
        public SendUserInformationCaps sendUserInformation;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class AssociateDataCaps {
        
        public bool accountCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountCodeSpecified;
        
        public bool authCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authCodeSpecified;
        
        public bool correlatorData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        public bool callQualifyingData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callQualifyingDataSpecified;
        
        public bool callCharacteristics;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
        public bool subjectOfCall;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified;
        
        public bool languagePreferences;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified;
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool deviceIDOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDOnlySpecified;
        
        public bool rejectsRequestsWithOldConnectionID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectsRequestsWithOldConnectionIDSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
        
        public bool deviceInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceInfoSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class CancelTelephonyTonesCaps {
        
        public bool privateData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        public bool privateDataInAck;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
        
        public bool ackModelMultiStep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified;
    }
}
