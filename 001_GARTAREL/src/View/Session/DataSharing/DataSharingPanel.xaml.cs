/*
 * Lists the displays and windows that can be shared in the active session and lets the user start
 * or stop sharing one of them. UpdateView rebuilds the list from scratch on load, on AfterShow and
 * every five seconds while visible, and checks the entry whose handle equals the session's
 * captured window. Double-clicking an item toggles sharing through the parent SessionWindow's
 * SessionPanel. The menu button and right-click build a two-entry context menu, whose Start and
 * Stop handlers close the menu, update the item, then make the sharing call half a second later
 * through a one-shot System.Threading.Timer. CurrentItem carries the item last acted on across
 * rebuilds.
 */
using Microsoft.Win32;
using GARTAREL.Properties;
using Shared.Branding;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.LProtocol;
using Shared.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Media.TextFormatting;
using GARTAREL.Controls;

namespace GARTAREL.View.Session.DataSharing
{
    /// <summary>
    /// Interaction logic for DataSharingPanel.xaml
    /// </summary>
    public partial class DataSharingPanel : UserControl
    {
        private static readonly Logger logger = new Logger(typeof(DataSharingPanel));
        private System.Windows.Media.Imaging.BitmapSource displayIcon;
        private List<DataSharingViewItem> items = new List<DataSharingViewItem>();
        /// <summary>
        /// Public event object with a DataSharingPanel sender and an IntPtr argument; nothing in
        /// this class raises it.
        /// </summary>
        public CustomEvent<DataSharingPanel, IntPtr> OnChangeWindow = new CustomEvent<DataSharingPanel, IntPtr>();
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and can rebuild the WPF list directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public DataSharingPanel()
        {
            this.InitializeComponent();
            this.Unloaded += DataSharingPanel_Unloaded;
        }

        public void OnLoad(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            // The Tick handler, the 5 s interval and the display icon are set here rather than in
            // the constructor, and the designer gets none of them.
            this.timer.Tick += new EventHandler(this.OnTimerCall);
            this.timer.Interval = 5000;
            this.timer.Start();
            this.displayIcon = (System.Windows.Media.Imaging.BitmapSource)new BitmapImage(new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/display.png", UriKind.RelativeOrAbsolute));
            this.UpdateView();
        }

        public void DataSharingPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stops the periodic rebuild; OnLoad starts it again on the next load.
            this.timer.Stop();
        }

        private SessionWindow ParentWindow
        {
            get
            {
                // Returns null both when there is no SessionWindow ancestor and when that window
                // has not finished loading.
                SessionWindow window = this.getParentWindow() as SessionWindow;
                if (window == null || !window.IsLoaded)
                    return (SessionWindow)null;
                return window;
            }
        }

        private void OnTimerCall(object state, EventArgs e)
        {
            // A hidden panel is not rebuilt, which avoids enumerating windows every 5 s while the
            // panel is not shown.
            if (this.Visibility != Visibility.Visible)
                return;
            this.UpdateView();
        }

        private void UpdateView()
        {
            // Read before the list is cleared, so each new item's check state can be set from it.
            IntPtr sharedPresentation = this.SharedPresentation;
            this.ContentList.Children.Clear();
            this.items.Clear();
            Shared.Model.Session activeSession = (Shared.Model.Session)null;
            // The engine is not queried before ServiceFactory is initialized or while it is
            // shutting down. With no active session, the list is left empty.
            if (ServiceFactory.IsInitialized && !ServiceFactory.IsShuttingDown)
                activeSession = ServiceFactory.getEngineService().ActiveSession;
            if (activeSession == null)
                return;
            int monitors = ServiceFactory.GetNumberOfMonitors();
            for (int index = 0; index < monitors; ++index)
            {
                // Displays get pseudo-handles equal to their 1-based number. With two monitors,
                // the first two items carry handles 1 and 2 and the resource text formatted with 1
                // and 2; these are the values later compared with CapturedWindow.
                int num = index + 1;
                string str = string.Format(GARTAREL.Properties.Resources.DataSharing_Display, (object)num);
                WindowInfo windowInfo = new WindowInfo() { Handle = (IntPtr)num, Title = str, Icon = this.displayIcon };
                DataSharingViewItem dataSharingViewItem = new DataSharingViewItem() { WindowInfo = windowInfo };
                this.items.Add(dataSharingViewItem);
            }
            // These titles, plus the parent window's title when that window is loaded, are passed
            // to GetSharingWindowList.
            List<string> titles = new List<string>()
      {
        GARTARELBrand.Properties.BrandResources.ApplicationTitle,
        GARTARELBrand.Properties.BrandResources.DualVideoWindowTitle
      };
            if (this.ParentWindow != null)
                titles.Add(this.ParentWindow.Title);

            foreach (Shared.Utils.WindowInfo sharingWindowList in SystemService.GetSharingWindowList(titles))
            {
                // Only windows that the session view reports as sharable are added after the
                // displays.
                if (activeSession.View.IsWindowSharable(sharingWindowList.Handle))
                {
                    this.items.Add(new DataSharingViewItem() { WindowInfo = sharingWindowList });
                }
            }
            foreach (DataSharingViewItem dataSharingViewItem in this.items)
            {
                this.ContentList.Children.Add((UIElement)dataSharingViewItem);
                // The checked state is recomputed from the session on every rebuild, so a captured
                // window changed elsewhere shows up within one tick.
                dataSharingViewItem.IsChecked = dataSharingViewItem.WindowInfo.Handle == sharedPresentation;
                // Items are new objects on every rebuild, so these handlers go onto fresh items
                // each time.
                dataSharingViewItem.ItemMenuButtonClick.EventHandler += new CustomEventHandler<DataSharingViewItem>(this.ItemMenuButtonClick);
                dataSharingViewItem.ItemDoubleClick.EventHandler += new CustomEventHandler<DataSharingViewItem>(this.ItemShareClick);
                dataSharingViewItem.ItemRightClick.EventHandler += new CustomEventHandler<DataSharingViewItem>(this.ItemRightClick);
                // CurrentItem still refers to an item from an earlier rebuild; matching by handle
                // moves its context menu onto the replacement item.
                if (this.CurrentItem != null && dataSharingViewItem.WindowInfo.Handle == this.CurrentItem.WindowInfo.Handle)
                    dataSharingViewItem.ContextMenu = this.CurrentItem.ContextMenu;
            }
        }

        private DataSharingViewItem CurrentItem { get; set; }

        public void AfterShow()
        {
            this.UpdateView();
            this.ContentList.Focusable = true;
            this.ContentList.Focus();
        }

        public void BeforeHide()
        {
        }

        private bool IsDataSharing
        {
            get
            {
                Shared.Model.Engine engineService = ServiceFactory.getEngineService();
                Shared.Model.Session activeSession = engineService.ActiveSession;
                if (activeSession == null)
                    return false;
                return activeSession.View.IsOutgoingPresentation;
            }
        }

        private IntPtr SharedPresentation
        {
            get
            {
                Shared.Model.Session activeSession = ServiceFactory.getEngineService().ActiveSession;
                if (activeSession != null)
                    return activeSession.View.CapturedWindow;
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// True only while an outgoing presentation is running and its captured window is the one
        /// behind CurrentItem. The Start and Stop menu entries are enabled from this value.
        /// </summary>
        private bool IsCurrentMenuItemShared
        {
            get
            {
                Shared.Model.Engine engineService = ServiceFactory.getEngineService();
                Shared.Model.Session activeSession = engineService.ActiveSession;
                if (activeSession == null)
                    return false;
                DataSharingViewItem currentItem = this.CurrentItem;
                if (currentItem == null)
                    return false;
                return activeSession.View.IsOutgoingPresentation && currentItem.WindowInfo.Handle == activeSession.View.CapturedWindow;
            }
        }

        private void ItemShareClick(DataSharingViewItem viewItem)
        {
            // The previous item is unchecked first. When viewItem is itself CurrentItem, its check
            // is removed before it is tested, so the else branch runs and sharing stops.
            if (this.CurrentItem != null)
                this.CurrentItem.IsChecked = false;
            if (viewItem.IsChecked)
            {
                this.ParentWindow.SessionPanel.StartDataSharing(viewItem.WindowInfo);
                this.CurrentItem = viewItem;
            }
            else
            {
                this.ParentWindow.SessionPanel.StopDataSharing();
                this.CurrentItem = (DataSharingViewItem)null;
            }
        }

        private bool IsCanStartDataSharing
        {
            get
            {
                return !this.IsCurrentMenuItemShared;
            }
        }

        private bool IsCanStopDataSharing
        {
            get
            {
                return this.IsCurrentMenuItemShared;
            }
        }

        private void ItemMenuButtonClick(DataSharingViewItem sender)
        {
            this.CurrentItem = sender;
            this.CurrentItem.ContextMenu = this.makeDataSharingMenu(System.Windows.Controls.Primitives.PlacementMode.Left);
        }

        private void ItemRightClick(DataSharingViewItem sender)
        {
            this.CurrentItem = sender;
            this.CurrentItem.ContextMenu = this.makeDataSharingMenu(System.Windows.Controls.Primitives.PlacementMode.Right);
        }

        private ContextMenu makeDataSharingMenu(System.Windows.Controls.Primitives.PlacementMode mode)
        {
            ContextMenu contextMenu = new ContextMenu();
            this.FillItemMenu(contextMenu, this.FindResource((object)"DataSharingContextMenuSimple") as Style);
            // Left placement anchors the menu at the top-left screen point of the item's menu
            // button; any other mode uses the current mouse cursor position.
            Point location = mode != System.Windows.Controls.Primitives.PlacementMode.Left ? new Point((double)System.Windows.Forms.Cursor.Position.X, (double)System.Windows.Forms.Cursor.Position.Y) : this.CurrentItem.btnMenu.PointToScreen(new Point(0.0, 0.0));
            contextMenu.PlacementRectangle = new Rect(location, new System.Windows.Size(0.0, 0.0));
            contextMenu.Placement = mode;
            // The menu is opened here, then returned so the caller stores it on
            // CurrentItem.ContextMenu, which the Start and Stop handlers later close.
            contextMenu.IsOpen = true;
            return contextMenu;
        }

        private void FillItemMenu(ContextMenu menu, Style menuStyle)
        {
            if (menu == null)
                return;
            // Without an active session, the menu is returned with no entries.
            if (ServiceFactory.getEngineService().ActiveSession == null)
                return;
            if (menuStyle != null)
                menu.Style = menuStyle;
            // The two flags are complements, so exactly one entry is enabled and drawn black while
            // the other is disabled and gray.
            bool isCanStartDataSharing = this.IsCanStartDataSharing;
            bool isCanStopDataSharing = this.IsCanStopDataSharing;
            SolidColorBrush solidColorBrush1 = new SolidColorBrush(System.Windows.Media.Colors.Black);
            SolidColorBrush solidColorBrush2 = new SolidColorBrush(System.Windows.Media.Colors.Gray);
            MenuItem menuItem1 = new MenuItem()
            {
                Header = (object)GARTAREL.Properties.Resources.DataSharing_Start,
                Foreground = (System.Windows.Media.Brush)(isCanStartDataSharing ? (Brush)solidColorBrush1 : (Brush)solidColorBrush2)
            };

            menuItem1.Click += new RoutedEventHandler(this.ShareItemMenu);
            bool flag1 = isCanStartDataSharing;
            menuItem1.IsEnabled = flag1;
            menu.Items.Add((object)menuItem1);
            MenuItem menuItem2 = new MenuItem()
            {
                Header = (object)GARTAREL.Properties.Resources.DataSharing_Stop,
                Foreground = (Brush)(isCanStopDataSharing ? (Brush)solidColorBrush1 : (Brush)solidColorBrush2)
            };
            bool flag2 = isCanStopDataSharing;
            menuItem2.IsEnabled = flag2;
            menuItem2.Click += new RoutedEventHandler(this.StopShareItemMenu);
            menu.Items.Add((object)menuItem2);
        }



        private void StopShareItemMenu(object sender, RoutedEventArgs e)
        {
            if (this.CurrentItem == null)
                return;
            this.CurrentItem.IsChecked = false;
            this.CurrentItem.ContextMenu.IsOpen = false;
            this.CurrentItem.UpdateHighlightStatus();
            // One-shot System.Threading.Timer with a 500 ms delay and a Timeout.Infinite period,
            // so the stop runs once, after the menu has closed and the highlight has been updated.
            new Timer(new TimerCallback(this.StopShareItemMenuAsync), (object)null, 500, Timeout.Infinite);
        }
        private void StopShareItemMenuAsync(object state)
        {
            // The timer callback runs on a thread-pool thread, so the SessionPanel call is wrapped
            // in a DispatcherCall and handed to AsyncCall instead of being made directly.
            Shared.Events.DispatcherCall call = () => {
                this.ParentWindow.SessionPanel.StopDataSharing();
            };
            Shared.Events.DispatcherCallExtension.AsyncCall(call);
        }

        private void ShareItemMenu(object sender, RoutedEventArgs e)
        {
            if (this.CurrentItem == null)
                return;
            this.CurrentItem.IsChecked = true;
            this.CurrentItem.ContextMenu.IsOpen = false;
            this.CurrentItem.UpdateHighlightStatus();
          
            // The WindowInfo is passed as the timer state, which fixes the target at click time
            // even if CurrentItem changes during the delay.
            new Timer(new TimerCallback(this.StartShareItemMenuAsync), this.CurrentItem.WindowInfo, 500, Timeout.Infinite);
        }

        private void StartShareItemMenuAsync(object state)
        {
            Shared.Events.DispatcherCall call = () => {
                this.ParentWindow.SessionPanel.StartDataSharing((Shared.Utils.WindowInfo)state);
            };
            Shared.Events.DispatcherCallExtension.AsyncCall(call);
        }
		

    }
}
