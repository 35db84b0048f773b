/*
 * Single read-only flag reporting whether the user is active.
 */
namespace GARTAREL.View.Session.Controls.VButtons
{
    public interface IVideoButtons
    {
        bool IsUserActive { get; }
    }
}
