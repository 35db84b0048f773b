namespace GARTAREL.View.CallHistory
{
    /// <summary>
    /// Indicates the last call direction in call hisotry for specific contact
    /// </summary>
    public enum CallHistoryCallType
    {
        Missed,
        Incoming,
        Outgoing
    }

    /// <summary>
    /// Members run from Today to Older, and the weekday entries run backward from Saturday to
    /// Sunday.
    /// </summary>
    public enum CallHistoryGrouping
    {
        Today,
        Yesterday,
        Saturday,
        Friday,
        Thursday,
        Wednesday,
        Tuesday,
        Monday,
        Sunday,
        LastWeek,
        TwoWeeksAgo,
        ThreeWeeksAgo,
        LastMonth,
        Older
    }
}
