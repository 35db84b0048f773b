// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (Engine)
// and 005_GARTARELBrand (LyncRemoteController).
// What a Lync server provisions for the signed-in user: enterprise voice (telephony), audio/video, the dial plan that
// normalizes dial strings and the emergency numbers. The test plays the server and sets them; nothing is provisioned at first.
using System;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubMicrosoftUCExtensions : MicrosoftUCExtensions
    {
        public bool EnterpriseVoice { get; set; }
        public bool AudioVideo { get; set; }

        /// <summary>The dial plan: the normalized URI of a dial string, or null where no rule matches (the string is kept).</summary>
        public Func<string, string> DialPlan { get; set; } = dialString => null;

        public ISet<string> EmergencyNumbers { get; } = new HashSet<string>();

        public bool TelephonyEnabled() => EnterpriseVoice;
        public bool IsAudioVideoEnabled() => AudioVideo;
        public string NormalizeDialString(string dialString) => DialPlan(dialString) ?? dialString;
        public bool IsEmergencyDialString(string dialString) => EmergencyNumbers.Contains(dialString);
    }
}
