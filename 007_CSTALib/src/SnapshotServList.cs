using System.Xml.Serialization;

namespace CSTALib {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public class SnapshotServList {
        
        /// <remarks/>
        public SnapshotCallCaps snapshotCall;
        
        /// <remarks/>
        public SnapshotDeviceCaps snapshotDevice;
        
        /// <remarks/>
        public SnapshotCallDataCaps snapshotCallData;
        
        /// <remarks/>
        public SnapshotDeviceDataCaps snapshotDeviceData;
    }
}
