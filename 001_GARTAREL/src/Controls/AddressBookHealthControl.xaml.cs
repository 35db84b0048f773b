/*
 * Code-behind for a health display user control; its constructor only loads the XAML content, and
 * no other logic is defined here.
 */
using System.Windows.Controls;
using GARTAREL.Common;
using System.Windows.Media.Animation;
using System.Windows;
using GARTAREL.Properties;
using GARTAREL.ViewModels;


namespace GARTAREL.Controls
{
    public partial class AddressBookHealthControl : UserControl
    {
        public AddressBookHealthControl()
        {
            InitializeComponent();
        }
    }
}
