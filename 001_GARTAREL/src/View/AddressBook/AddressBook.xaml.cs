/*
 * Contact picker window that lists global-directory contacts filtered by a search term and sorted
 * by a clicked column, then either places a call or invites the chosen contacts into a conference.
 * Search text, sort column and direction are held in fields and sent together as one asynchronous
 * directory query, whose callback refills the list, scrolls to the top and restores the selection.
 * Typing is debounced by a background thread that waits for a pause before querying, while the
 * search button queries at once. Closing only hides the window, and OpenDialog reuses the same
 * instance modally for invitations, with ClearState resetting that mode after each action.
 */
using System.Threading;
using GARTAREL.View.Common;
using Gartarel.View.AddressBook.Control;
using Shared.Common;
using Shared.Extension;
using Shared.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Shared.Events;
using Shared.Model.Common;
using Shared.Logger;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller;
using GARTAREL.Extension;
using Shared.Model.Session2;

namespace GARTAREL.View.AddressBook
{
    using Session = Shared.Model.Session;

    /// <summary>
    /// Interaction logic for AddressBook.xaml
    /// </summary>
    public partial class AddressBook : Window
    {

        public bool IsModal { get; set; }
        private Session Session { get; set; }

        private SelectionKeeper _Selection;
        private PositionAddon _PositionAddon;
        private bool select_ascending = true;

        /// <summary>
        /// Debounces typing: each NotifyTextChanged pulses a monitor that a dedicated background
        /// thread waits on, and the update runs only once 300 ms pass with no further pulse; being
        /// a background thread, it does not keep the process alive.
        /// </summary>
        private class TypingUpdateThread
        {
            private Thread typingUpdateThread;
            private Action updateAction;
            private Object actionMonitor;

            public TypingUpdateThread(Action updateAction)
            {
                this.updateAction = updateAction;
                actionMonitor = new Object();

                typingUpdateThread = new Thread(CheckTypeUpdate);
                typingUpdateThread.IsBackground = true;
                typingUpdateThread.Name = "TypeUpdateThread";
                typingUpdateThread.Start();
            }

            /// <summary>
            /// Wakes the waiting thread; the lock is taken first because Monitor.PulseAll may only
            /// be called by the thread holding it.
            /// </summary>
            public void NotifyTextChanged()
            {
                try
                {
                    Monitor.Enter(actionMonitor);
                    Monitor.PulseAll(actionMonitor);
                }
                finally
                {
                    Monitor.Exit(actionMonitor);
                }
            }

            private void CheckTypeUpdate()
            {
                DispatcherCall action = () => updateAction();

                while (true)
                {
                    try
                    {
                        Monitor.Enter(actionMonitor);
                        // Blocks until the first keystroke after the previous update; Wait
                        // releases the lock while blocked, so NotifyTextChanged can acquire it.
                        Monitor.Wait(actionMonitor);

                        bool restart_wait = true;
                        // Wait with a timeout returns true when pulsed and false on timeout, so
                        // each keystroke restarts the 300 ms window; keys typed 100 ms apart keep
                        // this loop going, and the query runs 300 ms after the last key.
                        while (restart_wait)
                        {
                            restart_wait = Monitor.Wait(actionMonitor, 300);
                        }

                        // The update touches WPF controls, so it is handed to AsyncCall instead of
                        // being run directly on this thread.
                        action.AsyncCall();
                    }
                    finally
                    {
                        Monitor.Exit(actionMonitor);
                    }
                }
            }
        }

        private TypingUpdateThread typingUpdateThread;

        public AddressBook()
        {
            // The lambda reads _Selection and edtSearch only when it runs after a typing pause, so
            // it can be built before InitializeComponent creates the controls.
            typingUpdateThread = new TypingUpdateThread(() =>
            {
                _Selection.SetSelection(0);
                UpdateListViewSource(edtSearch.Text);
            });

            InitializeComponent();
            _PositionAddon = new PositionAddon(this, "AddressBookWindow");

            Shared.Model.AddressBook m_abk = ServiceFactory.getAddressBookService();

            // A directory change re-runs the current query so the list follows directory updates.
            m_abk.GlobalDirectory.OnChanged.EventHandler += WPF_AddressBook_GlobalDirChanged;
            FeelingReporter m_fr = ServiceFactory.getFeelingReporterService();
            // A change in whether new sessions are allowed refreshes the call button.
            m_fr.OnNewSessionAllowChanged.EventHandler += Warning_OnNewSessionAllowChanged;
        }
        private void Warning_OnNewSessionAllowChanged(bool oldValue, bool newValue)
        {
            UpdateCallButtonState();
        }
        private void WPF_AddressBook_GlobalDirChanged(GlobalDirectoryClass sender)
        {
            // Before Loaded, _Selection does not exist yet and ContactsList_OnLoaded issues the
            // first query, so earlier directory changes are ignored.
            if (!IsLoaded)
            {
                return;
            }

            UpdateListViewSource(edtSearch.Text);
        }

        private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
        {
            btnSearch.IsEnabled = !string.IsNullOrEmpty(edtSearch.Text);
            typingUpdateThread.NotifyTextChanged();
        }

        /// <summary>
        /// Set only by the search button, so a typed search never shows the not-found warning; the
        /// callback clears it after one result.
        /// </summary>
        private bool showSearchNotFound;

        private void OnSearchClick(object sender, RoutedEventArgs e)
        {
            _Selection.SetSelection(0);
            showSearchNotFound = true;
            UpdateListViewSource(edtSearch.Text);
        }

        private void ContactsList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            UpdateCallButtonState();
        }

        private void UpdateCallButtonState()
        {
            Engine m_eng = ServiceFactory.getEngineService();
            // The call button needs both the engine allowing a new session and at least one
            // selected contact.
            btnCall.IsEnabled = m_eng.IsNewSessionAllow && contactsList.SelectedItems.Count > 0;
        }

        private void OnContactCallClick(object sender, RoutedEventArgs e)
        {
            // The audio-only button maps to AudioOnly; any other sender places an audio-video
            // call.
            MediaMode callMode = sender == btnCallAudioOnly ? MediaMode.AudioOnly : MediaMode.AudioVideo;
            CallSelectedContact(callMode);
            
            // The call must come before ClearState, because the invite path reads Session, which
            // ClearState sets to null.
            ClearState();
            HideAsync();
        }

        private void ContactsList_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The selection keeper is created here rather than in the constructor because it needs
            // the loaded list; the first query uses an empty search term.
            _Selection = new SelectionKeeper { ListView = contactsList };
            _Selection.SetSelection(0);
            UpdateListViewSource("");
            UpdateControls();

            contactsList.SortChanged += ContactsList_OnSortChanged;
        }

        private void ContactsList_OnSortChanged(object sender, SortEventArgs e)
        {
            // The column name maps to a sort mode, falling back to Sip; the stored search term is
            // reused, so sorting keeps the current filter.
            select_sortby = e.SortBy.toAddressBookSortMode();
            select_ascending = (e.Direction == ListSortDirection.Ascending);

            UpdateListViewSourceAsync();
        }

        /// <summary>
        /// Query state shared by the search and sort paths: each path updates its own part and then
        /// queries with all three; sorting starts by Sip, ascending.
        /// </summary>
        string select_search;
        AddressBookSortMode select_sortby = AddressBookSortMode.Sip;
        private void UpdateListViewSource(string sName)
        {
            select_search = sName;

            UpdateListViewSourceAsync();
        }

        private void UpdateListViewSourceAsync()
        {
            GlobalDirectoryClass dir = ServiceFactory.getAddressBookService().GlobalDirectory;
            dir.SelectContactsAsync(
                select_search, 
                select_sortby, 
                select_ascending, 
                -1,
                UpdateListViewSourceCallback);
        }

        private void UpdateListViewSourceCallback(IEnumerable<AddressBookItem> list)
        {
                // Runs as the completion of SelectContactsAsync, receiving the matching contacts.
                contactsList.ItemsSource = list;

                // Workaround for the weird effect of the view not being updated 
                // after a search term or sorting column has changed
                contactsList.RowsVisibility = Visibility.Hidden.ToString();
                contactsList.ListVisibility = Visibility.Hidden.ToString();

                VirtualizingStackPanel virtualPanel = contactsList.getVirtualizingStackPanel();
                // Scrolls back to the top so a new result set is not shown at the previous scroll
                // position.
                virtualPanel.SetVerticalOffset(0);

                _Selection.RestoreSelection();

                if (showSearchNotFound)
                {
                    showSearchNotFound = false;
                    // The warning appears only when the search button produced an empty list.
                    if (contactsList.Items.Count == 0)
                    {
                        WarningManager.ShowModalWarning(GARTAREL.Properties.Resources.AddressBook_SearchNotFound, this);
                    }
                }
        }

        private void CallSelectedContact(MediaMode callMode)
        {
            // Outside invite mode the selection is called directly; IsNewSessionAllow is checked
            // again here because double-click and Enter reach this method without the button's
            // check.
            if (!IsModal)
            {
                Engine m_eng = ServiceFactory.getEngineService();

                // One selected contact starts a single call; two or more start one call with the
                // whole array.
                if (contactsList.SelectedItems.Count == 1)
                {
                    AddressBookItem p = contactsList.SelectedItems[0] as AddressBookItem;
                    ISimpleContact c = (ISimpleContact)p;
                    if (m_eng.IsNewSessionAllow)
                    {
                        m_eng.TryStartCall(c, callMode);
                    }
                }
                else if (contactsList.SelectedItems.Count > 1)
                {
                    var items = contactsList.SelectedItems;
                    AddressBookItem[] array = new AddressBookItem[items.Count];
                    for (int i = 0; i < items.Count; i++)
                    {
                        array[i] = (AddressBookItem)items[i];
                    }

                    if (m_eng.IsNewSessionAllow)
                    {
                        m_eng.TryStartCall((ISimpleContact[])array, callMode);
                    }
                }
            }

			// In invite mode, set by OpenDialog, each selected item is rebuilt as a SIP contact
			// from its Sip and Name and all are sent to the session's conference in one call; an
			// empty selection invites nobody.
			if (IsModal)
			{
				var items = new Collection<ISimpleContact>();
				foreach (AddressBookItem item in contactsList.SelectedItems)
				{
					items.Add(ContactFactory.CreateSipContact(item.Sip, item.Name));
				}

				if (items.Count > 0)
				{
					Session.Conference.InviteParticipants(items);
				}
			}
        }

        private void ContactsList_OnOnItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a left double-click places a call.
            if (e.ChangedButton == MouseButton.Left)
            {
                CallSelectedContact(MediaMode.AudioVideo);
                ClearState();
                HideAsync();
            }
        }

        /// <summary>
        /// Ends invite mode so a later action in the same window instance takes the normal call
        /// path.
        /// </summary>
        private void ClearState()
        {
            IsModal = false;
            Session = null;
        }

        private void ContactsList_OnKeyDownClick(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                CallSelectedContact(MediaMode.AudioVideo);
                ClearState();
                HideAsync();
            }
        }

        public void OpenWindow()
        {
            // Clears any invite mode left from OpenDialog so this opening behaves as the regular
            // address book.
            ClearState();
            Title = GARTARELApplicationProperties.ApplicationTitle;

            if (Visibility != Visibility.Visible)
            {
                Show();
            }

            // A shown but minimized window is restored before Activate brings it forward.
            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }

            Activate();
        }

        public void HideAsync()
        {
            // Hide is deferred through AsyncCall instead of running inside the caller's event
            // handler.
            DispatcherCall action = () =>
            {
                Hide();
            };

            action.AsyncCall();
        }

        private void AddressBookWindowClosing(object sender, CancelEventArgs e)
        {
            if (!GARTARELApplication.IsShutdownInProgress)
            {
                // Cancelling keeps the single window instance alive for reuse by hiding it
                // instead; only a shutdown lets it close.
                e.Cancel = true;
                ClearState();
                HideAsync();
            }
        }

        internal void OpenDialog(Window owner, Session session, bool conference)
        {
            // WPF's ShowDialog throws if the window is already visible, so it is hidden first;
            // ShowDialog then blocks until one of the HideAsync paths hides the window.
            Hide();
            Title = "Invite Users";
            // Only a conference session turns on invite mode; otherwise selections are called as
            // usual.
            IsModal = conference;
            Session = session;
            ShowDialog();
        }
    }

    public static class AddressBookSortModeExtension
    {

        public static AddressBookSortMode toAddressBookSortMode(this string mode)
        {
            // Maps a sort column name to a mode; unknown or null names fall back to Sip, so
            // "Title" would sort by Sip.
            switch (mode)
            {
                case "Sip": return AddressBookSortMode.Sip;
                case "Name": return AddressBookSortMode.Name;
                case "Company": return AddressBookSortMode.Company;
                case "Phone": return AddressBookSortMode.Phone;
                case "Email": return AddressBookSortMode.Email;
            }

            return AddressBookSortMode.Sip;
        }
    }
}
