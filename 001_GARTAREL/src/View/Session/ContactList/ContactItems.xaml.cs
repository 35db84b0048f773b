namespace GARTAREL.View.Session.ContactList {
    using System;
    using System.Windows.Controls;
    using GARTAREL.Controller;
    using GARTAREL.Extension;
    using Shared.Common;
    using Shared.Model.Session2;
    using Shared.Logger;
    using System.Timers;
    using Shared.Events;
    using Shared.Extension;
    using Shared.Diagnostic.IoC;
    using System.Windows;
    using System.Windows.Input;
    
    /// <summary>
    /// Class that controls a list of contact items to be displayed.
    /// </summary>
    public partial class ContactItems : ListView {

        /// <summary>
        /// Prompt to the View Model to show the contact right button click context menu.
        /// </summary>
        public event EventHandler OnRightButtonClick;

        /// <summary>
        /// Prompt to the View Model when a double click happens on the contact item.
        /// </summary>
        public event MouseButtonEventHandler OnDoubleClick;

        /// <summary>
        /// Defaults to false, so the list behaves as a plain contact list until a binding or setter
        /// turns participant mode on.
        /// </summary>
        public static readonly DependencyProperty IsParticipantModeProperty = DependencyProperty.Register("IsParticipantMode", typeof(bool), typeof(ContactItems), new PropertyMetadata(false));

        public bool IsParticipantMode {
            get { return (bool)GetValue(IsParticipantModeProperty); }
            set { SetValue(IsParticipantModeProperty, value); }
        }

        /// <summary>
        /// Constructor that initializes the component.
        /// </summary>
        public ContactItems() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Treats the item right button press on the ContactItems and call the OnRightButtonClick event.
        /// </summary>
        /// <param name="sender">The object sender.</param>
        /// <param name="e">The event parameters.</param>
        private void OnItemRightButtonUpHandler(object sender, MouseButtonEventArgs e) {
            // The null check keeps a right click from throwing when nothing has subscribed. Only
            // the sender is forwarded; the mouse arguments are replaced by EventArgs.Empty.
            if (this.OnRightButtonClick != null) {
                this.OnRightButtonClick(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Treats the item double click press in the ContactItems and call the OnDoubleClick event.
        /// </summary>
        /// <param name="sender">The object sender</param>
        /// <param name="e">The event parameters</param>
        private void MouseDoubleClickHandler(object sender, MouseButtonEventArgs e) {
            // Unlike the right click, the original mouse arguments are forwarded, so a handler can
            // read the click position or mark the event handled.
            if (this.OnDoubleClick != null) {
                this.OnDoubleClick(sender, e);
            }
        }
    }
}
