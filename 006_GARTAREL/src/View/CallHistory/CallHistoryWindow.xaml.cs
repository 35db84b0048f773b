using GARTAREL.Controller;
using GARTAREL.Controller.Commands;
using GARTAREL.Controller.Model;
using GARTAREL.Controller.Settings;
using GARTAREL.Properties;
using GARTAREL.Shared.Events;
using GARTAREL.Shared.Extension;
using GARTAREL.Shared.Model;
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
	public class CallHistoryWindow : Window, IComponentConnector, IStyleConnector
	{
		private PositionAddon positionAddon;

		internal Grid root;

		internal System.Windows.Controls.Button mainMenuButton;

		internal Border listBorder;

		internal System.Windows.Controls.ListBox listBox;

		private bool _contentLoaded;

		public CallHistoryViewModel ViewModel
		{
			get
			{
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
				button.ContextMenu.Placement = PlacementMode.Left;
				button.ContextMenu.PlacementTarget = button;
				button.ContextMenu.IsOpen = true;
			}
		}

		private bool OnConfirmClearAll()
		{
			bool dontAskAgain = !Preferences.ConfirmClearCallHistory;
			if (dontAskAgain || ConfirmationDialog.Show(this, GARTAREL.Properties.Resources.CallHistory_ClearCallHistoryConfirmation_Title, GARTAREL.Properties.Resources.CallHistory_ClearCallHistoryConfirmation, ref dontAskAgain))
			{
				Preferences.ConfirmClearCallHistory = !dontAskAgain;
				return true;
			}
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
			CallDetailsWindow window = new CallDetailsWindow(record);
			window.ShowDialog();
		}

		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/GARTAREL;component/view/callhistory/callhistorywindow.xaml", UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				((CallHistoryWindow)target).Closing += CallHistoryWindow_Closing;
				break;
			case 4:
				root = (Grid)target;
				break;
			case 5:
				mainMenuButton = (System.Windows.Controls.Button)target;
				mainMenuButton.Click += MenuButton_Click;
				break;
			case 6:
				listBorder = (Border)target;
				break;
			case 7:
				listBox = (System.Windows.Controls.ListBox)target;
				listBox.Loaded += ListBox_Loaded;
				listBox.PreviewKeyDown += ListBox_PreviewKeyDown;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}

		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IStyleConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 2:
				((System.Windows.Controls.Button)target).Click += MenuButton_Click;
				((System.Windows.Controls.Button)target).PreviewMouseDown += MenuButton_PreviewMouseDown;
				((System.Windows.Controls.Button)target).PreviewMouseDoubleClick += MenuButton_PreviewMouseDoubleClick;
				break;
			case 3:
				((System.Windows.Style)target).Setters.Add(new EventSetter
				{
					Event = System.Windows.Controls.Control.MouseDoubleClickEvent,
					Handler = new MouseButtonEventHandler(ListBoxItem_MouseDoubleClick)
				});
				break;
			}
		}
	}
}
