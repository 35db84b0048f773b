/*
 * Lists conference lifecycle states from pending through active, finished and invalid.
 */
namespace ConferenceEngine
{
    public enum ConferenceState
    {
        PENDING,
        PREPARING,
        ACTIVE,
        ACTIVE_LIMITED_CAPACITY,
        FINISHED,
        INVALID,
    }
}
