/*
 * Shows a modal picker of contacts to invite. On first load it copies the contact list into
 * ContactsList, leaving out the signed-in user and sorting by name. Contact-list events keep it
 * refreshed after that. A type-ahead controller built in the constructor handles text typed in the
 * address box. The OK button, a left double-click and the controller's start-call event all end in
 * OnOkButtonClick. It stores either the selected rows or the controller's typed contacts in
 * Selection and closes the window. Rebuilding the full list is suppressed while the address box
 * holds text and resumes when it is emptied.
 */
namespace GARTAREL.View.Session.ContactList
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;
    using GARTAREL.Controller;
    using GARTAREL.Controller.OfficeCommunicator;
    using GARTAREL.Controller.Service;
    using Shared.Common;
    using Shared.Events;
    using Shared.Logger;
    using Shared.Templates.TypeAhead;
    using Shared.Utils;

    /// <summary>
    /// Interaction logic for LyncInviteContacts.xaml
    /// </summary>
    public partial class LyncInviteContacts : ModalWindow, IAutoCompeteView, IInviteContactWindow
    {
        #region Member variables

        /// <summary>
        /// Backing list bound as ContactsList.ItemsSource; UpdateContacts clears and refills this
        /// same instance on every refresh.
        /// </summary>
        private readonly List<ContactListViewItem> _items  = new List<ContactListViewItem>();
        /// <summary>
        /// Set only after a successful first load; it stops repeated Loaded events from subscribing
        /// twice and tells Unloaded whether there are handlers to remove.
        /// </summary>
        private bool              _IsInitialized;
        private IContactList      _MocContacts;

        private LyncTypeAheadModel model;
        private IAutoCompeteController controller; 
        #endregion Member variables

        public LyncInviteContacts(Window owner)
        {
            Owner = owner;
            InitializeComponent();

            Loaded   += this.Contacts_OnLoaded;
            Unloaded += this.Contacts_OnUnloaded;

            model = new LyncTypeAheadModel();
            controller = new LyncTypeAheadContactsController(this, model);
            // The controller's start-call event is routed into the same confirmation path as the
            // OK button.
            controller.OnStartCall.EventHandler += controller_OnStartCall;
        }

        /// <summary>
        /// The native window handle exists only once the source is initialized, so pinning is
        /// blocked here; any failure is swallowed so the dialog still opens.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            try
            {
                var handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
                ShellAPI.PreventPinning(handle);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The contacts passed by the controller are ignored; OnOkButtonClick reads the selection
        /// or controller.Contacts itself.
        /// </summary>
        private void controller_OnStartCall(ISimpleContact[] sender)
        {
            this.OnOkButtonClick(this, null);
        }

        #region Properties and methods Part I

        /// <summary>
        /// Must be set before the window loads; Contacts_OnLoaded reads it once to choose Single or
        /// Extended selection.
        /// </summary>
        public bool IsSingleSelection { get; set; }

        #endregion Properties and methods Part I

        #region Startup and shutdown sequence

        private void Contacts_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (_IsInitialized)
            {
                return;
            }

            LyncClientManager.Instance.Initialize();
            ContactsList.SelectionMode = IsSingleSelection ? SelectionMode.Single : SelectionMode.Extended;

            // If reading or subscribing fails, the error is logged and _IsInitialized stays false,
            // so Unloaded skips removal and a later Loaded tries again.
            try
            {
                _MocContacts = LocalFactory.ContactList;
                this.AddEvents(_MocContacts);
                this.UpdateContacts();

                _IsInitialized = true;
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        private void Contacts_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (!_IsInitialized)
            {
                return;
            }

            this.RemoveEvents(_MocContacts);

            model.ClearResults();
        }

        #endregion Startup and shutdown sequence

        #region Events Handler

        /// <summary>
        /// Only a left-button double-click confirms; other buttons are ignored.
        /// </summary>
        private void OnDoubleClick_ContactLicsViewItem(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }

            this.OnOkButtonClick(this, null);
        }

        #endregion Events Handler

        #region Properties and Methods Part II

        /// <summary>
        /// Assigned only by OnOkButtonClick; stays null if the window is cancelled or closed
        /// another way.
        /// </summary>
        public List<ISimpleContact> Selection { get; private set; }

        #endregion Properties and Methods Part II

        #region Internal Logic

        #region Events Handler

        private void AddEvents(IContactList list)
        {
            if (list == null)
            {
                return;
            }

            // Both events go to UpdateContactStatus, and the compiler binds whichever overload
            // matches each event's delegate type: the list-level overload rebuilds every row, the
            // contact-and-status overload updates one row.
            list.OnContactListChanged.EventHandler += this.UpdateContactStatus;
            list.OnContactStatusChanged.EventHandler += this.UpdateContactStatus;
        }

        private void RemoveEvents(IContactList list)
        {
            if (list == null)
            {
                return;
            }

            list.OnContactListChanged.EventHandler -= this.UpdateContactStatus;
            list.OnContactStatusChanged.EventHandler -= this.UpdateContactStatus;
        }

        #endregion 

        #region UI Helper Methods

        /// <summary>
        /// Orders null items first and the rest by ContactName ignoring case; for example "alice"
        /// sorts before "Bob", and two nulls compare equal.
        /// </summary>
        private static int CompareContactLVI(ContactListViewItem left, ContactListViewItem right)
        {
            if (left == null)
            {
                return (right == null) ? 0 : -1;
            }

            if (right == null)
            {
                return 1;
            }

            return string.Compare(left.ContactName, right.ContactName, true);
        }

        private void UpdateContacts()
        {
            // Skips rebuilding while the address box has text, so the list is not replaced with
            // the full contact list during a search.
            if (_MocContacts == null || !string.IsNullOrEmpty(this.ltbAddress.Text))
            {
                return;
            }

            this._items.Clear();

            IExtContact me = LocalFactory.MessengerEngine != null ? LocalFactory.MessengerEngine.SigninUser : null;
            foreach (var contact in _MocContacts.Contacts)
            {
                if (contact == null || contact.IsEqual(me))
                {
                    continue;
                }

                this._items.Add(new ContactListViewItem(contact));
            }

            this._items.Sort(CompareContactLVI);

            // WPF rejects Items.Clear while ItemsSource is set, and rejects setting ItemsSource
            // while Items holds directly added rows, so the list is detached or cleared first;
            // detaching also forces a rebind, since reassigning the same plain List would not
            // refresh the view.
            if (ContactsList.ItemsSource != null)
            {
                ContactsList.ItemsSource = null;
            }
            else
            {
                ContactsList.Items.Clear();
            }

            ContactsList.ItemsSource = _items;
        }

        private void UpdateContactStatus(IContactList list)
        {
            this.UpdateContacts();
        }

        /// <summary>
        /// Updates only the availability of a row already shown; contacts not in the list are
        /// ignored.
        /// </summary>
        private void UpdateContactStatus(IExtContact contact, ExtStatus status)
        {
            var lvItem = this.FindContact(contact);
            if (lvItem != null)
            {
                lvItem.Availability = contact.Availability;
            }
        }

        private ContactListViewItem FindContact(IExtContact contact)
        {
            // Only rows wrapping a contact-list contact (IsMOCContact) are compared, and the first
            // match wins.
            foreach (ContactListViewItem c in ContactsList.Items)
            {
                if (c.IsMOCContact && contact.IsEqual(c.ContactObject as ISimpleContact))
                {
                    return c;
                }
            }
            return null;
        }

        #endregion UI Helper Methods

        #region Events Handler

        /// <summary>
        /// Selected rows take priority: each becomes a new SIP contact built from its SIPURI and
        /// name. With nothing selected, the contacts gathered by the type-ahead controller are used
        /// instead.
        /// </summary>
        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            var list = new List<ISimpleContact>();
            if (ContactsList.SelectedItems.Count > 0)
            {
                foreach (var obj in ContactsList.SelectedItems)
                {
                    var c = obj as ContactListViewItem;
                    list.Add(ContactFactory.CreateSipContact(c.SIPURI, c.ContactName));
                }
            }
            else
            {
                var contacts = controller.Contacts;               
                list.AddRange(contacts);                
            }
            
            this.Selection = list;
            // DialogResult is true only when at least one contact was chosen, so an empty
            // confirmation reports false just as a cancel does.
            this.DialogResult = list.Count > 0;

            this.Close();
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnContactsListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // OK is enabled and made the default button only while a row is selected.
            var isSelected = ContactsList.SelectedItems.Count > 0;
            OkBtn.IsEnabled = isSelected;
            OkBtn.IsDefault = isSelected;
        }

        private void OnLtbAddressTextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the selection can raise SelectionChanged and disable OK, so OkBtn.IsEnabled
            // is set after it to reflect whether text is present.
            ContactsList.UnselectAll();

            var empty = string.IsNullOrEmpty(this.ltbAddress.Text);

            OkBtn.IsEnabled = !empty;

            StartSearch.Visibility = empty ? Visibility.Visible : Visibility.Collapsed;
            ClearSearch.Visibility = empty ? Visibility.Collapsed : Visibility.Visible;

            if (empty)
            {
                // Emptying the box restores the full contact list, which UpdateContacts refuses to
                // rebuild while text is present.
                UpdateContacts();
            }
        }

        private void OnClearSearchClick(object sender, RoutedEventArgs routedEventArgs)
        {
            this.ltbAddress.Clear();
        }

        #endregion Events Handler

        /// <summary>
        /// Edit, List and Popup satisfy IAutoCompeteView by exposing the address box and contact
        /// list; Popup is always null.
        /// </summary>
        public System.Windows.Controls.TextBox Edit
        {
            get
            {
                return ltbAddress;
            }
        }

        public System.Windows.Controls.ListBox List
        {
            get
            {
                return ContactsList;
            }
        }

        public System.Windows.Controls.Primitives.Popup Popup
        {
            get
            {
                return null;
            }
        } 

        #endregion Internal Logic

    }

}
