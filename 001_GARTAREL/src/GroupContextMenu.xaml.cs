/*
 * Code-behind for a group context menu; its constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL
{
    public partial class GroupContextMenu : ContextMenu
    {
        public GroupContextMenu()
        {
            InitializeComponent();
        }
    }
}
