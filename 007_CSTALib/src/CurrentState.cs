namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum CurrentState {
        
        /// <remarks/>
        formed,
        
        /// <remarks/>
        dtmfDetected,
        
        /// <remarks/>
        play,
        
        /// <remarks/>
        playing,
        
        /// <remarks/>
        ready,
        
        /// <remarks/>
        record,
        
        /// <remarks/>
        review,
        
        /// <remarks/>
        speechDetected,
        
        /// <remarks/>
        started,
        
        /// <remarks/>
        stop,
        
        /// <remarks/>
        suspendPlay,
        
        /// <remarks/>
        suspendRecord,
    }
}
