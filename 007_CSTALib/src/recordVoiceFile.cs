namespace CSTALib
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public partial class VoiceAttributeChangedEvent {
        
        /// <remarks/>
        public string monitorCrossRefID;
        
        /// <remarks/>
        public ConnectionID connection;
        
        /// <remarks/>
        public string message;
        
        /// <remarks/>
        public string resource;
        
        /// <remarks/>
        public Volume playVolume;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string recordingGain;
        
        /// <remarks/>
        public long speed;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speedSpecified;
        
        /// <remarks/>
        public long currentPosition;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentPositionSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("grammars")]
        public VoiceAttributeChangedEventGrammars[] grammars;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="language")]
        public string language;
        
        /// <remarks/>
        public VoiceAttributeChangedEventMode mode;
        
        /// <remarks/>
        public bool retainAudio;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retainAudioSpecified;
        
        /// <remarks/>
        public float silenceTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool silenceTimeoutSpecified;
        
        /// <remarks/>
        public float maxTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTimeoutSpecified;
        
        /// <remarks/>
        public float babbleTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool babbleTimeoutSpecified;
        
        /// <remarks/>
        public float endSilence;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endSilenceSpecified;
        
        /// <remarks/>
        public float rejectionThreshold;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionThresholdSpecified;
        
        /// <remarks/>
        public bool autoInterruptible;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoInterruptibleSpecified;
        
        /// <remarks/>
        public System.Xml.XmlElement innerXml;
        
        /// <remarks/>
        public float interdigitTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interdigitTimeoutSpecified;
        
        /// <remarks/>
        public bool preflush;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool preflushSpecified;
        
        /// <remarks/>
        public EventCause cause;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified;
        
        /// <remarks/>
        public ServicesPermitted servicesPermitted;
        
        /// <remarks/>
        public CSTACommonArguments extensions;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public partial class SetSpeakerVolume {
        
        /// <remarks/>
        public DeviceID device;

        /// <remarks/>
        public string auditoryApparatus;

        /// <remarks/>
        public Volume speakerVolume;

        /// <remarks/>
        public CSTACommonArguments extensions;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IsNullable=false)]
    public partial class SetSpeakerVolumeResponse {
        
        /// <remarks/>
        public CSTACommonArguments extensions;
    }
}
