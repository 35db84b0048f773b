/*
 * Code-behind for a window that passes an address book controller's pane to its list control and
 * the controller itself to its header control.
 */
using System.Windows;

namespace GARTAREL
{
    public partial class AddressBookWindow : Window
    {
        public AddressBookWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. The value must not be null, because its AddressBookPane is read at once.
        /// </summary>
        public AddressBookPaceController AddressBookPaceController
        {
            set
            {
                addressBookControl.AddressBookPane = value.AddressBookPane;
                headerControl.AddressBookPaceController = value;
            }
        }
    }
}
