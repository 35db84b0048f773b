/*
 * Code-behind for a WPF control that exposes a bindable participant-mode flag and republishes two
 * mouse gestures as its own public events. The right-button handler drops the mouse details and
 * raises OnRightButtonClick with EventArgs.Empty, while the double-click handler forwards the
 * original arguments unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARTAREL.View.Session.ContactList
{
    public partial class ContactItems
    {
        /// <summary>
        /// Registered with a default of false, so the flag is off until a binding, style or setter
        /// turns it on.
        /// </summary>
        public static readonly DependencyProperty IsParticipantModeProperty =
            DependencyProperty.Register("IsParticipantMode", typeof(Boolean), typeof(ContactItems), new PropertyMetadata(false));

        public bool IsParticipantMode
        {
            get { return (Boolean)GetValue(IsParticipantModeProperty); }
            set { SetValue(IsParticipantModeProperty, value); }
        }

        public ContactItems()
        {
            InitializeComponent();
        }

        public event EventHandler OnRightButtonClick;

        /// <summary>
        /// The sender is passed through unchanged, but subscribers receive EventArgs.Empty rather
        /// than the mouse arguments.
        /// </summary>
        private void OnItemRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            if (OnRightButtonClick != null)
                OnRightButtonClick(sender, EventArgs.Empty);
        }

        #region OnDoubleClick

        public event MouseButtonEventHandler OnDoubleClick;

        private void MouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            if (OnDoubleClick != null)
                OnDoubleClick(sender, e);
        }

        #endregion
    }
}
