using System;
using System.Xml.Serialization;

namespace CSTALib
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("Director", "0.0.57.0")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [XmlRoot(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    public partial class DivertedEvent
    {
        /// <remarks/>
        public string monitorCrossRefID;

        /// <remarks/>
        public ConnectionID connection;

        /// <remarks/>
        public SubjectDeviceID divertingDevice;

        /// <remarks/>
        public SubjectDeviceID newDestination;

        /// <remarks/>
        public CallingDeviceID callingDevice;

        /// <remarks/>
        public CalledDeviceID calledDevice;

        /// <remarks/>
        public RedirectionDeviceID lastRedirectionDevice;

        /// <remarks/>
        public LocalConnectionState localConnectionInfo;

        /// <remarks/>
        [XmlIgnore()]
        public bool localConnectionInfoSpecified;

        /// <remarks/>
        public CorrelatorData correlatorData;

        /// <remarks/>
        public UserData userData;

        /// <remarks/>
        public EventCause cause;

        /// <remarks/>
        public ServicesPermitted servicesPermitted;

        /// <remarks/>
        public MediaCallCharacteristics mediaCallCharacteristics;

        /// <remarks/>
        public CallCharacteristics callCharacteristics;

        /// <remarks/>
        public ConnectionInformation connectionInfo;

        /// <remarks/>
        public NetworkCallingDeviceID networkCallingDevice;

        /// <remarks/>
        public NetworkCalledDeviceID networkCalledDevice;

        /// <remarks/>
        public AssociatedCallingDeviceID associatedCallingDevice;

        /// <remarks/>
        public AssociatedCalledDeviceID associatedCalledDevice;

        /// <remarks/>
        public CallLinkageData callLinkageData;

        /// <remarks/>
        public string subjectOfCall;

        /// <remarks/>
        [XmlArrayItem("messageInfoItem", IsNullable = false)]
        public MessageInfoItem[] messageInfo;

        /// <remarks/>
        public string languagePreferences;

        /// <remarks/>
        [XmlArrayItem(IsNullable = false)]
        public DeviceHistoryListItem[] deviceHistory;

        /// <remarks/>
        [XmlArrayItem("locationInfoEntry", IsNullable = false)]
        public LocationInfo[] locationInfoList;

        /// <remarks/>
        public CSTACommonArguments extensions;
    }
}
