/*
 * Code-behind for the session's bottom toolbar, forwarding button clicks as plain events to
 * whatever hosts the panel. The invite button's template holds a separate drop-down part. Once the
 * button loads, that part is found and wired so that pressing it opens the button's context menu
 * to the right. Each click handler re-raises its event with the original sender and
 * EventArgs.Empty, and does nothing when there is no subscriber.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Media;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Shared.Model;
using System.Windows.Threading;
using Shared.Logger;
using GARTAREL.Controller.Session;
using GARTAREL.Model.Broadcast;
using GARTAREL.Model.Broadcast.Messages;
using Shared.Events;
using GARTAREL.Controller;
using GARTAREL.Controller.Settings;
using GARTAREL.Controller.Manager;
using GARTAREL.View.Session.Controls.VideoControls;
using GARTAREL.Extension;


namespace GARTAREL.View.Session.Controls.BottomControls
{
    /// <summary>
    /// Interaction logic for BottomPanel.xaml
    /// </summary>
    public partial class BottomPanel : UserControl
    {
        public BottomPanel()
        {
            InitializeComponent();
            // Wiring waits for Loaded because the template's visual children are not available
            // before then.
            InviteUser.Loaded += InviteButton_OnLoaded;
        }

        /// <summary>
        /// Places the menu relative to InviteUser and then opens it; without a context menu,
        /// pressing does nothing.
        /// </summary>
        private void DropDownButton_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (InviteUser.ContextMenu != null)
            {
                InviteUser.ContextMenu.PlacementTarget = InviteUser;
                InviteUser.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
                InviteUser.ContextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Expects the template's first visual child to contain a Border named "DropDownButton".
        /// The tunnelling preview event reaches that Border even if the button's own mouse handling
        /// later marks the event handled.
        /// </summary>
        private void InviteButton_OnLoaded(object sender, RoutedEventArgs e)
        {
            var visualChild = VisualTreeHelper.GetChild(InviteUser, 0);
            var dropDownButton = LogicalTreeHelper.FindLogicalNode(visualChild, "DropDownButton") as System.Windows.Controls.Border;
            dropDownButton.PreviewMouseLeftButtonDown += DropDownButton_OnMouseLeftButtonDown;
        }

        /// <summary>
        /// Raised by the invite-contact, invite-directory and network-health click handlers below.
        /// </summary>
        public event EventHandler OnInviteContactUser;
        public event EventHandler OnInviteDirectoryUser;
        public event EventHandler OnNetworkHealth;

        private void OnInviteContactUserClick(object sender, RoutedEventArgs e)
        {
            if (OnInviteContactUser != null)
            {
                OnInviteContactUser(sender, EventArgs.Empty);
            }
        }

        private void OnInviteDirectoryUserClick(object sender, RoutedEventArgs e)
        {
            if (OnInviteDirectoryUser != null)
            {
                OnInviteDirectoryUser(sender, EventArgs.Empty);
            }
        }

        private void NetworkHealth_OnClick(object sender, RoutedEventArgs e)
        {
            if (OnNetworkHealth != null)
            {
                OnNetworkHealth(sender, EventArgs.Empty);
            }
        }
    }
}
