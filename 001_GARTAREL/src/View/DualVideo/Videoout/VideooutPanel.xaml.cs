/*
 * Wraps a WPF panel that hosts Windows Forms content. On unload it detaches and disposes the
 * hosted Forms controls. It also exposes the notification panel's visibility and the native handle
 * of the in-call Forms panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace GARTAREL.View.DualVideo.Videoout
{
	public partial class VideooutPanel : UserControl
	{
		public VideooutPanel()
		{
			InitializeComponent();
			this.Unloaded += new RoutedEventHandler(VideooutPanel_Unloaded);
		}

		void VideooutPanel_Unloaded(object sender, RoutedEventArgs e)
		{
			// Each host's child is set to null before that host is disposed, so the disposed host
			// no longer holds the child.
			bNotifications.Child = null;
			ehVideoHost.Child = null;
			ehVideoHost.Parent = null;
			ehVideoHost.Dispose();
			fpNotifications.Controls.Clear();
			fpNotifications.Dispose();
			fpNotificationsParent.Controls.Clear();
			fpNotificationsParent.Dispose();
			InCallWFH.Child = null;
			InCallWFH.Dispose();
			pbWFHpNotification.Child = null;
		}
		
		public bool IsNotificationsOn { get { return this.fpNotifications.Visible; } set { this.fpNotifications.Visible = value; } }

		public IntPtr FormHandle
		{
			get
			{
				System.Windows.Forms.Panel panel = InCallWFH.Child as System.Windows.Forms.Panel;
				// Reading Handle on a Forms panel creates its native window if needed; IntPtr.Zero
				// comes back when InCallWFH holds no Panel, so callers must check for zero.
				if (panel != null) return panel.Handle;
				return IntPtr.Zero;
			}
		}
	}
}
