/*
 * Result codes for the CSTA serializer; Success is zero, and the rest name failures.
 */
namespace ConferenceEngine.Internals.CSTASerializer
{
    enum errorCode
    {
        Success = 0,
        CSTACommandAbsent,
        UnknownCSTACommand,
        XMLDeserializeError,
        XMLSerializeError
    }
}
