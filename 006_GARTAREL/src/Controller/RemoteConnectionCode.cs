/*
 * Remote connection outcomes: connected, disconnected, pending, or a named failure cause.
 */
namespace GARTAREL.Controller
{
    public enum RemoteConnectionCode
    {
        Connected,
        NotConnected,
        Disconnected,
        RemoteRmepVersionMismatch,
        InitializationPending,
        RemoteRmepMoreThanOneSession,
        RemoteRmepNotInitialized,
        MEHostNotFound
    }
}
