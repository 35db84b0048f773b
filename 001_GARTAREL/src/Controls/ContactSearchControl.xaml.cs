/*
 * Shows a contact search object by making it the data context and giving it a reference back to
 * this control.
 */
using System.Windows.Controls;
using System.Windows.Input;
using GARTAREL.Common;

namespace GARTAREL.Controls
{
    public partial class ContactSearchControl : UserControl
    {
        public ContactSearchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. After assignment, the search object and this control point at each other.
        /// </summary>
        public ContactSearch ContactSearch
        {
            set
            {
                DataContext = value;
                value.ContactSearchControl = this;
            }
        }

        private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
