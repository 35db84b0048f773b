/*
 * A selectable row for one window, showing its title, tooltip and icon from WindowInfo with a
 * radio button as the checked state. Mouse and button actions are reported through CustomEvent
 * fields that pass this item, and IsHighlighted is published through INotifyPropertyChanged while
 * its context menu is open.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Shared.Utils;

namespace GARTAREL.View.Session.DataSharing
{
    /// <summary>
    /// Interaction logic for DataSharingViewItem.xaml
    /// </summary>
    public partial class DataSharingViewItem : UserControl, INotifyPropertyChanged
    {
        public Shared.Events.CustomEvent<DataSharingViewItem> ItemChecked = new Shared.Events.CustomEvent<DataSharingViewItem>();
        public Shared.Events.CustomEvent<DataSharingViewItem> ItemSelected = new Shared.Events.CustomEvent<DataSharingViewItem>();

        public Shared.Events.CustomEvent<DataSharingViewItem> ItemMenuButtonClick = new Shared.Events.CustomEvent<DataSharingViewItem>();
        public Shared.Events.CustomEvent<DataSharingViewItem> ItemDoubleClick = new Shared.Events.CustomEvent<DataSharingViewItem>();
        public Shared.Events.CustomEvent<DataSharingViewItem> ItemRightClick = new Shared.Events.CustomEvent<DataSharingViewItem>();

        public DataSharingViewItem()
        {
            InitializeComponent();
            Loaded += DataSharingViewItem_Loaded;
        }

        #region Properties
        public WindowInfo WindowInfo { get; set; }
        /// <summary>
        /// Reads the radio button directly, so a null, indeterminate state counts as unchecked.
        /// </summary>
        public bool IsChecked
        {
            get { return Radio.IsChecked == true; }
            set { Radio.IsChecked = value; }
        }

        public bool IsHighlighted
        {
            // Computed from IsOpen rather than stored, so bindings see a change only when
            // UpdateHighlightStatus raises PropertyChanged, as it does on menu assignment and on
            // menu close.
            get
            {
                if (ContextMenu != null)
                    return ContextMenu.IsOpen;
                return false;
            }
        }

        /// <summary>
        /// Hides the inherited property but uses the same dependency property, so assigning through
        /// this type also hooks the menu's Closed event to refresh the highlight.
        /// </summary>
        public new ContextMenu ContextMenu
        {
            get { return (ContextMenu)GetValue(ContextMenuProperty); }
            set
            {
                SetValue(ContextMenuProperty, value);
                if (value != null)
                    value.Closed += (s, e) => { UpdateHighlightStatus(); };
                UpdateHighlightStatus();
            }
        }

        public void UpdateHighlightStatus()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("IsHighlighted"));
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// WindowInfo is copied into the controls only on Loaded, so it must be set before then;
        /// later changes show only after another Loaded.
        /// </summary>
        void DataSharingViewItem_Loaded(object sender, RoutedEventArgs e)
        {
            Title.Text = WindowInfo.Title;
            ToolTip.Content = WindowInfo.Title;
            Icon.Source = WindowInfo.Icon;
        }

        void OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click toggles the check before firing ItemDoubleClick, while the share
            // button fires the same event without changing it.
            IsChecked = !IsChecked;
            ItemDoubleClick.fire(this);
        }
        void OnShareButtonClick(object sender, RoutedEventArgs e)
        {
            ItemDoubleClick.fire(this);
        }
        void OnRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ItemRightClick.fire(this);
        }
        void OnMenuButtonClick(object sender, RoutedEventArgs e)
        {
            ItemMenuButtonClick.fire(this);
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
