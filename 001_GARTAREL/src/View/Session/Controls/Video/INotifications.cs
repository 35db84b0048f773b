/*
 * Lets callers push session state, the remote username and titled warning, error or notification
 * messages to a video view, and clear them.
 */
using Shared.Model.Session2;

namespace GARTAREL.View.Session.Controls.Video
{
    public interface INotifications
    {       
        void SetRemoteUsername(string username);
        void ShowState(SessionStatus state);
        void ShowWarning(string title, string subject);
        void ShowError(string title, string subject);
        void ShowNotification(string title, string subject);
        void HideAllMessages();     
    }
}
