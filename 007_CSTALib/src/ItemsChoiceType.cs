namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        autoInterruptible,
        
        /// <remarks/>
        babbleTimeout,
        
        /// <remarks/>
        currentGain,
        
        /// <remarks/>
        currentPosition,
        
        /// <remarks/>
        currentSpeed,
        
        /// <remarks/>
        currentState,
        
        /// <remarks/>
        currentVolume,
        
        /// <remarks/>
        duration,
        
        /// <remarks/>
        encodingAlgorithm,
        
        /// <remarks/>
        endSilence,
        
        /// <remarks/>
        filename,
        
        /// <remarks/>
        grammars,
        
        /// <remarks/>
        innerXml,
        
        /// <remarks/>
        interdigitTimeout,
        
        /// <remarks/>
        language,
        
        /// <remarks/>
        maxTimeout,
        
        /// <remarks/>
        mode,
        
        /// <remarks/>
        preflush,
        
        /// <remarks/>
        rejectionThreshold,
        
        /// <remarks/>
        retainAudio,
        
        /// <remarks/>
        samplingRate,
        
        /// <remarks/>
        silenceTimeout,
    }
}
