namespace CSTALib {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public partial class DeviceIDFormat {
        
        /// <remarks/>
        public bool dialableDigitsAsterix;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsAsterixSpecified;
        
        /// <remarks/>
        public bool dialableDigitsHash;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsHashSpecified;
        
        /// <remarks/>
        public bool dialableDigitsABCD;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsABCDSpecified;
        
        /// <remarks/>
        public bool dialableDigitsExclamation;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsExclamationSpecified;
        
        /// <remarks/>
        public bool dialableDigitsP;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsPSpecified;
        
        /// <remarks/>
        public bool dialableDigitsT;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsTSpecified;
        
        /// <remarks/>
        public bool dialableDigitsComma;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsCommaSpecified;
        
        /// <remarks/>
        public bool dialableDigitsW;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsWSpecified;
        
        /// <remarks/>
        public bool dialableDigitsAt;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsAtSpecified;
        
        /// <remarks/>
        public bool dialableDigitsDollar;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsDollarSpecified;
        
        /// <remarks/>
        public bool dialableDigitsSemicolon;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsSemicolonSpecified;
        
        /// <remarks/>
        public bool sFReprExclamation;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprExclamationSpecified;
        
        /// <remarks/>
        public bool sFReprEt;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprEtSpecified;
        
        /// <remarks/>
        public bool sFReprSlash;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprSlashSpecified;
        
        /// <remarks/>
        public bool sFReprPercent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPercentSpecified;
        
        /// <remarks/>
        public bool sFReprNM;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprNMSpecified;
        
        /// <remarks/>
        public bool sFReprGeneric;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprGenericSpecified;
        
        /// <remarks/>
        public bool sFReprImplicitTON;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprImplicitTONSpecified;
        
        /// <remarks/>
        public bool sFReprPubTONUnkown;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONUnkownSpecified;
        
        /// <remarks/>
        public bool sFReprPubTONInternal;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONInternalSpecified;
        
        /// <remarks/>
        public bool sFReprPubTONNational;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONNationalSpecified;
        
        /// <remarks/>
        public bool sFReprPubTONSubscriber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONSubscriberSpecified;
        
        /// <remarks/>
        public bool sFReprPubTONAbbreviated;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONAbbreviatedSpecified;
        
        /// <remarks/>
        public bool sFReprPriTONUnknown;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONUnknownSpecified;
        
        /// <remarks/>
        public bool sFReprPriTONLevel3;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLevel3Specified;
        
        /// <remarks/>
        public bool sFReprPriTONLevel2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLevel2Specified;
        
        /// <remarks/>
        public bool sFReprPriTONLevel1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLevel1Specified;
        
        /// <remarks/>
        public bool sFReprPriTONLocal;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLocalSpecified;
        
        /// <remarks/>
        public bool sFReprPriTONAbbreviated;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONAbbreviatedSpecified;
        
        /// <remarks/>
        public bool sFReprOther;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprOtherSpecified;
        
        /// <remarks/>
        public bool deviceNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceNumberSpecified;
        
        /// <remarks/>
        public bool deviceIDTagPrivateNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDTagPrivateNumberSpecified;
        
        /// <remarks/>
        public bool deviceIDTagPrivateName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIDTagPrivateNameSpecified;
    }
}
