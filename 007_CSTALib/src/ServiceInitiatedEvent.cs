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
    public partial class ServiceInitiatedEvent : CSTACommand
    {
        /// <remarks/>
        public string monitorCrossRefID;

        /// <remarks/>
        public ConnectionID initiatedConnection;
        
        /// <remarks/>
        public SubjectDeviceID initiatingDevice;
        
        /// <remarks/>
        public CalledDeviceID calledDevice;
        
        /// <remarks/>
        public LocalConnectionState localConnectionInfo;
        
        /// <remarks/>
        [XmlIgnore()]
        public bool localConnectionInfoSpecified;
        
        /// <remarks/>
        public CorrelatorData correlatorData;
        
        /// <remarks/>
        public EventCause cause;

        /// <remarks/>
        public ServicesPermitted servicesPermitted;

        /// <remarks/>
        public MediaCallCharacteristics mediaCallCharacteristics;

        /// <remarks/>
        public CallCharacteristics callCharacteristics;

        /// <remarks/>
        public ConnectionInformation initiatedConnectionInfo;
        
        /// <remarks/>
        public NetworkCallingDeviceID networkCallingDevice;
        
        /// <remarks/>
        public NetworkCalledDeviceID networkCalledDevice;
        
        /// <remarks/>
        public AssociatedCallingDeviceID associatedCallingDevice;
        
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
        [XmlArrayItem("locationInfoEntry", IsNullable = false)]
        public LocationInfo[] locationInfoList;
        
        /// <remarks/>
        public CSTACommonArguments extensions;
    }
}
