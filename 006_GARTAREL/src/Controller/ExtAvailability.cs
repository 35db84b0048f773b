namespace GARTAREL.Controller
{
    public enum ExtAvailability
    {
        Available       = 0,
        Inactive        = 1,
        Away            = 2,
        BeRightBack     = 3,
        BusyIdle        = 4,
        Busy            = 5,
        InAMeeting      = 6,
        DoNotDisturb    = 7,
        Offline         = 8,
        Unknown         = 9
    }
}
