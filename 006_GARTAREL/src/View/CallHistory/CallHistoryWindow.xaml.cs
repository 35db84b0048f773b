/*
 * Code-behind for the call history window, which hands user actions to a CallHistoryViewModel
 * taken from the root element's DataContext. When the list box loads, it gives the view model its
 * services, the contact list and callbacks for confirmations, details and closing. The window is
 * hidden rather than closed unless the application is shutting down, so one instance can be
 * reopened with OpenWindow. Keyboard and mouse handlers on the list forward to the view model's
 * commands, and the remove confirmations remember the user's "don't ask again" choice in
 * Preferences.
 */
using GARTAREL.Controller;
using GARTAREL.Controller.Settings;
using GARTAREL.Properties;
using Shared.Events;
using Shared.Extension;
using Shared.Model;
using GARTAREL.View.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace GARTAREL.View.CallHistory
{
	public partial class CallHistoryWindow : Window
	{
		/// <summary>
		/// Stays null in the designer, since the constructor creates it only at run time.
		/// </summary>
		private PositionAddon positionAddon;

		public CallHistoryViewModel ViewModel
		{
			get
			{
				// The cast assumes the XAML or a caller has set root's DataContext to a
				// CallHistoryViewModel.
				return (CallHistoryViewModel)root.DataContext;
			}
			set
			{
				root.DataContext = value;
			}
		}

		public CallHistoryWindow()
		{
			InitializeComponent();
			if (!DesignerProperties.GetIsInDesignMode(this))
			{
				positionAddon = new PositionAddon(this, "CallHistoryWindow");
			}
		}

		/// <summary>
		/// Uses plain assignment rather than combining delegates, so running it again on a later
		/// Loaded replaces the callbacks instead of stacking them.
		/// </summary>
		private void InitializeViewModel()
		{
			ViewModel.ConfirmRemoveAll = OnConfirmClearAll;
			ViewModel.ConfirmRemoveSelected = OnConfirmRemoveSelected;
			ViewModel.DisplayCallDetails = OnDisplayCallDetails;
			ViewModel.CloseHistoryView = HideAsync;
			ViewModel.HistoryService = ServiceFactory.getHistoryService();
			ViewModel.EngineService = ServiceFactory.getEngineService();
			ViewModel.ContactList = LocalFactory.ContactList;
			ViewModel.CurrentDate = null;
		}

		/// <summary>
		/// Shows the window if hidden and restores it if minimized; Activate is posted through
		/// DispatcherCall.AsyncCall rather than called at once.
		/// </summary>
		public void OpenWindow()
		{
			if (base.Visibility != Visibility.Visible)
			{
				Show();
			}
			if (base.WindowState == WindowState.Minimized)
			{
				base.WindowState = WindowState.Normal;
			}
			((DispatcherCall)delegate
			{
				Activate();
			}).AsyncCall();
		}

		public void HideAsync()
		{
			((DispatcherCall)delegate
			{
				Hide();
			}).AsyncCall();
		}

		private void CallHistoryWindow_Closing(object sender, CancelEventArgs e)
		{
			// Outside shutdown the close is cancelled and the window only hidden, so the same
			// instance and view model survive for the next OpenWindow.
			if (!GARTARELApplication.IsShutdownInProgress)
			{
				e.Cancel = true;
				HideAsync();
			}
		}
		private void ListBox_Loaded(object sender, RoutedEventArgs e)
		{
			InitializeViewModel();
			System.Windows.Controls.ListBox listBox = sender as System.Windows.Controls.ListBox;
			if (listBox != null)
			{
				// If the list box template has no element named "Bd" or it is not a Border, the
				// padding is left as the template sets it.
				Border border = listBox.Template.FindName("Bd", listBox) as Border;
				if (border != null)
				{
					border.Padding = new Thickness(0.0);
				}
			}
		}

		private void ListBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			System.Windows.Controls.ListBox listBox = sender as System.Windows.Controls.ListBox;
			if (listBox != null && e.IsDown)
			{
				// Each handled key is marked Handled so the list box does not also process it;
				// Return passes the selected item, which may be null when nothing is selected.
				switch (e.Key)
				{
				case Key.Return:
					ViewModel.VideoCall.Execute(listBox.SelectedItem);
					e.Handled = true;
					break;
				case Key.F5:
					ViewModel.Refresh.Execute(null);
					e.Handled = true;
					break;
				case Key.Delete:
					ViewModel.RemoveSelected.Execute(null);
					e.Handled = true;
					break;
				}
			}
		}

		private void ListBoxItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			ListBoxItem listBoxItem = sender as ListBoxItem;
			if (listBoxItem != null && e.ChangedButton == MouseButton.Left)
			{
				ViewModel.VideoCall.Execute(listBoxItem.DataContext);
			}
		}

		/// <summary>
		/// Selects the row the menu button belongs to before the click runs, so the list selection
		/// matches the row whose menu is opened.
		/// </summary>
		private void MenuButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
			if (button != null)
			{
				listBox.SelectedItem = button.DataContext;
			}
		}

		private void MenuButton_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
		}

		private void MenuButton_Click(object sender, RoutedEventArgs e)
		{
			System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
			if (button != null && button.ContextMenu != null)
			{
				// The menu opens to the left of its own button; buttons without a ContextMenu do
				// nothing.
				button.ContextMenu.Placement = PlacementMode.Left;
				button.ContextMenu.PlacementTarget = button;
				button.ContextMenu.IsOpen = true;
			}
		}

		private bool OnConfirmClearAll()
		{
			// If the user already chose not to be asked, the dialog is skipped and true is
			// returned; otherwise the dialog's checkbox decides the stored flag, e.g. OK with the
			// box ticked stores false and later clears skip the prompt.
			bool dontAskAgain = !Preferences.ConfirmClearCallHistory;
			if (dontAskAgain || ConfirmationDialog.Show(this, GARTAREL.Properties.Resources.CallHistory_ClearCallHistoryConfirmation_Title, GARTAREL.Properties.Resources.CallHistory_ClearCallHistoryConfirmation, ref dontAskAgain))
			{
				Preferences.ConfirmClearCallHistory = !dontAskAgain;
				return true;
			}
			// On cancel the preference is not written, so a ticked box counts only when the user
			// confirms.
			return false;
		}

		private bool OnConfirmRemoveSelected()
		{
			bool dontAskAgain = !Preferences.ConfirmRemoveCallHistory;
			if (dontAskAgain || ConfirmationDialog.Show(this, GARTAREL.Properties.Resources.CallHistory_RemoveCallHistoryConfirmation_Title, GARTAREL.Properties.Resources.CallHistory_RemoveCallHistoryConfirmation, ref dontAskAgain))
			{
				Preferences.ConfirmRemoveCallHistory = !dontAskAgain;
				return true;
			}
			return false;
		}

		private void OnDisplayCallDetails(CallHistoryRecordViewModel record)
		{
			// Shown modally, so this call blocks until the details window is closed.
			CallDetailsWindow window = new CallDetailsWindow(record);
			window.ShowDialog();
		}
	}
}
