/*
 * Keeps a call-history list in step with a History service, an Engine and a contact list.
 * UpdateRecords copies history items into Records, capped at HistoryService.RecordsCount.
 * Grouping, sorting and the call-type filter are applied on the default collection view of
 * Records, not on the data itself. Presence for each record comes from the contacts dictionary,
 * keyed by SIP address. Each service setter detaches the old instance's events and attaches the
 * new one's, and the notification handlers queue UpdateRecords or UpdateContacts through
 * DispatcherCall.AsyncCall. Command enabled states are recomputed from the selection count
 * whenever a record's IsSelected changes or the records are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.View.ViewModel;

using GARTAREL.Controller;
using GARTAREL.Extension;

namespace GARTAREL.View.CallHistory
{
    using Session = Shared.Model.Session;

    public class CallHistoryViewModel : ViewModelObject
    {
        #region Members

        /// <summary>
        /// Backing fields for the service properties; write them only through those setters so
        /// event subscriptions stay paired.
        /// </summary>
        private History historyService;
        private Engine engineService;
        private IContactList contactList;

        /// <summary>
        /// Keyed by short SIP address. UpdateContacts rebuilds it in full, OnContactStatusChanged
        /// replaces one entry at a time, and UpdatePresence reads it to set each record's Presence.
        /// </summary>
        private Dictionary<string, ContactInfo> contacts = new Dictionary<string, ContactInfo>();

        #endregion

        #region Internal Classes

        /// <summary>
        /// Snapshot of one contact's address, name and availability, taken when the contact list or
        /// a contact's status changes.
        /// </summary>
        private class ContactInfo
        {
            #region Members

            public string SipAddress;
            public string DisplayName;
            public ExtAvailability Availability;

            #endregion

            #region Constructor

            public ContactInfo(IExtContact contact)
            {
                // With a null contact all fields keep their defaults, so SipAddress stays null and
                // both callers skip the entry.
                if (contact != null)
                {
                    // This string is the dictionary key and is matched against each record's
                    // SipAddress in UpdatePresence, so both sides must use the same short form.
                    SipAddress = contact.Url.toContactView().ShortUrl;
                    DisplayName = contact.DisplayName;
                    Availability = contact.Availability;
                }
            }

            #endregion
        };

        #endregion

        #region Constructors

        /// <summary>
        /// Records must exist before RecordsView is touched, because RecordsView is the default
        /// view of Records.
        /// </summary>
        public CallHistoryViewModel()
        {
            Records = new ObservableCollection<CallHistoryRecordViewModel>();

            // Cleared first so that only one "Grouping" description is on the view.
            RecordsView.GroupDescriptions.Clear();
            RecordsView.GroupDescriptions.Add(new PropertyGroupDescription("Grouping"));

            // Keeps RecordsCount equal to the number of visible items whenever the view's contents
            // change.
            RecordsView.CollectionChanged += OnRecordsChanged;

            // Applies the defaults to the still-empty list: IsSortByDate is true, giving StartTime
            // descending, and IsViewAll is true, giving no filter.
            UpdateSort();
            UpdateFilter();
            UpdateCount();
            // With no services set yet, RemoveAll, the call commands, ViewDetail and
            // RemoveSelected all start disabled.
            UpdateCommands();
        }

        #endregion

        #region Properties (ViewModel)

        public ObservableCollection<CallHistoryRecordViewModel> Records { get; set; }

        public History HistoryService
        {
            get { return historyService; }
            set
            {
                // Detaching from the previous service before attaching to the new one prevents a
                // replaced service from still calling OnHistoryChanged. Assigning null only
                // detaches.
                if (historyService != null)
                {
                    historyService.HistoryChanged.EventHandler -= OnHistoryChanged;
                }
                if ((historyService = value) != null)
                {
                    // The record cap is taken from preferences before UpdateRecords runs, because
                    // UpdateRecords stops adding items at this count.
                    historyService.RecordsCount = Controller.Settings.Preferences.NumberCallHistory;
                    historyService.HistoryChanged.EventHandler += OnHistoryChanged;
                }
                // When the value is null, UpdateRecords returns at once, so the records already
                // shown stay in place.
                UpdateRecords();
            }
        }

        public Engine EngineService
        {
            get { return engineService; }
            set
            {
                if (engineService != null)
                {
                    engineService.OnInboundSessionCreated.EventHandler -= OnNewSessionCreated;
                    engineService.OnSessionCreated.EventHandler -= OnNewSessionCreated;
                }
                if ((engineService = value) != null)
                {
                    engineService.OnInboundSessionCreated.EventHandler += OnNewSessionCreated;
                    engineService.OnSessionCreated.EventHandler += OnNewSessionCreated;
                }
                // Only the command states depend on the engine; the records are not reloaded here.
                UpdateCommands();
            }
        }

        public IContactList ContactList
        {
            get { return contactList; }
            set
            {
                if (contactList != null)
                {
                    contactList.OnContactListChanged.EventHandler -= OnContactListChanged;
                    contactList.OnContactStatusChanged.EventHandler -= OnContactStatusChanged;
                }
                if ((contactList = value) != null)
                {
                    contactList.OnContactListChanged.EventHandler += OnContactListChanged;
                    contactList.OnContactStatusChanged.EventHandler += OnContactStatusChanged;
                }
                // When the value is null, UpdateContacts returns early and the cached contacts
                // stay as they are.
                UpdateContacts();
            }
        }

        public DateTime? CurrentDate
        {
            get { return GetValue<DateTime?>("CurrentDate", null); }
            // Only the date part is stored. Date-change handling runs only when SetValue reports a
            // change, so assigning 14:00 on a day already stored does nothing. A null value makes
            // UpdateCurrentDate fall back to today.
            set { if (SetValue("CurrentDate", value.HasValue ? (DateTime?)value.Value.Date : null)) OnCurrentDateChanged(this, null); }
        }

        #endregion

        #region Properties (View)

        public ICollectionView RecordsView
        {
            // All sorting, grouping and filtering live on this view object. Records itself keeps
            // the order in which UpdateRecords added the items.
            get { return CollectionViewSource.GetDefaultView(Records); }
        }

        public int RecordsCount
        {
            get { return GetValue<int>("RecordsCount", 0); }
            set { SetValue("RecordsCount", value); }
        }

        /// <summary>
        /// The four view flags act as a radio group. Setting one to true clears the other three and
        /// reapplies the filter. Setting one to false only stores the value, so the cascading false
        /// assignments do not filter again.
        /// </summary>
        public bool IsViewAll
        {
            get { return GetValue("IsViewAll", true); }
            set { if (SetValue("IsViewAll", value)) { if (value) { IsViewMissed = IsViewOutgoing = IsViewIncoming = false; UpdateFilter(); } } }
        }

        public bool IsViewMissed
        {
            get { return GetValue("IsViewMissed", false); }
            set { if (SetValue("IsViewMissed", value)) { if (value) { IsViewAll = IsViewOutgoing = IsViewIncoming = false; UpdateFilter(); } } }
        }

        public bool IsViewOutgoing
        {
            get { return GetValue("IsViewOutgoing", false); }
            set { if (SetValue("IsViewOutgoing", value)) { if (value) { IsViewAll = IsViewMissed = IsViewIncoming = false; UpdateFilter(); } } }
        }

        public bool IsViewIncoming
        {
            get { return GetValue("IsViewIncoming", false); }
            set { if (SetValue("IsViewIncoming", value)) { if (value) { IsViewAll = IsViewMissed = IsViewOutgoing = false; UpdateFilter(); } } }
        }

        /// <summary>
        /// Same radio-group pattern for the two sort modes; only the flag set to true calls
        /// UpdateSort.
        /// </summary>
        public bool IsSortByName
        {
            get { return GetValue("IsSortByName", false); }
            set { if (SetValue("IsSortByName", value)) { if (value) { IsSortByDate = false; UpdateSort(); } } }
        }

        public bool IsSortByDate
        {
            get { return GetValue("IsSortByDate", true); }
            set { if (SetValue("IsSortByDate", value)) { if (value) { IsSortByName = false; UpdateSort(); } } }
        }

        /// <summary>
        /// Each command only sets its matching flag, so binding the command or the flag has the
        /// same effect.
        /// </summary>
        public ViewModelCommand ViewAll { get { return CreateCommand("ViewAll", (param) => { IsViewAll = true; }); } }
        public ViewModelCommand ViewMissed { get { return CreateCommand("ViewMissed", (param) => { IsViewMissed = true; }); } }
        public ViewModelCommand ViewOutgoing { get { return CreateCommand("ViewOutgoing", (param) => { IsViewOutgoing = true; }); } }
        public ViewModelCommand ViewIncoming { get { return CreateCommand("ViewIncoming", (param) => { IsViewIncoming = true; }); } }

        public ViewModelCommand SortByName { get { return CreateCommand("SortByName", (param) => { IsSortByName = true; }); } }
        public ViewModelCommand SortByDate { get { return CreateCommand("SortByDate", (param) => { IsSortByDate = true; }); } }

        public ViewModelCommand RemoveAll { get { return CreateCommand("RemoveAll", (param) => OnRemoveAll()); } }
        public ViewModelCommand VideoCall { get { return CreateCommand("VideoCall", (param) => OnVideoCall(param)); } }
        public ViewModelCommand AudioCall { get { return CreateCommand("AudioCall", (param) => OnAudioCall(param)); } }
        public ViewModelCommand AddToCall { get { return CreateCommand("AddToCall", (param) => OnAddToCall()); } }

        public ViewModelCommand ViewDetail { get { return CreateCommand("ViewDetail", (param) => OnViewDetails(param)); } }
        public ViewModelCommand RemoveSelected { get { return CreateCommand("RemoveSelected", (param) => OnRemoveSelected()); } }

        public ViewModelCommand Refresh { get { return CreateCommand("Refresh", (param) => UpdateRecords()); } }

        /// <summary>
        /// When a confirmation callback is null, removal goes ahead without asking.
        /// </summary>
        public Func<bool> ConfirmRemoveAll { get; set; }
        public Func<bool> ConfirmRemoveSelected { get; set; }

        public Action<CallHistoryRecordViewModel> DisplayCallDetails { get; set; }
        public Action CloseHistoryView { get; set; }

        #endregion

        #region View Event Handlers

        private void OnVideoCall(object param)
        {
            // Nothing happens unless the parameter is a record view model and an engine is set.
            // The history view closes only after a call has been attempted.
            var viewRecord = param as CallHistoryRecordViewModel;
            if (viewRecord != null && EngineService != null)
            {
                EngineService.TryStartCall(viewRecord.HistoryItem, MediaMode.AudioVideo);
                if (CloseHistoryView != null) CloseHistoryView();
            }
        }

        private void OnAudioCall(object param)
        {
            var viewRecord = param as CallHistoryRecordViewModel;
            if (viewRecord != null && EngineService != null)
            {
                EngineService.TryStartCall(viewRecord.HistoryItem, MediaMode.AudioOnly);
                if (CloseHistoryView != null) CloseHistoryView();
            }
        }

        private void OnAddToCall()
        {
            // Gathers every selected record that has a HistoryItem. Invitations are sent only when
            // at least one exists and the engine has an active session.
            var participants = new System.Collections.ObjectModel.Collection<ISimpleContact>();
            foreach (var record in GetSelectedRecords())
            {
                participants.Add(record.HistoryItem);
            }
            if ((participants.Count > 0) && (EngineService != null) && (EngineService.ActiveSession != null))
            {
                EngineService.ActiveSession.Conference.InviteParticipants(participants);
                if (CloseHistoryView != null) CloseHistoryView();
            }
        }

        private void OnViewDetails(object param)
        {
            var viewRecord = param as CallHistoryRecordViewModel;
            if (viewRecord != null)
            {
                if (DisplayCallDetails != null)
                    DisplayCallDetails(viewRecord);
            }
        }

        private void OnRemoveAll()
        {
            // The confirmation callback runs before the service is checked, so the user can be
            // asked even when no history service is set.
            if ((ConfirmRemoveAll == null) || (ConfirmRemoveAll()))
            {
                if (HistoryService != null)
                {
                    HistoryService.ClearAll();
                }
            }
        }

        private void OnRemoveSelected()
        {
            if ((ConfirmRemoveSelected == null) || (ConfirmRemoveSelected()))
            {
                if (HistoryService != null)
                {
                    // Each selected item is removed from the service one at a time; this method
                    // does not rebuild Records itself.
                    foreach (var record in GetSelectedRecords())
                    {
                        HistoryService.Remove(record.HistoryItem);
                    }
                }
            }
        }

        private IEnumerable<CallHistoryRecordViewModel> GetSelectedRecords()
        {
            // Lazy query that is evaluated again on each call, so counts always reflect the
            // current selection. Records without a HistoryItem never count as selected.
            return Records.Where(record => record.IsSelected && (record.HistoryItem != null));
        }

        private void ClearSelection()
        {
            foreach (var record in Records)
            {
                record.IsSelected = false;
            }
        }

        #endregion

        #region Update Data

        private void UpdateCommands()
        {
            // Example: with two records selected, VideoCall, AudioCall and ViewDetail are
            // disabled. AddToCall is enabled only if the engine reports an in-call session and
            // conferences are available. RemoveSelected depends only on the history service, even
            // when nothing is selected.
            int selectionCount = GetSelectedRecords().Count();
            ViewAll.IsEnabled = true;
            ViewMissed.IsEnabled = true;
            ViewOutgoing.IsEnabled = true;
            ViewIncoming.IsEnabled = true;
            SortByName.IsEnabled = true;
            SortByDate.IsEnabled = true;
            RemoveAll.IsEnabled = (HistoryService != null);
            VideoCall.IsEnabled = ((selectionCount == 1) && (EngineService != null));
            AudioCall.IsEnabled = ((selectionCount == 1) && (EngineService != null));
            AddToCall.IsEnabled = ((selectionCount > 0) && (EngineService != null) && EngineService.HasInCallSession && EngineService.IsConferencesAvailable);
            ViewDetail.IsEnabled = ((selectionCount == 1) && (HistoryService != null));
            RemoveSelected.IsEnabled = (HistoryService != null);
        }

        private void UpdateSort()
        {
            // Record dates are refreshed and the selection cleared before the order changes, so no
            // hidden or moved item stays selected.
            UpdateCurrentDate();
            ClearSelection();

            RecordsView.SortDescriptions.Clear();
            // Sorting by "Grouping" first keeps items inside their groups; the name or start-time
            // key only orders items within each group.
            RecordsView.SortDescriptions.Add(new SortDescription("Grouping", ListSortDirection.Ascending));
            if (IsSortByName)
            {
                RecordsView.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));
            }
            else
            {
                RecordsView.SortDescriptions.Add(new SortDescription("StartTime", ListSortDirection.Descending));
            }
        }

        private void UpdateFilter()
        {
            UpdateCurrentDate();
            ClearSelection();

            if (IsViewMissed)
            {
                // Each filter casts the item to a record view model and compares its CallType. A
                // null filter shows every record.
                RecordsView.Filter = (record) => (record as CallHistoryRecordViewModel).CallType == CallHistoryCallType.Missed;
            }
            else if (IsViewOutgoing)
            {
                RecordsView.Filter = (record) => (record as CallHistoryRecordViewModel).CallType == CallHistoryCallType.Outgoing;
            }
            else if (IsViewIncoming)
            {
                RecordsView.Filter = (record) => (record as CallHistoryRecordViewModel).CallType == CallHistoryCallType.Incoming;
            }
            else
            {
                RecordsView.Filter = null;
            }
            // The visible count changes with the filter, so it is recomputed afterwards.
            UpdateCount();
        }

        private void UpdateCount()
        {
            // Counts the filtered view, not Records, so the number matches what is displayed.
            RecordsCount = ((CollectionView)RecordsView).Count;
        }

        private void UpdateRecords()
        {
            if (HistoryService == null)
            {
                return;
            }
            // The service is always queried for everything, newest first; view mode and sort order
            // are applied afterwards on RecordsView.
            const History.ViewMode viewMode = History.ViewMode.ViewAll;
            const History.SortMode sortMode = History.SortMode.SortByDateDesc;

            var records = HistoryService.Select(viewMode, sortMode);
            // Detached during the rebuild so the count is not recalculated for every single add;
            // it is restored and UpdateCount runs once at the end.
            RecordsView.CollectionChanged -= OnRecordsChanged;

            Records.Clear();
            foreach (var record in records)
            {
                // Each entry of the result holds a list of items in Value; these are flattened
                // into Records in order.
                foreach (var item in record.Value)
                {
                    // break leaves only the inner loop, but once the cap is reached every later
                    // group also breaks at its first item. With RecordsCount 50, exactly 50
                    // records are added.
                    if (Records.Count >= HistoryService.RecordsCount)
                    {
                        break;
                    }
                    var recordViewModel = new CallHistoryRecordViewModel();
                    recordViewModel.Parent = this;
                    recordViewModel.HistoryItem = item;
                    // Lets selection changes on this record refresh the command states.
                    recordViewModel.PropertyChanged += OnRecordPropertyChanged;
                    Records.Add(recordViewModel);
                }
            }
            RecordsView.CollectionChanged += OnRecordsChanged;
            UpdateCount();
            // The new record objects start without presence, so it is filled from the cached
            // contacts right away.
            UpdatePresence();
            UpdateCommands();
        }

        private void UpdateContacts()
        {
            if (ContactList == null)
            {
                return;
            }
            // Rebuilt from scratch. Contacts with an empty address are skipped, and when two
            // contacts share an address the later one wins.
            contacts.Clear();
            try
            {
                foreach (var contact in ContactList.Contacts)
                {
                    var contactData = new ContactInfo(contact);
                    if (!string.IsNullOrEmpty(contactData.SipAddress))
                    {
                        contacts[contactData.SipAddress] = contactData;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and whatever was collected before the failure is kept;
                // presence is still updated from it.
                Logger.Error(this, ex);
            }
            UpdatePresence();
        }

        private void UpdatePresence()
        {
            foreach (var record in Records)
            {
                // Any record whose address is not in the dictionary gets Unknown, so presence from
                // an earlier contact list does not linger.
                if (contacts.ContainsKey(record.SipAddress))
                {
                    record.Presence = contacts[record.SipAddress].Availability;
                }
                else
                {
                    record.Presence = ExtAvailability.Unknown;
                }
            }
        }

        private DateTime UpdateCurrentDate()
        {
            // Today is used when CurrentDate is null, and each record is given the same
            // midnight-based date.
            var currentDate = (CurrentDate ?? DateTime.Now).Date;

            foreach (var record in Records)
            {
                record.CurrentDate = currentDate;
            }
            return currentDate;
        }

        #endregion

        #region Event Handlers

        private void OnCurrentDateChanged(object sender, EventArgs e)
        {
            UpdateCurrentDate();
        }

        private void OnRecordPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only selection changes affect the commands; other record property changes are
            // ignored.
            if (e.PropertyName == "IsSelected")
            {
                UpdateCommands();
            }
        }

        private void OnRecordsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateCount();
        }

        #endregion

        #region History/Sessions Notification handlers...

        private void OnHistoryChanged(History sender)
        {
            // Instead of updating Records inline, the full rebuild is queued through
            // DispatcherCall.
            var dispatcherCall = new DispatcherCall(() => { UpdateRecords(); });
            dispatcherCall.AsyncCall();
        }

        private void OnNewSessionCreated(Engine engine, Session session)
        {
            // Subscribes to each new session's status so that state changes reload the history;
            // the subscription is dropped when the session closes.
            session.OnStatusChanged.EventHandler += OnSessionStatusChanged;
            var dispatcherCall = new DispatcherCall(() => { UpdateRecords(); });
            dispatcherCall.AsyncCall();
        }

        private void OnSessionStatusChanged(Session session, Shared.Model.Session2.SessionStatus status)
        {
            if ((status == Shared.Model.Session2.SessionStatus.Closed) && (session != null))
            {
                // Detaches on Closed, but a refresh is still queued for that final status.
                session.OnStatusChanged.EventHandler -= OnSessionStatusChanged;
            }
            var dispatcherCall = new DispatcherCall(() => { UpdateRecords(); });
            dispatcherCall.AsyncCall();
        }

        #endregion

        #region Contacts Notification Handlers...

        private void OnContactListChanged(IContactList list)
        {
            // A list change triggers a full rebuild of the contacts dictionary.
            var dispatcherCall = new DispatcherCall(() => { UpdateContacts(); });
            dispatcherCall.AsyncCall();
        }

        private void OnContactStatusChanged(IExtContact contact, ExtStatus status)
        {
            // Updates a single dictionary entry instead of rebuilding everything. A null contact
            // only reapplies the current presence values.
            var dispatcherCall = new DispatcherCall(() =>
            {
                if (contact != null)
                {
                    var contactData = new ContactInfo(contact);
                    if (!string.IsNullOrEmpty(contactData.SipAddress))
                    {
                        contacts[contactData.SipAddress] = contactData;
                    }
                }
                UpdatePresence();
            });
            dispatcherCall.AsyncCall();
        }

        #endregion
    }
}
