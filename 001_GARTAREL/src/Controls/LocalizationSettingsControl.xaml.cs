/*
 * Code-behind for a localization settings user control; its constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Common;

namespace GARTAREL.Controls
{
    public partial class LocalizationSettingsControl : UserControl
    {
        public LocalizationSettingsControl()
        {
            InitializeComponent();
        }
    }
}
