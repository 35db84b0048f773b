/*
 * Describes a failed request for listener callbacks: engine error, SIP code, correlator data.
 */
namespace ConferenceEngine
{
    public interface IFailedCause
    {
        ConferenceEngineError Cause { get; }
        SIPErrorCode SipError        { get; }
        ICorrelatorData correlatorData { get; }
    }
}
