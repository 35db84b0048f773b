using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace CSTALib {
    /// <remarks/>
    [GeneratedCodeAttribute("Director", "0.0.57.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class CallInformationCaps {
        
        /// <remarks/>
        public bool callingDevice;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool callingDeviceSpecified;
        
        /// <remarks/>
        public bool accountInfo;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool accountInfoSpecified;
        
        /// <remarks/>
        public bool authorisatinonCode;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool authorisatinonCodeSpecified;
        
        /// <remarks/>
        public bool correlatorData;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool correlatorDataSpecified;
        
        /// <remarks/>
        public bool servicesPermitted;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified;
        
        /// <remarks/>
        public bool userData;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool userDataSpecified;
        
        /// <remarks/>
        public bool callQualifyingData;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool callQualifyingDataSpecified;
        
        /// <remarks/>
        public bool connectionInfo;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool connectionInfoSpecified;
        
        /// <remarks/>
        public bool callLinkageData;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool callLinkageDataSpecified;
        
        /// <remarks/>
        public bool callCharacteristics;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified;
        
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
        public bool genCallInfoForOutdatedConnID;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool genCallInfoForOutdatedConnIDSpecified;
        
        /// <remarks/>
        public bool deviceInfo;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool deviceInfoSpecified;
    }
}
