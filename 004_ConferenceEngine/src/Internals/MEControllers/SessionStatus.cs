using __MediaEngineLib = MediaEngineLib;
using ConferenceEngine.Internals.MECommon;
using ConferenceEngine.Internals.MediaEngine;
using ConferenceEngine.Internals.Misc;
using ConferenceEngineInternals = ConferenceEngine.Internals;
using ConferenceEngine.Internals.MeCall;
using ConferenceEngine.Common;

namespace ConferenceEngine.Internals.MEControllers
{
    internal enum SessionStatus
    {
        Created,
        Calling,
        Ringing,
        Connecting,
        InCall,
        Hold,
        RemoteHold,
        TransferOffered,
        TransferInProgress,
        TransferAccepted,
        Finished
    }

}
