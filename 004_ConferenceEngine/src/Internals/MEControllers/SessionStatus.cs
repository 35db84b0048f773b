/*
 * Names the states a media session can report: setup, in call, local or remote hold, the three
 * transfer stages, and finished.
 */
using __MediaEngineLib = MediaEngineLib;
using ConferenceEngine.Internals.MECommon;
using ConferenceEngineInternals = ConferenceEngine.Internals;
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
