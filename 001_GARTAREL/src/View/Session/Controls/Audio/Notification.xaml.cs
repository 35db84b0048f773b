namespace GARTAREL.View.Session.Controls.Audio {
    using Shared.Model.Session2;
    using GARTAREL.View.Session.Controls.Video;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// Interaction logic for Notification.xaml
    /// </summary>
    public partial class Notification : UserControl, INotifications {
        /// <summary>
        /// The possible labels to be displayed.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(Notification), new PropertyMetadata(""));

        /// <summary>
        /// Constructor, initializes the compomenent.
        /// </summary>
        public Notification() {
            // NotificationPack is created by InitializeComponent, so it must run before the
            // subscription below.
            this.InitializeComponent();
            // The handler is subscribed once for the control's lifetime and keeps the pack's
            // Visibility in step with IsPanelVisible.
            this.NotificationPack.PanelVisibilityChange += OnNotificationPackVisibilityChange;
        }

        /// <summary>
        /// The notification message to be displayed.
        /// </summary>
        public string Message {
            // The default is an empty string, so a reader only gets null if null was set
            // explicitly.
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        /// <summary>
        /// Update the panel with the username of the remote on the other end of media session. Shows a LOADING... Message if empty.
        /// </summary>
        /// <param name="username">The username to be used.</param>
        public void SetRemoteUsername(string username) {
            this.NotificationPack.SetRemoteUsername(username);
        }

        /// <summary>
        /// Assigns an new state to the session. If the state is Connected, this will Hide the panel.
        /// Else set the Message with the new state.
        /// </summary>
        /// <param name="state">The new session state.</param>
        public void ShowState(SessionStatus state) {
            // Hiding or showing the panel for each state is left to NotificationPack.
            this.NotificationPack.ShowStatePanel(state);
        }

        /// <summary>
        /// Shows a Warning message with a label and a subject.
        /// </summary>
        /// <param name="title">Warning message label.</param>
        /// <param name="subject">Warning message subject.</param>
        public void ShowWarning(string title, string subject) {
            // This differs from ShowPermanentWarning only in the NotificationType passed.
            this.NotificationPack.ShowMessage(title, subject, Shared.Model.NotificationType.Warning);
        }

        /// <summary>
        /// Shows a Warning message with a label and a subject that stays until the messages are hidden.
        /// </summary>
        /// <param name="title">Warning message label.</param>
        /// <param name="subject">Warning message subject.</param>
        public void ShowPermanentWarning(string title, string subject) {
            this.NotificationPack.ShowMessage(title, subject, Shared.Model.NotificationType.PermanentWarning);
        }

        /// <summary>
        /// Shows a Error message with the title and subject.
        /// </summary>
        /// <param name="title">Error message title.</param>
        /// <param name="subject">Error message subject.</param>
        public void ShowError(string title, string subject) {
            // Errors go through a dedicated ShowError call rather than ShowMessage with a type.
            this.NotificationPack.ShowError(title, subject);
        }

        /// <summary>
        /// Shows a generic Notification message with a label and a subject.
        /// </summary>
        /// <param name="title">Notification message label.</param>
        /// <param name="subject">Notification message subject.</param>
        public void ShowNotification(string title, string subject) {
            this.NotificationPack.ShowMessage(title, subject, Shared.Model.NotificationType.Information);
        }

        /// <summary>
        /// Hides all displayed notification message.
        /// </summary>
        public void HideAllMessages() {
            this.NotificationPack.HideAllMessages();
        }

        /// <summary>
        /// Event triggered to check if the notification pack has no information to display.
        /// </summary>
        /// <param name="sender">The object sender.</param>
        /// <param name="e">The arguments of this event.</param>
        private void OnNotificationPackVisibilityChange(object sender, EventArgs e) {
            // Collapsed rather than Hidden, so the pack takes no layout space while it has nothing
            // to show.
            if (this.NotificationPack.IsPanelVisible) {
                this.NotificationPack.Visibility = Visibility.Visible;
            } else {
                this.NotificationPack.Visibility = Visibility.Collapsed;
            }
        }
    }
}
