/*
 * Two-value switch that denies or allows a restart.
 */
namespace GARTAREL.Controller
{
    public enum RestartMode
    {
        Deny,
        Allow
    }
}
