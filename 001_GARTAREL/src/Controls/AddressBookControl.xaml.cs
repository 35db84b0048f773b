/*
 * Shows an address book pane and gives the pane a reference back to this control, so the two can
 * reach each other.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GARTAREL.Controls
{
    public partial class AddressBookControl : UserControl
    {

        private AddressBookPane pane;

        public AddressBookControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. Collapse-all is hidden only if the pane's view is empty at the moment of
        /// assignment; this code does not show the button again if items arrive later.
        /// </summary>
        public AddressBookPane AddressBookPane
        {
            set
            {

                pane = value;
                pane.AddressBookControl = this;

                if (pane.RuntimeCollection.View.IsEmpty)
                    btnCollapseAll.Visibility = Visibility.Collapsed;

                // Any exception from focusing the search box is swallowed, so the assignment still
                // completes.
                try
                {
                    txtSearch.Focus();
                }
                catch
                {
                }
            }
        }


    }
}
