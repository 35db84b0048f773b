namespace GARTAREL.Controller
{
    public enum ExtStatus
    {
        Unknown                     = 0,
        Offline                     = 1,
        Online                      = 2,
        Invisible                   = 3,
        Busy                        = 4,
        BeRightBack                 = 5,
        Idle                        = 6,
        Away                        = 7,
        OnThePhone                  = 8,
        OutToLunch                  = 9,
        InAMeeting                  = 10,
        OutOfOffice                 = 11,
        DoNotDisturb                = 12,
        InAConference               = 13,
        AllowUrgentInterruptions    = 14,
        MayBeAvailable              = 15,
        Custom                      = 16
    }
}
