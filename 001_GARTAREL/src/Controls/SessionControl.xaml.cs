/*
 * Code-behind for a session user control; its constructor only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;

namespace GARTAREL.Controls
{
    public partial class SessionControl : UserControl
    {
        public SessionControl()
        {
            InitializeComponent();
        }

    }
}
