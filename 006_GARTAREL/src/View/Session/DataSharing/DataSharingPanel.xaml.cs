/*
 * Lists the monitors and shareable windows of the active session as selectable items and starts or
 * stops sharing the chosen one through the parent SessionPanel. A WinForms timer calls UpdateView
 * every five seconds while the panel is visible, and each call rebuilds the items from scratch.
 * The CurrentItem property links a refresh to the menus: the item the user last clicked keeps its
 * context menu across rebuilds, and the menu's enabled entries depend on whether that item's
 * window is the one being captured. Menu commands update the item's check mark at once and make
 * the actual start or stop call half a second later, back on the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Application = System.Windows.Application;
using Cursor = System.Windows.Forms.Cursor;
using Timer = System.Windows.Forms.Timer;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Utils;
using GARTAREL.Properties;
using GARTAREL.View.Session.Main;
using ServiceFactory = Shared.Model.ServiceFactory;

namespace GARTAREL.View.Session.DataSharing
{
  using Session = Shared.Model.Session;

  /// <summary>
  ///   Interaction logic for DataSharingPanel.xaml
  /// </summary>
  public partial class DataSharingPanel
  {
    private static readonly Logger logger = new Logger(typeof(DataSharingPanel));
    private readonly List<DataSharingViewItem> items = new List<DataSharingViewItem>();
    /// <summary>
    /// WinForms timer, so Tick runs on the UI thread and UpdateView can touch ContentList directly.
    /// </summary>
    private readonly Timer timer = new Timer();
    private System.Threading.Timer stopShareTimer;
    private System.Threading.Timer startShareTimer;

    public CustomEvent<DataSharingPanel, IntPtr> OnChangeWindow =
      new CustomEvent<DataSharingPanel, IntPtr>();

    private BitmapSource displayIcon;

    public DataSharingPanel()
    {
      InitializeComponent();
      Unloaded += DataSharingPanel_Unloaded;
    }

    /// <summary>
    /// Skipped in the designer so that no timer or session lookup runs at design time.
    /// </summary>
    public void OnLoad(object sender, RoutedEventArgs e)
    {
      if (DesignerProperties.GetIsInDesignMode(this))
      {
        return;
      }

      timer.Tick += OnTimerCall;
      timer.Interval = 5*1000; // 5 seconds
      timer.Start();

      displayIcon =
        new BitmapImage(new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/display.png",
                                UriKind.RelativeOrAbsolute));

      UpdateView();
    }

    public void DataSharingPanel_Unloaded(object sender, RoutedEventArgs e)
    {
      timer.Stop();
    }

    /// <summary>
    /// Null when the host window is not a SessionWindow or has not finished loading, so callers
    /// must check it before reading Title.
    /// </summary>
    private SessionWindow ParentWindow
    {
      get
      {
        var window = this.getParentWindow() as SessionWindow;
        return window == null || !window.IsLoaded ? null : window;
      }
    }

    private SessionPanel SessionPanel
    {
      get { return this.GetVisualParent<SessionPanel>(); }
    }

    private void OnTimerCall(object state, EventArgs e)
    {
      // Обновляем список в видимой панели.
      if (Visibility != Visibility.Visible)
      {
        return;
      }

      UpdateView();
    }

    /// <summary>
    /// Read before the list is cleared so that the check marks set below reflect the capture state
    /// at the start of this refresh.
    /// </summary>
    private void UpdateView()
    {
      IntPtr sharedPresentation = SharedPresentation;

      ContentList.Children.Clear();
      items.Clear();

      Session session = null;
      if (ServiceFactory.IsInitialized && !ServiceFactory.IsShuttingDown)
      {
        session = ServiceFactory.getEngineService().ActiveSession;
      }

      // With no active session, or a factory that is shutting down, the panel is left empty.
      if (session == null)
      {
        return;
      }

      int monitorCount = ServiceFactory.GetNumberOfMonitors();
      // Monitors come first and use their 1-based number as a pseudo handle, e.g. two monitors
      // give items with handles 1 and 2, titled from the DataSharing_Display format with 1 and 2;
      // a captured window handle of 2 would therefore check the second display.
      for (int i = 0; i < monitorCount; i++)
      {
        int num = i + 1;
        string title = string.Format(Properties.Resources.DataSharing_Display, num);
        var info = new WindowInfo
        {
          Handle = (IntPtr) num,
          Title = title,
          Icon = displayIcon
        };
        var item = new DataSharingViewItem
        {
          WindowInfo = info
        };
        items.Add(item);
      }

      // This application's own windows are kept out of the list so they cannot be offered for
      // sharing.
      var exclude = new List<string>
      {
        BrandStrings.ApplicationTitle,
        BrandStrings.DualVideoWindowTitle
      };

      if (ParentWindow != null)
      {
        exclude.Add(ParentWindow.Title);
      }

      WindowInfo[] windows = SystemService.GetSharingWindowList(exclude);

      foreach (WindowInfo window in windows)
      {
        if (session.View.IsWindowSharable(window.Handle))
        {
          items.Add(new DataSharingViewItem
          {
            WindowInfo = window
          });
        }
      }

      // Items are recreated on every refresh, so handlers are attached to the new instances here.
      // A previously opened context menu is carried over by matching handles, because CurrentItem
      // still points to an item from the last rebuild.
      foreach (DataSharingViewItem item in items)
      {
        ContentList.Children.Add(item);
        item.IsChecked = item.WindowInfo.Handle == sharedPresentation;
        item.ItemMenuButtonClick.EventHandler += ItemMenuButtonClick;
        item.ItemDoubleClick.EventHandler += ItemShareClick;
        item.ItemRightClick.EventHandler += ItemRightClick;

        if (CurrentItem != null && item.WindowInfo.Handle == CurrentItem.WindowInfo.Handle)
        {
          item.ContextMenu = CurrentItem.ContextMenu;
        }
      }
    }

    private DataSharingViewItem CurrentItem { get; set; }

    private Boolean IsDataSharing
    {
      get
      {
        Engine engine = ServiceFactory.getEngineService();
        Session session = engine.ActiveSession;
        if (session == null)
        {
          return false;
        }
        return session.View.IsOutgoingPresentation;
      }
    }

    private IntPtr SharedPresentation
    {
      get
      {
        Session session = ServiceFactory.getEngineService().ActiveSession;
        if (session != null && session.View != null)
        {
          return session.View.CapturedWindow;
        }

        return IntPtr.Zero;
      }
    }

    /// <summary>
    /// True only while an outgoing presentation is running and the clicked item's handle equals the
    /// captured window. The two menu entries use this and its negation, so exactly one of them is
    /// enabled.
    /// </summary>
    private Boolean IsCurrentMenuItemShared
    {
      get
      {
        Engine engine = ServiceFactory.getEngineService();
        Session session = engine.ActiveSession;
        if (session == null)
        {
          return false;
        }

        DataSharingViewItem current = CurrentItem;
        if (current == null)
        {
          return false;
        }

        return session.View.IsOutgoingPresentation && current.WindowInfo.Handle == session.View.CapturedWindow;
      }
    }

    /// <summary>
    /// Runs on double click and acts on the item's IsChecked value at that moment. The old current
    /// item is unchecked first, so at most one item shows as shared; a checked item starts sharing
    /// and becomes current, while an unchecked one stops sharing and clears CurrentItem.
    /// </summary>
    private void ItemShareClick(DataSharingViewItem viewItem)
    {
      if (CurrentItem != null)
      {
        CurrentItem.IsChecked = false;
      }

      if (viewItem.IsChecked)
      {
        SessionPanel.StartDataSharing(viewItem.WindowInfo);
        CurrentItem = viewItem;
      }
      else
      {
        SessionPanel.StopDataSharing();
        CurrentItem = null;
      }
    }

    private Boolean IsCanStartDataSharing
    {
      get { return !IsCurrentMenuItemShared; }
    }

    private Boolean IsCanStopDataSharing
    {
      get { return IsCurrentMenuItemShared; }
    }

    /// <summary>
    /// CurrentItem must be assigned before the menu is built, because makeDataSharingMenu and
    /// FillItemMenu read it.
    /// </summary>
    private void ItemMenuButtonClick(DataSharingViewItem sender)
    {
      CurrentItem = sender;
      CurrentItem.ContextMenu = makeDataSharingMenu(PlacementMode.Left);
    }

    private void ItemRightClick(DataSharingViewItem sender)
    {
      CurrentItem = sender;
      CurrentItem.ContextMenu = makeDataSharingMenu(PlacementMode.Right);
    }

    /// <summary>
    /// The menu opens as soon as it is built. Left mode anchors it to the item's menu button on
    /// screen, and Right mode anchors it to the mouse cursor; a zero-size rectangle makes the
    /// anchor a single point.
    /// </summary>
    private ContextMenu makeDataSharingMenu(PlacementMode mode)
    {
      var menu = new ContextMenu();
      FillItemMenu(menu, FindResource("DataSharingContextMenuSimple") as Style);

      Point offset;

      if (mode == PlacementMode.Left)
      {
        offset = CurrentItem.btnMenu.PointToScreen(new Point(0, 0));
      }
      else
      {
        offset = new Point();
        System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
        offset.X = point.X;
        offset.Y = System.Windows.Forms.Cursor.Position.Y;
      }

      menu.PlacementRectangle = new Rect(offset, new Size(0, 0));
      menu.Placement = mode;

      menu.IsOpen = true;
      return menu;
    }

    private void FillItemMenu(ContextMenu menu, Style menuStyle)
    {
      if (menu == null)
      {
        return;
      }

      // Without an active session the menu keeps no entries but is still shown by the caller.
      Session session = ServiceFactory.getEngineService().ActiveSession;
      if (session == null)
      {
        return;
      }

      if (menuStyle != null)
      {
        menu.Style = menuStyle;
      }

      var brushEnabled = new SolidColorBrush(Colors.Black);
      var brushDisabled = new SolidColorBrush(Colors.Gray);

      // Пункт меню "Поделиться моим экраном"
      var startDataSharing = new MenuItem
      {
        Header = Properties.Resources.DataSharing_Start,
        Foreground = IsCanStartDataSharing ? brushEnabled : brushDisabled
      };
      startDataSharing.Click += ShareItemMenu;
      startDataSharing.IsEnabled = IsCanStartDataSharing;
      menu.Items.Add(startDataSharing);


      var stopDataSharing = new MenuItem
      {
        Header = Properties.Resources.DataSharing_Stop,
        Foreground = IsCanStopDataSharing ? brushEnabled : brushDisabled
      };
      stopDataSharing.IsEnabled = IsCanStopDataSharing;
      stopDataSharing.Click += StopShareItemMenu;
      menu.Items.Add(stopDataSharing);
    }

    /// <summary>
    /// The check mark, the menu and the highlight are updated immediately. The stop call itself is
    /// deferred 500 ms by a one-shot thread-pool timer, whose period of Timeout.Infinite means it
    /// fires once.
    /// </summary>
    private void StopShareItemMenu(object sender, RoutedEventArgs e)
    {
      if (CurrentItem == null)
      {
        return;
      }

      CurrentItem.IsChecked = false;
      CurrentItem.ContextMenu.IsOpen = false;
      CurrentItem.UpdateHighlightStatus();

      stopShareTimer = new System.Threading.Timer(StopShareItemMenuAsync, null, 500, Timeout.Infinite);
    }

    /// <summary>
    /// Runs on a thread-pool thread, so the SessionPanel call is marshalled back to the dispatcher.
    /// </summary>
    private void StopShareItemMenuAsync(object state)
    {
      var call = new DispatcherCall(() => SessionPanel.StopDataSharing());
      call.AsyncCall();
    }

    private void ShareItemMenu(object sender, RoutedEventArgs e)
    {
      if (CurrentItem == null)
      {
        return;
      }

      CurrentItem.IsChecked = true;
      CurrentItem.ContextMenu.IsOpen = false;
      CurrentItem.UpdateHighlightStatus();

      // The WindowInfo is passed as the timer state, so the callback shares the window chosen here
      // even if CurrentItem changes during the delay.
      startShareTimer = new System.Threading.Timer(StartShareItemMenuAsync, CurrentItem.WindowInfo, 500, Timeout.Infinite);
    }

    private void StartShareItemMenuAsync(object state)
    {
      var call = new DispatcherCall(() => SessionPanel.StartDataSharing((WindowInfo) state));
      call.AsyncCall();
    }
  }
}
