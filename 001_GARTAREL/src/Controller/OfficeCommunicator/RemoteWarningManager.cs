/*
 * Relays warnings from WarningNotificationController to a caller-supplied callback as Warning,
 * Error or Information, passing on only the subject and dropping the title. Initialize must run
 * first: it stores the callback, registers this object as a view and starts the controller's
 * check. Before that, or with a null callback, every Show call does nothing.
 */
using Shared.Model;
using GARTAREL.Controller.Manager;

namespace GARTAREL.Controller.OfficeCommunicator
{
    class RemoteWarningManager : IWarningView
    {
        public delegate void NotificationLauncher(NotificationType notificationType, string subject);
        NotificationLauncher Launcher;

        public void Initialize(NotificationLauncher launcher)
        {
            Launcher = launcher;
            WarningNotificationController.Instance.AddView(this);
            WarningNotificationController.Instance.StartCheck();
        }

        public void ShowWarning(string title, string subject)
        {
            if( Launcher != null )
                Launcher(NotificationType.Warning, subject);
        }

        public void ShowError(string title, string subject)
        {
            if (Launcher != null)
                Launcher(NotificationType.Error, subject);
        }

        public void ShowNotification(string title, string subject)
        {
            if( Launcher != null )
                Launcher(NotificationType.Information, subject);
        }
    }
}
