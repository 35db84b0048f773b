/*
 * A modal picker that lists the contact list's entries except the signed-in user, sorted by name,
 * and also takes addresses typed into a type-ahead box. The contact list is fetched and its change
 * events hooked on the first successful Loaded, and unhooked on Unloaded. Pressing OK,
 * double-clicking a row with the left button, or starting a call from the type-ahead controller
 * all end in OnOkButtonClick, which merges list selections with typed contacts into Selection and
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Templates.TypeAhead;

namespace GARTAREL.View.Session.ContactList
{
    public partial class Contacts : ModalWindow, IAutoCompeteView, IInviteContactWindow
    {
        /// <summary>
        /// Set only after the list was fetched, hooked and filled without an exception; it stops
        /// repeated Loaded events from redoing the work and tells Unloaded whether to unhook.
        /// </summary>
        private bool _IsInitialized = false;
        private Controller.IContactList _MocContacts;
        private Controller.Service.MocTypeAheadModel model = null;
        private MocTypeAheadContactsController controller = null;

        public Contacts(Window owner)
        {
            Owner = owner;
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(Contacts_OnLoaded);
            this.Unloaded += Contacts_OnUnloaded;

            // Setup type ahead capability
            model = new Controller.Service.MocTypeAheadModel();
            controller = new MocTypeAheadContactsController(this, model);
            controller.OnStartCall.EventHandler += controller_OnStartCall;
        }

        void controller_OnStartCall(ISimpleContact[] sender)
        {
            OnOkButtonClick(this, null);
        }

        public bool IsSingleSelection { get; set; }

        #region Events

        private void Contacts_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (_IsInitialized)
                return;

            // IsSingleSelection is read here, at first load, so it must be set before the window
            // is shown to take effect.
            ContactsList.SelectionMode =
                IsSingleSelection ? System.Windows.Controls.SelectionMode.Single : System.Windows.Controls.SelectionMode.Extended;
            try
            {
                _MocContacts = Controller.LocalFactory.ContactList;
                AddEvents(_MocContacts);
                UpdateContacts();
                _IsInitialized = true;
            }
            catch (Exception ex)
            {
                // A failure is logged and leaves _IsInitialized false, so the next Loaded event
                // tries again.
                Logger.Error(this, ex);
            }
        }

        private void Contacts_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (!_IsInitialized)
                return;

            RemoveEvents(_MocContacts);
        }

        private void OnDoubleClick_ContactLicsViewItem(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                OnOkButtonClick(this, null);
        }

        #endregion

        private List<ContactListViewItem> _SelectedContacts = new List<ContactListViewItem>();

        public List<ISimpleContact> Selection { get; private set; }

        private List<ContactListViewItem> _items = new List<ContactListViewItem>();

        #region Utils

        #region Contacts Event Handlers

        private void AddEvents(Controller.IContactList list)
        {
            if (list == null)
                return;

            list.OnContactListChanged.EventHandler += UpdateContactStatus;
            list.OnContactStatusChanged.EventHandler += UpdateContactStatus;
        }

        private void RemoveEvents(Controller.IContactList list)
        {
            if (list == null)
                return;

            list.OnContactListChanged.EventHandler -= UpdateContactStatus;
            list.OnContactStatusChanged.EventHandler -= UpdateContactStatus;
        }

        /// <summary>
        /// Sort comparison: nulls come first, and the rest compare by ContactName ignoring case, so
        /// "bob" and "Bob" tie and both come before "Carl".
        /// </summary>
        private static int CompareContactLVI(ContactListViewItem left, ContactListViewItem right)
        {
            if (left == null)
            {
                if (right == null)
                    return 0;
                return -1;
            }
            if (right == null)
                return 1;

            return String.Compare(left.ContactName, right.ContactName, true);
        }

        private void UpdateContacts()
        {
            if (_MocContacts == null)
                return;

            // Rebuilt from scratch on every list change; a contact whose URL yields the same SIP
            // contact as the signed-in user is left out.
            _items.Clear();
            Controller.IExtContact selfContact = Controller.LocalFactory.MessengerEngine.SigninUser;
            ISimpleContact simpleself;
            foreach (Controller.IExtContact c in _MocContacts.Contacts)
            {
                if (c != null)
                {
                    simpleself = ContactFactory.CreateSipContact(c.Url);
                    if (!simpleself.IsEqual(selfContact))
                        _items.Add(new ContactListViewItem(c));
                }
            }
            _items.Sort(CompareContactLVI);
            // The list box gets a copy of _items, so the next rebuild's Clear and Add calls do not
            // touch the collection being shown.
            ContactsList.ItemsSource = new List<ContactListViewItem>(_items);
        }

        private void UpdateContactStatus(Controller.IContactList list)
        {
            UpdateContacts();
        }

        /// <summary>
        /// The two overloads match the two event signatures: a list change rebuilds everything,
        /// while a status change only updates Availability on the matching row.
        /// </summary>
        private void UpdateContactStatus(Controller.IExtContact contact, Controller.ExtStatus status)
        {
            ContactListViewItem citem = FindContact(contact);
            if (citem != null)
                citem.Availability = contact.Availability;
        }

        private ContactListViewItem FindContact(Controller.IExtContact contact)
        {
            // Linear scan of the shown rows that skips non-MOC rows; null for a contact not shown,
            // such as the signed-in user, makes the status update do nothing.
            foreach (ContactListViewItem item in ContactsList.Items)
            {
                if (item.IsMOCContact && contact.IsEqual(item.ContactObject as ISimpleContact))
                    return item;
            }
            return null;
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            List<ISimpleContact> list = new List<ISimpleContact>();
            ContactListViewItem item;

            // Selected from list
            foreach (object selected in ContactsList.SelectedItems)
            {
                item = selected as ContactListViewItem;
                list.Add(ContactFactory.CreateSipContact(item.SIPURI, item.ContactName));
            }

            // Add uncommitted typeahead item(s)
            ISimpleContact[] typeAheadItems = controller.Contacts;
            list.AddRange(typeAheadItems);

            Selection = list;
            // True only when at least one contact was gathered; with nothing selected or typed,
            // Selection is an empty list and the result is false.
            DialogResult = Selection.Count > 0;
            Close();
        }

        #endregion

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnContactsListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool yes = ContactsList.SelectedItems.Count > 0;
            OkBtn.IsEnabled = yes;
            OkBtn.IsDefault = yes;
        }

        private void OnLtbAddressTextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the selection raises SelectionChanged, which disables OK, so OK is set from
            // the text length afterwards to let that rule win.
            ContactsList.UnselectAll();
            OkBtn.IsEnabled = ltbAddress.Text.Length > 0;
        }

        /// <summary>
        /// Edit, List and Popup give the type-ahead controller the address box, the suggestion list
        /// and its popup.
        /// </summary>
        public TextBox Edit
        {
            get { return ltbAddress; }
        }

        public ListBox List
        {
            get { return AddressList; }
        }

        public Popup Popup
        {
            get { return AddressPopup; }
        }

        #endregion
    }

    /// <summary>
    /// Binds the generic type-ahead controller to this window type and the MOC model without adding
    /// behavior.
    /// </summary>
    public class MocTypeAheadContactsController : Controller.Service.MocTypeAheadController<Contacts, Controller.Service.MocTypeAheadModel>
    {
        public MocTypeAheadContactsController(Contacts view, Controller.Service.MocTypeAheadModel model)
            : base(view, model)
        {
        }
    }
}
