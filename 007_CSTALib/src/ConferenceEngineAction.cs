namespace CSTALib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ConferenceEngineAction {
        
        /// <remarks/>
        CreateConference,
        
        /// <remarks/>
        ConvertCallToConference,
        
        /// <remarks/>
        MergeIntoConference,
        
        /// <remarks/>
        ClearConference,
        
        /// <remarks/>
        InviteParticipant,
        
        /// <remarks/>
        HangupParticipant,
        
        /// <remarks/>
        HoldCall,
        
        /// <remarks/>
        RetrieveCall,
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        JoinConference,
    }
}
