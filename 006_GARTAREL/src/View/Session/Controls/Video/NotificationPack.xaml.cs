/*
 * Manages the overlaid notices of a video session: one panel per session state, a warning that
 * hides itself on a timer, and an error that stays. Every method that changes a child's visibility
 * ends in checkVisibility, which recomputes whether anything is shown, keeps IsPanelVisible in
 * step and raises PanelVisibilityChange only when that answer flips.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Shared.Extension;
using Shared.Model;
using GARTARELBrand.Themes;
using System.Windows.Media.Animation;
using Shared.Common;
using Shared.Events;
using Shared.Model.Session2;



namespace GARTAREL.View.Session.Controls.Video
{
    /// <summary>
    /// Interaction logic for NotificationPack.xaml
    /// </summary>
    public partial class NotificationPack
    {
        public NotificationPack()
        {
            InitializeComponent();
            
            // Starts false so that the first panel to appear counts as a change and raises
            // PanelVisibilityChange.
            IsPanelVisible = false;
        }

        public bool IsPanelVisible { get; private set; }

        public event EventHandler PanelVisibilityChange;

        /// <summary>
        /// Height of the Calling panel, as measured in its last layout pass.
        /// </summary>
        public double PanelHeight { get { return Calling.ActualHeight; } }

        public void SetRemoteUsername(string username)
        {
            RemoteHold.User = username;
            Calling.User = username;
            Connecting.User = username;
            Ringing.User = username;
        }

        public void ShowStatePanel(SessionStatus state)
        {
            // Only the panel matching the state is shown; a state outside these six hides them
            // all. Hidden rather than Collapsed keeps each panel's layout space.
            Calling.Visibility = (state == SessionStatus.Calling) ? Visibility.Visible : Visibility.Hidden;
            Connecting.Visibility = (state == SessionStatus.Connecting) ? Visibility.Visible : Visibility.Hidden;
            Ringing.Visibility = (state == SessionStatus.Ringing) ? Visibility.Visible : Visibility.Hidden;
            Hold.Visibility = (state == SessionStatus.Hold) ? Visibility.Visible : Visibility.Hidden;
            RemoteHold.Visibility = (state == SessionStatus.RemoteHold) ? Visibility.Visible : Visibility.Hidden;
            Closed.Visibility = (state == SessionStatus.Closed) ? Visibility.Visible : Visibility.Hidden;
            checkVisibility();
        }

        public void ShowMessage(string title, string message, NotificationType type)
        {
            Warning.Message = message;
            Warning.Visibility = Visibility.Visible;
            // The converter maps the notification type to an icon; when it returns null the
            // previous icon stays.
            var iconUri = (Uri)(new Notification2Image()).Convert(type, null, null, null);
            if (iconUri != null) Warning.Icon = iconUri;
            checkVisibility();
            // Confirmations stay until something hides them; other types vanish after 10 seconds,
            // or after 20 for warnings.
            if (type == NotificationType.Confirmation)
                return;
            var vInterval = 10000;
            if(type == NotificationType.Warning)
                vInterval = 20000;
            
            // Each call starts its own timer, and whichever tick comes first hides the single
            // Warning control, whatever message it shows by then.
            var tm = new Timer { Interval = vInterval, Enabled = true };
            tm.Tick += (d, e) =>
                {
                    HideWarning();
                    tm.Stop();
                };
            tm.Start();
        }

        public void ShowError(string title, string message)
        {
            // An error replaces any warning and stays until HideAllMessages runs.
            HideAllMessages();
            Error.Message = message;
            Error.Visibility = Visibility.Visible;
            checkVisibility();
        }

        void HideWarning()
        {
            Warning.Visibility = Visibility.Hidden;
            checkVisibility();
        }

        public void HideAllMessages()
        {
            Warning.Visibility = Visibility.Hidden;
            Error.Visibility = Visibility.Hidden;
            checkVisibility();
        }

        private bool checkVisibility()
        {
            bool bVisibility = false;
            bVisibility |= Calling.Visibility == Visibility.Visible;
            bVisibility |= Connecting.Visibility == Visibility.Visible;
            bVisibility |= Ringing.Visibility == Visibility.Visible;
            bVisibility |= Hold.Visibility == Visibility.Visible;
            bVisibility |= RemoteHold.Visibility == Visibility.Visible;
            bVisibility |= Closed.Visibility == Visibility.Visible;
            bVisibility |= Warning.Visibility == Visibility.Visible;
            bVisibility |= Error.Visibility == Visibility.Visible;

            // Fires only on a change, so repeated shows or hides that leave the overall answer the
            // same raise no extra events.
            if (bVisibility != IsPanelVisible)
            {
                IsPanelVisible = bVisibility;
                PanelVisibilityChange.fire();
            }

            return bVisibility;
        }
    }
}
