/*
 * List entry for one shareable window: it shows the window's title and icon and exposes a
 * radio-based checked state. Double clicks, share, menu and right clicks are reported through
 * CustomEvent fields. IsHighlighted follows whether its context menu is open and is announced
 * through PropertyChanged.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Shared.Events;
using Shared.Utils;

namespace GARTAREL.View.Session.DataSharing
{
    /// <summary>
    /// Interaction logic for DataSharingViewItem.xaml
    /// </summary>
    public partial class DataSharingViewItem : UserControl, INotifyPropertyChanged
    {        
        public CustomEvent<DataSharingViewItem> ItemChecked = new CustomEvent<DataSharingViewItem>();
        public CustomEvent<DataSharingViewItem> ItemSelected = new CustomEvent<DataSharingViewItem>();
        public CustomEvent<DataSharingViewItem> ItemMenuButtonClick = new CustomEvent<DataSharingViewItem>();
        public CustomEvent<DataSharingViewItem> ItemDoubleClick = new CustomEvent<DataSharingViewItem>();
        public CustomEvent<DataSharingViewItem> ItemRightClick = new CustomEvent<DataSharingViewItem>();
        public WindowInfo WindowInfo { get; set; }
        public DataSharingViewItem()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(DataSharingViewItem_Loaded);
        }

        void DataSharingViewItem_Loaded(object sender, RoutedEventArgs e)
        {
            // WindowInfo must be assigned before the control loads; a null value makes this
            // handler throw.
            Title.Text = WindowInfo.Title;
            ToolTip.Content = WindowInfo.Title;
            Icon.Source = WindowInfo.Icon;
        }

        public bool IsChecked
        {
            // An indeterminate radio state reads as unchecked.
            get { return Radio.IsChecked ?? false; }
            set { Radio.IsChecked = value; }
        }
        public bool IsHighlighted
        {
            get { return ContextMenu != null && ContextMenu.IsOpen; }           
        }
        /// <summary>
        /// Hides FrameworkElement.ContextMenu but stores into the same dependency property. Only
        /// assignments through this property attach the Closed handler and raise the highlight
        /// notification, and each assignment adds another handler to the menu.
        /// </summary>
        public System.Windows.Controls.ContextMenu ContextMenu
        {
            get { return (System.Windows.Controls.ContextMenu)GetValue(FrameworkElement.ContextMenuProperty); }
            set
            {
                SetValue(FrameworkElement.ContextMenuProperty, value);
                if (value != null)
                    value.Closed += (s, e) => UpdateHighlightStatus();
                UpdateHighlightStatus(); 
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void UpdateHighlightStatus()
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("IsHighlighted"));
        }

        private void OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double click toggles the radio before notifying listeners. The share button raises
            // the same ItemDoubleClick without changing the checked state.
            IsChecked = !IsChecked;
            ItemDoubleClick.fire(this);
        }

        private void OnShareButtonClick(object sender, RoutedEventArgs e)
        {
            ItemDoubleClick.fire(this);            
        }

        private void OnRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            ItemRightClick.fire(this);
        }

        private void OnMenuButtonClick(object sender, RoutedEventArgs e)
        {
            ItemMenuButtonClick.fire(this);
        }
    }
}
