/*
 * Button bar that exposes its XAML buttons CallTabItem and DirectoryTabItem as CallTab and
 * DirectoryTab, so other code can attach handlers or change them.
 */
using System.Windows.Controls;

namespace GARTAREL
{
    public partial class TabControlButtons : UserControl
    {
        public TabControlButtons()
        {
            InitializeComponent();
        }

        public Button CallTab
        {
            get
            {
                return CallTabItem;
            }
        }

        public Button DirectoryTab
        {
            get
            {
                return DirectoryTabItem;
            }
        }
    }
}
