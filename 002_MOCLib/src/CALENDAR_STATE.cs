/*
 * Numbers calendar states 0 through 5; NOT_AVAILABLE is zero, so a default-initialized field of
 * this type holds it.
 */
namespace MOCLib
{
    using System.Runtime.CompilerServices;

    /// <summary>
    ///     Calendar State of a user
    /// </summary>
    public enum CALENDAR_STATE
    {
        CALENDAR_STATE_NOT_AVAILABLE = 0,
        CALENDAR_STATE_FREE = 0x01,
        CALENDAR_STATE_TENTATIVE = 0x02,
        CALENDAR_STATE_NOTWORKING = 0x03,
        CALENDAR_STATE_BUSY = 0x04,
        CALENDAR_STATE_OUT_OF_OFFICE = 0x05,
    }
}
