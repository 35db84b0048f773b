/*
 * Contact error codes: contact in DND mode, or away.
 */
namespace GARTAREL.Controller.Manager
{
    public enum ContactErrorCode
    {
        ContactInDNDMode,
        ContactAway
    }
}
