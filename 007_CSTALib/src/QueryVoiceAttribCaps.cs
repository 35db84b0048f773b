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
public partial class QueryVoiceAttribCaps {
        
        /// <remarks/>
        public bool messageToQuery;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageToQuerySpecified;
        
        /// <remarks/>
        public bool resource;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceSpecified;
        
        /// <remarks/>
        public bool attribToQueryEncodingAlgorithm;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryEncodingAlgorithmSpecified;
        
        /// <remarks/>
        public bool attribToQuerySamplingRate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQuerySamplingRateSpecified;
        
        /// <remarks/>
        public bool attribToQueryDuration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryDurationSpecified;
        
        /// <remarks/>
        public bool attribToQueryFilename;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryFilenameSpecified;
        
        /// <remarks/>
        public bool attribToQueryCurrentPosition;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentPositionSpecified;
        
        /// <remarks/>
        public bool attribToQueryCurrentSpeed;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentSpeedSpecified;
        
        /// <remarks/>
        public bool attribToQueryCurrentVolume;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentVolumeSpecified;
        
        /// <remarks/>
        public bool attribToQueryCurrentLevel;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentLevelSpecified;
        
        /// <remarks/>
        public bool attribToQueryCurrentState;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentStateSpecified;
        
        /// <remarks/>
        public bool attribToQueryGrammars;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryGrammarsSpecified;
        
        /// <remarks/>
        public bool attribToQueryLanguage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryLanguageSpecified;
        
        /// <remarks/>
        public bool attribToQueryMode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryModeSpecified;
        
        /// <remarks/>
        public bool attribToQueryRetainAudio;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryRetainAudioSpecified;
        
        /// <remarks/>
        public bool attribToQuerySilenceTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQuerySilenceTimeoutSpecified;
        
        /// <remarks/>
        public bool attribToQueryMaxTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryMaxTimeoutSpecified;
        
        /// <remarks/>
        public bool attribToQueryBabbleTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryBabbleTimeoutSpecified;
        
        /// <remarks/>
        public bool attribToQueryEndSilence;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryEndSilenceSpecified;
        
        /// <remarks/>
        public bool attribToQueryRejectionThreshold;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryRejectionThresholdSpecified;
        
        /// <remarks/>
        public bool attribToQueryAutoInterruptable;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryAutoInterruptableSpecified;
        
        /// <remarks/>
        public bool attribToQueryInnerXML;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryInnerXMLSpecified;
        
        /// <remarks/>
        public bool attribToQueryInterdigitTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryInterdigitTimeoutSpecified;
        
        /// <remarks/>
        public bool attribToQueryPreflush;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryPreflushSpecified;
        
        /// <remarks/>
        public bool connection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified;
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmADPCM6K;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmADPCM6KSpecified;
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmADPCM8K;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmADPCM8KSpecified;
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmMuLawPCM6K;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmMuLawPCM6KSpecified;
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmALawPCM6K;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmALawPCM6KSpecified;
        
        /// <remarks/>
        public bool attribInAckSamplingRate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckSamplingRateSpecified;
        
        /// <remarks/>
        public bool attribInAckDuration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckDurationSpecified;
        
        /// <remarks/>
        public bool attribInAckFilename;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckFilenameSpecified;
        
        /// <remarks/>
        public bool attribInAckCurrentPosition;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentPositionSpecified;
        
        /// <remarks/>
        public bool attribInAckCurrentSpeed;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentSpeedSpecified;
        
        /// <remarks/>
        public bool attribInAckCurrentVolumeAbs;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentVolumeAbsSpecified;
        
        /// <remarks/>
        public bool attribInAckCurrentGain;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentGainSpecified;
        
        /// <remarks/>
        public bool attribInAckCurrentState;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentStateSpecified;
        
        /// <remarks/>
        public bool attribInAckGrammars;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckGrammarsSpecified;
        
        /// <remarks/>
        public bool attribInAckLanguage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckLanguageSpecified;
        
        /// <remarks/>
        public bool attribInAckMode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckModeSpecified;
        
        /// <remarks/>
        public bool attribInAckRetainAudio;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckRetainAudioSpecified;
        
        /// <remarks/>
        public bool attribInAckSilenceTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckSilenceTimeoutSpecified;
        
        /// <remarks/>
        public bool attribInAckMaxTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckMaxTimeoutSpecified;
        
        /// <remarks/>
        public bool attribInAckBabbleTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckBabbleTimeoutSpecified;
        
        /// <remarks/>
        public bool attribInAckEndSilence;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEndSilenceSpecified;
        
        /// <remarks/>
        public bool attribInAckRejectionThreshold;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckRejectionThresholdSpecified;
        
        /// <remarks/>
        public bool attribInAckAutoInterruptable;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckAutoInterruptableSpecified;
        
        /// <remarks/>
        public bool attribInAckInnerXML;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckInnerXMLSpecified;
        
        /// <remarks/>
        public bool attribInAckInterdigitTimeout;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckInterdigitTimeoutSpecified;
        
        /// <remarks/>
        public bool attribInAckPreflush;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckPreflushSpecified;
        
        /// <remarks/>
        public bool privateDataInAck;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified;
}
}
