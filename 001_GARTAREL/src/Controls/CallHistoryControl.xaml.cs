/*
 * Shows call history from a controller-supplied pace object and turns user actions into calls on
 * that object. The controller must be assigned first: assignment builds the visible group names,
 * binds the flat runtime list and resets the toolbar, and every click handler then uses the stored
 * controller. A call click raises CallEvent with the item's SIP address, a video flag and the
 * global return tab. Clicking the header panel switches the list between the flat collection and
 * the grouped one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GARTAREL.Common;

namespace GARTAREL.Controls
{
    /// <summary>
    /// Arguments are the target address, whether video is on, and the return-tab value, which
    /// callers here take from GlobalSettings.ReturnTab.
    /// </summary>
    public delegate void CallEventHandler(string address, bool videoOn, int returnTab);
    public partial class CallHistoryControl : UserControl
    {
        private CallHistoryPaceController callHistoryPaceController;

        public event CallEventHandler CallEvent;

        public CallHistoryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. It leaves the list ungrouped, with the All filter checked, sort and
        /// collapse-all hidden and sort-by-name disabled, much like the ungrouped branch of the
        /// header toggle.
        /// </summary>
        public CallHistoryPaceController CallHistoryPaceController
        {
            set
            {
                callHistoryPaceController = value;

                callHistoryPaceController.CallHistoryPace.VisibleGroupsNames = callHistoryPaceController.CallHistoryPace.CreateVisibleGroupNames();

                txtName.Text = callHistoryPaceController.CallHistoryName;

                listView.ItemsSource = callHistoryPaceController.CallHistoryPace.RuntimeCollection;

                btnSort.Visibility = Visibility.Collapsed;

                AllCall.IsChecked = true;

                collapseAllButton.Visibility = Visibility.Collapsed;

                sortByName.IsEnabled = false;

                pace.ItemsSource = callHistoryPaceController.CallHistoryPace.PaceSourceCollectionView;
            }
        }

        private void btnAddToAddressBook_Click(object sender, RoutedEventArgs e)
        {
            callHistoryPaceController.AddContactButton_Clock();
        }

        /// <summary>
        /// Does nothing if no history item can be resolved from the sender.
        /// </summary>
        private void btnCall_Click(object sender, RoutedEventArgs e)
        {
            CallHistoryPace.CallHistoryInfo item = GetCallHistoryInfo(sender);
            if (item != null)
            {
                // Video is on unless Ctrl is held; for example, Ctrl+click passes videoOn false.
                // CallEvent is raised without a null check, so a subscriber must be attached
                // before any call button can be clicked.
                CallEvent(item.SIPAddress, !Keyboard.Modifiers.HasFlag(ModifierKeys.Control), GlobalSettings.ReturnTab);
            }
        }

        /// <summary>
        /// An empty selection or a declined confirmation removes nothing. Otherwise every selected
        /// entry's SIP address is removed, and then Prepare rebuilds the collections.
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;

            if (!ConfirmQuestion.Question(Properties.Resources.CallHistory_RemoveCallHistoryConfirmation, Properties.Resources.CallHistory_RemoveCallHistoryConfirmation_Title))
                return;

            foreach (CallHistoryPace.CallHistoryGridItem item in listView.SelectedItems)
            {
                callHistoryPaceController.CallHistoryPace.RemoveURI(item.CallHistoryInfo.SIPAddress);
            }

            // When more than one item was removed, Prepare runs inside a
            // TransientDisableColumnWidths scope for the four named columns, which is disposed as
            // soon as Prepare returns.
            if (listView.SelectedItems.Count > 1)
            {
                using (TransientDisableColumnWidths temp = new TransientDisableColumnWidths(listView, gvName, gvAddress, gvDate, gvDuration))
                {
                    callHistoryPaceController.CallHistoryPace.Prepare();
                }
            }
            else
            {
                callHistoryPaceController.CallHistoryPace.Prepare();
            }
        }

        private void btnViewContact_Click(object sender, RoutedEventArgs e)
        {
            CallHistoryPace.CallHistoryInfo item = GetCallHistoryInfo(sender);
            if (item != null)
            {
                callHistoryPaceController.OpenContactPopup(item.SIPAddress, item.EmailAddress);
            }
        }

        /// <summary>
        /// Toggles grouping. Grouped mode binds GroupedCollection and shows the pace list and
        /// sort-by-name; ungrouped mode restores RuntimeCollection and hides those controls again.
        /// </summary>
        private void StackPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!listView.IsGrouping)
            {
                listView.IsGrouping = true;
                listView.ItemsSource = callHistoryPaceController.CallHistoryPace.GroupedCollection;

                sortByName.IsEnabled = true;

                pace.Visibility = Visibility.Visible;
            }
            else
            {
                listView.IsGrouping = false;
                listView.ItemsSource = callHistoryPaceController.CallHistoryPace.RuntimeCollection;

                collapseAllButton.Visibility = Visibility.Collapsed;

                sortByName.IsEnabled = false;

                pace.Visibility = Visibility.Collapsed;
            }
        }
    }
}
