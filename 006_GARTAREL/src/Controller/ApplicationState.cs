namespace GARTAREL.Controller
{
    public enum ApplicationState
    {
        Success     = 0,
        Initializing    = 1,
        Failed          = 2
    }
}
