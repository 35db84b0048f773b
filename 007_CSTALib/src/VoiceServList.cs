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
public partial class VoiceServList {
        
        /// <remarks/>
        public ActivateCaps activate;
        
        /// <remarks/>
        public ClearCaps clear;
        
        /// <remarks/>
        public DeactivateCaps deactivate;
        
        /// <remarks/>
        public ConcatenateMsgCaps concatenateMsg;
        
        /// <remarks/>
        public DeleteMsgCaps deleteMsg;
        
        /// <remarks/>
        public QueueServiceCaps queueService;
        
        /// <remarks/>
        public PlayMsgCaps playMsg;
        
        /// <remarks/>
        public QueryVoiceAttribCaps queryVoiceAttrib;
        
        /// <remarks/>
        public RecordMsgCaps recordMsg;
        
        /// <remarks/>
        public RepositionCaps reposition;
        
        /// <remarks/>
        public ResumeCaps resume;
        
        /// <remarks/>
        public ReviewCaps review;
        
        /// <remarks/>
        public StartCaps start;
        
        /// <remarks/>
        public SetVoiceAttribCaps setVoiceAttrib;
        
        /// <remarks/>
        public StopCaps stop;
        
        /// <remarks/>
        public SuspendCaps suspend;
        
        /// <remarks/>
        public SynthesizeMsgCaps synthesizeMsg;
}
}
