using ConferenceEngine.Internals.MECommon;
using ConferenceEngineInternals = ConferenceEngine.Internals;
using MediaEngineLib;
using ConferenceEngine.Common;

namespace ConferenceEngine
{
	/// <summary>
    /// Provides the participant interface.
    /// </summary>
    public interface IParticipant
    {
        /// <summary>
        /// Get state of the participant.
        /// </summary>
        ParticipantState State { get; }

        /// <summary>
        /// Get mode of the participant.
        /// </summary>
        ParticipantMode Mode { get; }

        /// <summary>
        /// Get URI
        /// </summary>
        ParticipantURI Address { get; }

        /// <summary>
        /// Get Muting state
        /// </summary>
        bool Muting { get; }

        /// <summary>
        /// Participant actions. ISupportedFeatures reports whether the device supports each one.
        /// Hold, Resume and HangUp failures also arrive through IConferenceListener; Mute and
        /// UnMute have no failure callback.
        /// </summary>
        ConferenceEngineError Hold();

        ConferenceEngineError Resume();

        ConferenceEngineError HangUp();

        ConferenceEngineError Mute();

        ConferenceEngineError UnMute();

        /// <summary>
        /// This method validates that the Address (>Called Party ID > Dialed Party Number in API) was identified
        /// If it was identified it means that it is a local endpoint
        /// If it wasn't it means that it is a remote endpoint.
        /// </summary>
        /// <returns>indication if it is a local endpoint</returns>
        bool IsLocalEndpoint();

        /// <summary>
        /// This Method should be used to check if IParticipant item is equal to the IParticipant item in the argument
        /// </summary>
        /// <param name="part">IParticipant item to check equality to</param>
        /// <returns>indication if part is equal</returns>
        bool isEqual(IParticipant part);
    }

    /// <summary>
    /// Describes the state of the participant.
    /// </summary>
    public enum ParticipantState
    {
        /// <summary>
        /// Values are explicit. The three hold states tell apart which side placed the hold: local,
        /// remote or both.
        /// </summary>
        IDLE = 0,
        INVITING = 1,
        RINGING = 2,
        ESTABLISHED = 3,
        LOCAL_HOLD = 4,
        REMOTE_HOLD = 5,
        MUTUAL_HOLD = 6,
        FINISHED = 7,
        INVALID = 8 
    }

    /// <summary>
    /// Describes the mode of the participant.
    /// </summary>
    public enum ParticipantMode
    {
        /// <brif>participant's call has no media or queue for this call ringing.
        /// </brif>
        UNKNOWN,
        /// <summary>
        /// UNKNOWN takes the implicit value 0, so an unset ParticipantMode reads as UNKNOWN.
        /// </summary>
        AUDIO_ONLY,
        VIDEO_ONLY,
        AUDIO_VIDEO
    }

    /// <summary>
    /// Exposes capabilities that device support as conference capabilities.
    /// </summary>
    public interface ISupportedFeatures
    {
        /// <summary>
        /// Each method pairs with one operation, for example isHoldSupported with IParticipant.Hold
        /// and isConferenceLockSupported with LockConference.
        /// </summary>
        bool isHoldSupported();
        bool isResumeSupported();
        bool isHangUpSupported();
        bool isMuteSupported();
        bool isConferenceTerminationSupported();
        bool isConferenceLockSupported();
        bool isMakeCallSupported();

    }

    /// <summary>
    /// This struct represents codes of failure that can be received from GM library
    /// </summary>
    public enum SIPErrorCode
    {
        /// <summary>
        /// These are small indexes from 0 to 12, not numeric SIP response codes, so a SIP status
        /// must be mapped before it is stored here.
        /// </summary>
        SEC_OK = 0,
        SEC_REDIRECTION = 1,
        SEC_BAD_REQUEST = 2,
        SEC_UNAUTHORIZED = 3,
        SEC_FORBIDDEN = 4,
        SEC_NOT_FOUND = 5,
        SEC_NOT_ACCEPTABLE = 6,
        SEC_BUSY_HERE = 7,
        SEC_REQUEST_TERMINATED = 8,
        SEC_NOT_ACCEPTABLE_HERE = 9,
        SEC_OTHER_ERROR = 10,
        SEC_INTERNAL_ERROR = 11,
        SEC_GENERAL_FAILURE = 12
    }
}
