using GARTAREL.View.Session.Controls.Video;
using Shared.Events;
using System;
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.DualVideo.Videoout
{
    public partial class VideooutPanel : UserControl
    {
        public VideooutPanel()
        {
            InitializeComponent();
            Unloaded += VideooutPanel_Unloaded;
        }

        /// <summary>
        /// On unload each hosted child is detached before its host or panel is disposed, so nothing
        /// is disposed while still parented to a live host.
        /// </summary>
        void VideooutPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            this.bNotifications.Child = null;
            this.ehVideoHost.Child = null;
            this.ehVideoHost.Parent = null;
            this.ehVideoHost.Dispose();
            this.fpNotifications.Controls.Clear();
            this.fpNotifications.Dispose();
            this.fpNotificationsParent.Controls.Clear();
            this.fpNotificationsParent.Dispose();

            this.InCallWFH.Child = null;
            this.InCallWFH.Dispose();

            // pbWFHpNotification only loses its child here; it is not disposed.
            this.pbWFHpNotification.Child = null;
        }

        public bool IsNotificationsOn
        {
            get { return fpNotifications.Visible; }
            set { fpNotifications.Visible = value; }
        }

        /// <summary>
        /// Gives the native handle of the WinForms Panel hosted in InCallWFH, or IntPtr.Zero when
        /// that child is not a Panel.
        /// </summary>
        public IntPtr FormHandle
        {
            get
            {
                if(InCallWFH.Child as System.Windows.Forms.Panel != null)
                    return (InCallWFH.Child as System.Windows.Forms.Panel).Handle;
                return IntPtr.Zero;
            }
        }
        
    }
}
