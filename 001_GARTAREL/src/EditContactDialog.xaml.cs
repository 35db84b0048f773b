/*
 * Dialog that shows a localized title and a contact's name once a contact is assigned.
 */
using System.Windows;
using GARTAREL.ViewModels;
using GARTAREL.Common;
using GARTAREL.Properties;

namespace GARTAREL
{
    public partial class EditContactDialog : Window
    {
        private AddressBookContact addressBookContact;

        public EditContactDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. The value must not be null, because ContactName is read at once.
        /// </summary>
        public AddressBookContact AddressBookContact
        {
            set
            {
                addressBookContact = value;
                Title = Properties.Resources.EditContact_Title;
                NameLabel.Text = addressBookContact.ContactName;
            }
        }
    }
}
