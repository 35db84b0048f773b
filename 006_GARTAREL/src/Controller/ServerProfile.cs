/*
 * Three server profile choices, each a distinct kind of server.
 */
namespace GARTAREL.Controller
{
    public enum ServerProfile
    {
        CallControl,
        LyncServer,
        Sccp
    }
}
