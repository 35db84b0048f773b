namespace CSTALib {
using System.Xml.Serialization;
using System;
using System.Diagnostics;
using System.ComponentModel;
            

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
public partial class DataCollectionServList {
        
        /// <remarks/>
        public DataCollectedCaps dataCollected;
        
        /// <remarks/>
        public DataCollectionResumedCaps dataCollectionResumed;
        
        /// <remarks/>
        public DataCollectionSuspendedCaps dataCollectionSuspended;
        
        /// <remarks/>
        public ResumeDataCollectionCaps resumeDataCollection;
        
        /// <remarks/>
        public StartDataCollectionCaps startDataCollection;
        
        /// <remarks/>
        public StopDataCollectionCaps stopDataCollection;
        
        /// <remarks/>
        public SuspendDataCollectionCaps suspendDataCollection;
}
}
