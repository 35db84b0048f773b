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
    public class ChargingCaps {
        
        /// <remarks/>
        public bool numberUnitsNumberOfChargingUnits;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool numberUnitsNumberOfChargingUnitsSpecified;
        
        /// <remarks/>
        public bool numberUnitsTypeOfUnits;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool numberUnitsTypeOfUnitsSpecified;
        
        /// <remarks/>
        public bool numberUnitsNumberOfCurrencyUnits;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool numberUnitsNumberOfCurrencyUnitsSpecified;
        
        /// <remarks/>
        public bool typeOfChargingInfoSubTotal;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool typeOfChargingInfoSubTotalSpecified;
        
        /// <remarks/>
        public bool typeOfChargingInfoTotal;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool typeOfChargingInfoTotalSpecified;
        
        /// <remarks/>
        public bool chargingMultiplierAThousandth;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chargingMultiplierAThousandthSpecified;
        
        /// <remarks/>
        public bool chargingMultiplierAHundredth;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chargingMultiplierAHundredthSpecified;
        
        /// <remarks/>
        public bool chargingMultiplierATenth;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chargingMultiplierATenthSpecified;
        
        /// <remarks/>
        public bool chargingMultiplierOne;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chargingMultiplierOneSpecified;
        
        /// <remarks/>
        public bool chargingMultiplierTen;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chargingMultiplierTenSpecified;
        
        /// <remarks/>
        public bool chargingMultiplierHundred;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chargingMultiplierHundredSpecified;
        
        /// <remarks/>
        public bool chargingMultiplierThousand;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chargingMultiplierThousandSpecified;
        
        /// <remarks/>
        public bool privateData;
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool privateDataSpecified;
    }
}
