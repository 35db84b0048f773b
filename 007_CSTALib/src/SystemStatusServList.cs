using System.Xml.Serialization;

namespace CSTALib {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class SystemStatusServList {
        
        /// <remarks/>
        public ChangeSystemStatusFilterCaps changeSystemStatusFilter;
        
        /// <remarks/>
        public SystemRegisterCaps systemRegister;
        
        /// <remarks/>
        public SystemStatusRegisterAbortCaps systemStatusRegisterAbort;
        
        /// <remarks/>
        public SystemStatusRegisterCancelCaps systemStatusRegisterCancel;
        
        /// <remarks/>
        public RequestSystemStatusCaps requestSystemStatus;
        
        /// <remarks/>
        public SystemStatusCaps systemStatus;
        
        /// <remarks/>
        public SwFunctionCapsChangedCaps swFunctionCapsChanged;
        
        /// <remarks/>
        public SwFunctionDevicesChangedCaps swFunctionDevicesChanged;
        
        /// <remarks/>
        public GetRegistrationsCaps getRegistrations;
        
        /// <remarks/>
        public RegistrationInfoCaps registrationInfo;
    }
}
