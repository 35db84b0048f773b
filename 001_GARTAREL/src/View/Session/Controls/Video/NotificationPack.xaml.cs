/*
 * Shows one call-state panel at a time, plus a warning or notification line and an error line,
 * inside a stacked notification area, and reports when the area as a whole becomes shown or
 * hidden. ShowStatePanel, ShowMessage, ShowError and the hide methods each change child
 * visibilities and then call checkVisibility. That method recomputes IsPanelVisible and raises
 * PanelVisibilityChange only when the value changes. Non-permanent messages hide themselves
 * through a single WinForms timer kept in warningTimer, which is replaced by every new message.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Forms = System.Windows.Forms;
using GARTAREL.Properties;
using GARTARELBrand.Themes;
using Shared.Events;
using Shared.Model;
using Shared.Model.Session2;
using Timer = System.Timers.Timer;
namespace GARTAREL.View.Session.Controls.Video
{
    /// <summary>
    /// Interaction logic for NotificationPack.xaml
    /// </summary>
    public partial class NotificationPack : UserControl
    {
        /// <summary>
        /// Indicates whether the hosting panel has to be visible
        /// </summary>
        public bool IsPanelVisible { get; private set; }

        public NotificationPack()
        {
            InitializeComponent();
            IsPanelVisible = false;
        }

        #region INotificationPanel event handling
        
        /// <summary>
        /// Backing delegate for PanelVisibilityChange. The accessors below are marked Synchronized,
        /// so adding and removing handlers lock on this instance.
        /// </summary>
        private EventHandler ev;

        private Forms.Timer warningTimer;

        public event EventHandler PanelVisibilityChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ev += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ev -= value; }
        }

        /// <summary>
        /// Taken from the Calling panel's rendered height, so it reads zero before layout has run.
        /// </summary>
        public double PanelHeight
        {
            get { return Calling.ActualHeight; }
        }

        #endregion

        #region INotificationPanel methods implementation
     
        public void SetRemoteUsername(string username)
        {
             RemoteHold.User = username;
             Calling.User = username;
             Connecting.User = username;
             Ringing.User = username;
        }

        /// <summary>
        /// A state panel is shown only when its state matches. Any status other than these six
        /// hides all of them, which leaves only messages able to keep the area visible.
        /// </summary>
        public void ShowStatePanel(SessionStatus state)
        {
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
            // "title" is not used anymore
            this.Warning.Message = message;
            this.Warning.Visibility = Visibility.Visible;

            var bind = (Uri)new Notification2Image().Convert(type, null, null, null);
            if (bind != null)
            {
                this.Warning.Icon = bind;
            }

            checkVisibility();

            // Stopping the previous timer first means an older countdown cannot hide this newer
            // message. A PermanentWarning returns below before any timer is made, so it stays
            // until HideWarning or HideAllMessages runs.
            if (warningTimer != null) warningTimer.Stop();

            // warnings are shown for longer
            int interval = 10000;
            if (type == NotificationType.Warning) interval = 20000;
            if (type == NotificationType.PermanentWarning) return;

            // The Tick handler hides the warning and then stops its own timer, so each timer hides
            // at most once: after 20 s for Warning and after 10 s for other non-permanent types.
            Forms.Timer timer = new Forms.Timer { Interval = interval, Enabled = true };
            warningTimer = timer;
            timer.Tick += (object sender, EventArgs e) =>
            {
                HideWarning();
                timer.Stop();
            };
            timer.Start();
        }

        public void ShowError(string title, string message)
        {
            // Clears any warning before showing the error, so the error never shares the area with
            // an older message. The warning timer is not stopped here and may later hide a warning
            // that is already hidden.
            HideAllMessages();

            Error.Message = message;
            Error.Visibility = Visibility.Visible;

            checkVisibility();
        }

        private void HideWarning()
        {
            this.Warning.Visibility = Visibility.Hidden;
            checkVisibility();
        }

        public void HideAllMessages()
        {
            this.Warning.Visibility = Visibility.Hidden;
            Error.Visibility = Visibility.Hidden;
            checkVisibility();
        }

        #endregion

        /// <summary>
        /// ORs the visibility of all eight children and raises the event only on a transition. For
        /// example, going from Calling to Closed keeps the area visible and raises nothing, while
        /// HideAllMessages with no state panel shown turns it off and raises once. Returns the new
        /// value.
        /// </summary>
        private bool checkVisibility()
        {
            bool visibility = false;

            visibility |= Calling.Visibility == Visibility.Visible;
            visibility |= Connecting.Visibility == Visibility.Visible;
            visibility |= Ringing.Visibility == Visibility.Visible;
            visibility |= Hold.Visibility == Visibility.Visible;
            visibility |= RemoteHold.Visibility == Visibility.Visible;
            visibility |= Closed.Visibility == Visibility.Visible;
            visibility |= this.Warning.Visibility == Visibility.Visible;
            visibility |= Error.Visibility == Visibility.Visible;

            if (visibility != IsPanelVisible)
            {
                IsPanelVisible = visibility;
                ev.fire();
            }

            return visibility;
        }
    }
}
