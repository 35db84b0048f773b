/*
 * Message sink with three levels: warning, error and notification, each taking a title and
 * subject.
 */
namespace GARTAREL.Controller.Manager
{
    public interface IWarningView
    {
        void ShowWarning(string title, string subject);
        void ShowError(string title, string subject);
        void ShowNotification(string title, string subject);
    }
}
