using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Xml.XPath;

namespace CSTALib {

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class RetrieveCallCaps {
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool privateDataInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataInAckSpecified;
		
		/// <remarks/>
		public bool deviceIDOnly;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceIDOnlySpecified;
		
		/// <remarks/>
		public bool ackModelMultiStep;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ackModelMultiStepSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class SendMessageCaps {
		
		/// <remarks/>
		public bool accountCode;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool accountCodeSpecified;
		
		/// <remarks/>
		public bool authCode;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool authCodeSpecified;
		
		/// <remarks/>
		public bool correlatorData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool correlatorDataSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsACDCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsACDCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsLowPriorityCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsLowPriorityCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsPriorityCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsPriorityCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsHighPriorityCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsHighPriorityCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsMaintenanceCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsMaintenanceCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsDirectAgent;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsDirectAgentSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsAssistCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsAssistCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsVoiceUnitCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsVoiceUnitCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsPrivateCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsPrivateCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsPersonalCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsPersonalCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsSensitiveCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSensitiveCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsConfidentialCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsConfidentialCallSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsEncryptedCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsEncryptedCallSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool subjectOfCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool subjectOfCallSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool privateDataInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataInAckSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class SingleStepConferenceCaps {
		
		/// <remarks/>
		public bool participationTypeActive;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool participationTypeActiveSpecified;
		
		/// <remarks/>
		public bool participationTypeSilent;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool participationTypeSilentSpecified;
		
		/// <remarks/>
		public bool accountCode;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool accountCodeSpecified;
		
		/// <remarks/>
		public bool authCode;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool authCodeSpecified;
		
		/// <remarks/>
		public bool correlatorData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool correlatorDataSpecified;
		
		/// <remarks/>
		public bool subjectOfCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool subjectOfCallSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool conferencedCallInfoInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool conferencedCallInfoInAckSpecified;
		
		/// <remarks/>
		public bool privateDataInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataInAckSpecified;
		
		/// <remarks/>
		public bool deviceIDOnly;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceIDOnlySpecified;
		
		/// <remarks/>
		public bool ackModelMultiStep;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ackModelMultiStepSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class SingleStepTransferCaps {
		
		/// <remarks/>
		public bool accountCode;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool accountCodeSpecified;
		
		/// <remarks/>
		public bool authCode;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool authCodeSpecified;
		
		/// <remarks/>
		public bool correlatorData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool correlatorDataSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool subjectOfCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool subjectOfCallSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool reason;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool reasonSpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool connectionParameterInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool connectionParameterInAckSpecified;
		
		/// <remarks/>
		public bool endpointDeviceID;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool endpointDeviceIDSpecified;
		
		/// <remarks/>
		public bool resultionConnectionInformation;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool resultionConnectionInformationSpecified;
		
		/// <remarks/>
		public bool transferredCollInfoInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool transferredCollInfoInAckSpecified;
		
		/// <remarks/>
		public bool privateDataInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataInAckSpecified;
		
		/// <remarks/>
		public bool deviceIDOnly;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceIDOnlySpecified;
		
		/// <remarks/>
		public bool multipleDevices;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool multipleDevicesSpecified;
		
		/// <remarks/>
		public bool ackModelMultiStep;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ackModelMultiStepSpecified;
		
		/// <remarks/>
		public bool callCharacteristicsinRequest;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsinRequestSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class TransferCallCaps {
		
		/// <remarks/>
		public bool activeCallConnected;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool activeCallConnectedSpecified;
		
		/// <remarks/>
		public bool activeCallHold;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool activeCallHoldSpecified;
		
		/// <remarks/>
		public bool heldCallConnected;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool heldCallConnectedSpecified;
		
		/// <remarks/>
		public bool heldCallHold;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool heldCallHoldSpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool connectionsParameterInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool connectionsParameterInAckSpecified;
		
		/// <remarks/>
		public bool endpointDeviceID;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool endpointDeviceIDSpecified;
		
		/// <remarks/>
		public bool resultingConnectionInformation;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool resultingConnectionInformationSpecified;
		
		/// <remarks/>
		public bool transferredCallInfoInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool transferredCallInfoInAckSpecified;
		
		/// <remarks/>
		public bool privateDataInAck;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataInAckSpecified;
		
		/// <remarks/>
		public bool deviceIDOnly;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceIDOnlySpecified;
		
		/// <remarks/>
		public bool multipleDevices;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool multipleDevicesSpecified;
		
		/// <remarks/>
		public bool ackModelMultiStep;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ackModelMultiStepSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class CallControlEvtsList {
		
		/// <remarks/>
		public BridgedCaps bridged;
		
		/// <remarks/>
		public CallClearedCaps callCleared;
		
		/// <remarks/>
		public ConferencedCaps conferenced;
		
		/// <remarks/>
		public ConnectionClearedCaps connectionCleared;
		
		/// <remarks/>
		public DeliveredCaps delivered;
		
		/// <remarks/>
		public DigitsDialedCaps digitsDialed;
		
		/// <remarks/>
		public DivertedCaps diverted;
		
		/// <remarks/>
		public EstablishedCaps established;
		
		/// <remarks/>
		public FailedCaps failed;
		
		/// <remarks/>
		public HeldCaps held;
		
		/// <remarks/>
		public NetwCapsChangedCaps netwCapsChanged;
		
		/// <remarks/>
		public NetwReachedCaps netwReached;
		
		/// <remarks/>
		public OfferedCaps offered;
		
		/// <remarks/>
		public OriginatedCaps originated;
		
		/// <remarks/>
		public QueuedCaps queued;
		
		/// <remarks/>
		public RetrievedCaps retrieved;
		
		/// <remarks/>
		public ServiceInitiatedCaps serviceInitiated;
		
		/// <remarks/>
		public TransferredCaps transferred;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class BridgedCaps {
		
		/// <remarks/>
		public bool correlatorData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool correlatorDataSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool bridgedConnectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool bridgedConnectionInfoSpecified;
		
		/// <remarks/>
		public bool callLinkageData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callLinkageDataSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class CallClearedCaps {
		
		/// <remarks/>
		public bool correlatorData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool correlatorDataSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callLinkageData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callLinkageDataSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool callIDOnly;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callIDOnlySpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ConferencedCaps {
		
		/// <remarks/>
		public bool conferenceConnectionsEndpointDeviceID;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool conferenceConnectionsEndpointDeviceIDSpecified;
		
		/// <remarks/>
		public bool conferenceConnectionsresultingConnectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool conferenceConnectionsresultingConnectionInfoSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool bridgedConnectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool bridgedConnectionInfoSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool deviceHistory;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceHistorySpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ConnectionClearedCaps {
		
		/// <remarks/>
		public bool correlatorData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool correlatorDataSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool chargingInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingInfoSpecified;
		
		/// <remarks/>
		public bool numberUnitsNumberOfChargingUnits;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool numberUnitsNumberOfChargingUnitsSpecified;
		
		/// <remarks/>
		public bool numberUnitsTypeOfUnits;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool numberUnitsTypeOfUnitsSpecified;
		
		/// <remarks/>
		public bool numberUnitsNumberOfCurrencyUnits;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool numberUnitsNumberOfCurrencyUnitsSpecified;
		
		/// <remarks/>
		public bool typeOfChargingInfoSubTotal;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool typeOfChargingInfoSubTotalSpecified;
		
		/// <remarks/>
		public bool typeOfChargingInfoTotal;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool typeOfChargingInfoTotalSpecified;
		
		/// <remarks/>
		public bool chargingMultiplierAThousandth;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingMultiplierAThousandthSpecified;
		
		/// <remarks/>
		public bool chargingMultiplierAHundredth;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingMultiplierAHundredthSpecified;
		
		/// <remarks/>
		public bool chargingMultiplierATenth;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingMultiplierATenthSpecified;
		
		/// <remarks/>
		public bool chargingMultiplierOne;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingMultiplierOneSpecified;
		
		/// <remarks/>
		public bool chargingMultiplierTen;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingMultiplierTenSpecified;
		
		/// <remarks/>
		public bool chargingMultiplierHundred;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingMultiplierHundredSpecified;
		
		/// <remarks/>
		public bool chargingMultiplierThousand;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool chargingMultiplierThousandSpecified;
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool droppedConnectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool droppedConnectionInfoSpecified;
		
		/// <remarks/>
		public bool callLinkageData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callLinkageDataSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool deviceHistory;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceHistorySpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class DeliveredCaps {
		
		/// <remarks/>
		public bool originatingNIDConnection;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool originatingNIDConnectionSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool netwCallingDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCallingDeviceSpecified;
		
		/// <remarks/>
		public bool netwCalledDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCalledDeviceSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool connectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool connectionInfoSpecified;
		
		/// <remarks/>
		public bool subjectOfCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool subjectOfCallSpecified;
		
		/// <remarks/>
		public bool messageInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool messageInfoSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool deviceHistory;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceHistorySpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class DigitsDialedCaps {
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool netwCallingDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCallingDeviceSpecified;
		
		/// <remarks/>
		public bool netwCalledDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCalledDeviceSpecified;
		
		/// <remarks/>
		public bool diallingConnectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool diallingConnectionInfoSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class DivertedCaps {
		
		/// <remarks/>
		public bool callingDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callingDeviceSpecified;
		
		/// <remarks/>
		public bool calledDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool calledDeviceSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool connectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool connectionInfoSpecified;
		
		/// <remarks/>
		public bool netwCallingDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCallingDeviceSpecified;
		
		/// <remarks/>
		public bool netwCalledDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCalledDeviceSpecified;
		
		/// <remarks/>
		public bool subjectOfCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool subjectOfCallSpecified;
		
		/// <remarks/>
		public bool messageInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool messageInfoSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool deviceHistory;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceHistorySpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool sendsDivertedToAll;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool sendsDivertedToAllSpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class EstablishedCaps {
		
		/// <remarks/>
		public bool originatingNIDConnection;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool originatingNIDConnectionSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool netwCallingDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCallingDeviceSpecified;
		
		/// <remarks/>
		public bool netwCalledDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCalledDeviceSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool establishedConnectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool establishedConnectionInfoSpecified;
		
		/// <remarks/>
		public bool subjectOfCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool subjectOfCallSpecified;
		
		/// <remarks/>
		public bool messageInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool messageInfoSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool deviceHistory;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceHistorySpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}

	/// <remarks/>
	[GeneratedCodeAttribute("Director", "0.0.57.0")]
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class FailedCaps {
		
		/// <remarks/>
		public bool originatingNIDConnection;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool originatingNIDConnectionSpecified;
		
		/// <remarks/>
		public bool userData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool userDataSpecified;
		
		/// <remarks/>
		public bool servicesPermitted;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool servicesPermittedSpecified;
		
		/// <remarks/>
		public bool netwCallingDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCallingDeviceSpecified;
		
		/// <remarks/>
		public bool netwCalledDevice;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool netwCalledDeviceSpecified;
		
		/// <remarks/>
		public bool mediaCallCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool mediaCallCharacteristicsSpecified;
		
		/// <remarks/>
		public bool callCharacteristics;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callCharacteristicsSpecified;
		
		/// <remarks/>
		public bool failedConnectionInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool failedConnectionInfoSpecified;
		
		/// <remarks/>
		public bool subjectOfCall;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool subjectOfCallSpecified;
		
		/// <remarks/>
		public bool messageInfo;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool messageInfoSpecified;
		
		/// <remarks/>
		public bool languagePreferences;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool languagePreferencesSpecified;
		
		/// <remarks/>
		public bool deviceHistory;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool deviceHistorySpecified;
		
		/// <remarks/>
		public bool privateData;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool privateDataSpecified;
		
		/// <remarks/>
		public bool callIDOnly;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool callIDOnlySpecified;
		
		/// <remarks/>
		public bool locationInfoList;
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool locationInfoListSpecified;
	}
}
