/*
 * Code-behind for the session's bottom bar. Its click handlers re-raise three public events, with
 * the clicked control as sender and empty event arguments. It also wires the invite control's
 * drop-down part to open its context menu, which waits for Loaded because the template parts exist
 * only then.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows;
using GARTAREL.View.Session.Controls.ExtendedControls;
using System.Windows.Media;
using System;
using Shared.Logger;

namespace GARTAREL.View.Session.Controls.BottomControls
{
    /// <summary>
    /// Interaction logic for BottomPanel.xaml
    /// </summary>
    public partial class BottomPanel : UserControl
    {
        public event EventHandler OnInviteContactUser;
        public event EventHandler OnInviteDirectoryUser;
        public event EventHandler OnNetworkHealth;

        public BottomPanel()
        {
            InitializeComponent();
            InviteUser.Loaded += new RoutedEventHandler(InviteButton_OnLoaded);
        }

        /// <summary>
        /// Opens the context menu to the right of the invite control; nothing happens if it has
        /// none.
        /// </summary>
        void DropDownButton_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (InviteUser.ContextMenu != null)
            {
                InviteUser.ContextMenu.PlacementTarget = InviteUser;
                InviteUser.ContextMenu.Placement = PlacementMode.Right;
                InviteUser.ContextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Takes the first visual child of InviteUser's template and finds the Border named
        /// DropDownButton in it. The cast gives null if that part is missing or is not a Border.
        /// </summary>
        void InviteButton_OnLoaded(object sender, RoutedEventArgs e)
        {
            DependencyObject child = VisualTreeHelper.GetChild(InviteUser, 0);
            Border button1 = LogicalTreeHelper.FindLogicalNode(child, "DropDownButton") as Border;

            button1.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(this.DropDownButton_OnMouseLeftButtonDown);
        }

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
