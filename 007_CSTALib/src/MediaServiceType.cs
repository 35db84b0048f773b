namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
    public enum MediaServiceType {
        
        /// <remarks/>
        cstaVoiceUnit,
        
        /// <remarks/>
        dataModem,
        
        /// <remarks/>
        digitalDataIsochronousIeee1394,
        
        /// <remarks/>
        digitalDataIsochronousGeoport,
        
        /// <remarks/>
        digitalDataIsochronousIeeeAtm,
        
        /// <remarks/>
        digitalDataIsochronousIeeeIsdn,
        
        /// <remarks/>
        digitalDataApi,
        
        /// <remarks/>
        ectfS100MediaServicesDefault,
        
        /// <remarks/>
        ectfS100MediaServicesAppServices,
        
        /// <remarks/>
        cstaIVRScript1,
        
        /// <remarks/>
        cstaIVRScript2,
        
        /// <remarks/>
        cstaIVRScript3,
        
        /// <remarks/>
        cstaIVRScript4,
        
        /// <remarks/>
        cstaIVRScript5,
        
        /// <remarks/>
        cstaIVRScript6,
        
        /// <remarks/>
        cstaIVRScript7,
        
        /// <remarks/>
        cstaIVRScript8,
        
        /// <remarks/>
        cstaIVRScript9,
        
        /// <remarks/>
        cstaIVRScript10,
        
        /// <remarks/>
        liveSoundCaptureAnalog,
        
        /// <remarks/>
        liveSoundTransmitAnalog,
        
        /// <remarks/>
        liveSoundCaptureIeee1394,
        
        /// <remarks/>
        liveSoundTransmitIeee1394,
        
        /// <remarks/>
        liveSoundCaptureTransmitGeoport,
        
        /// <remarks/>
        liveSoundCaptureTransmitAtm,
        
        /// <remarks/>
        liveSoundCaptureTransmitISDN,
        
        /// <remarks/>
        soundCaptureTransmitADPCM,
        
        /// <remarks/>
        soundCaptureTransmitApi,
        
        /// <remarks/>
        usb,
        
        /// <remarks/>
        sfSpecific1,
        
        /// <remarks/>
        sfSpecific2,
        
        /// <remarks/>
        sfSpecific3,
        
        /// <remarks/>
        sfSpecific4,
        
        /// <remarks/>
        sfSpecific5,
        
        /// <remarks/>
        sfSpecific6,
        
        /// <remarks/>
        sfSpecific7,
        
        /// <remarks/>
        sfSpecific8,
        
        /// <remarks/>
        sfSpecific9,
        
        /// <remarks/>
        sfSpecific10,
    }
}
