using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

namespace CSTALib
{
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [DebuggerStepThroughAttribute()]
    [XmlRootAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable = false)]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [DesignerCategoryAttribute("code")]
    #pragma warning disable 1591
    [Serializable]
    public partial class ConferencedEvent
    {
        
        /// <remarks />
        public string monitorCrossRefID;
        
        /// <remarks />
        public ConnectionID primaryOldCall;
        
        /// <remarks />
        public ConnectionID secondaryOldCall;
        
        /// <remarks />
        public SubjectDeviceID conferencingDevice;
        
        /// <remarks />
        public SubjectDeviceID addedParty;
        
        /// <remarks />
        [XmlArrayItemAttribute("connectionListItem", IsNullable = false)]
        public ConnectionListItem[] conferenceConnections;
        
        /// <remarks />
        public LocalConnectionState localConnectionInfo;
        
        /// <remarks />
        [XmlIgnore()]
        public bool localConnectionInfoSpecified;
        
        /// <remarks />
        public CorrelatorData correlatorData;
        
        /// <remarks />
        public UserData userData;
        
        /// <remarks />
        public EventCause cause;
        
        /// <remarks />
        public ServicesPermitted servicesPermitted;
        
        /// <remarks />
        public MediaCallCharacteristics mediaCallCharacteristics;
        
        /// <remarks />
        public CallCharacteristics callCharacteristics;
        
        /// <remarks />
        public CallLinkageDataList callLinkageDataList;
        
        /// <remarks />
        public string languagePreferences;
        
        /// <remarks />
        [XmlArrayItemAttribute(IsNullable = false)]
        public DeviceHistoryListItem[] deviceHistory;
        
        /// <remarks />
        [XmlArrayItemAttribute("locationInfoEntry", IsNullable = false)]
        public LocationInfo[] locationInfoList;
        
        /// <remarks />
        public CSTACommonArguments extensions;
        
        /// <remarks />
        public ConferencedEvent(){}
    }
}
