/*
 * Enumerates contact availability states for COM callers; explicit values keep the numbering
 * stable, and each mobile variant sits one above its base state.
 */
using System;
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    /// <summary>
    /// Enumeration of the available contact statuses
    /// </summary>
    [ComVisible(true), Guid("0A8E7050-963F-4111-9BF5-D77832B38FD7")]
    public enum ContactStatus
    {
        AVAILABLE = 0,
        AVAILABLE_MOBILE = 1,
        AWAY = 2,
        AWAY_MOBILE = 3,
        DND = 4,
        DND_MOBILE = 5,
        IN_MEETING = 6,
        IN_MEETING_MOBILE = 7,
        /// <summary>
        /// NOT_USING, OFFLINE and UNKNOWN have no mobile counterpart.
        /// </summary>
        NOT_USING = 8,
        OFFLINE = 9,
        UNKNOWN = 10,
    }
}
