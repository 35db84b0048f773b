/*
 * Code-behind for the call time display, which only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Session.Controls.BottomControls
{
    /// <summary>
    /// Interaction logic for CallTime.xaml
    /// </summary>
    public partial class CallTime : UserControl
    {
        public CallTime()
        {
            InitializeComponent();
        }
    }
}
