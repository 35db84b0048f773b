/*
 * Settings control that binds its XAML to a SIP settings controller by making the controller its
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Common;
using GARTAREL.Calling;

namespace GARTAREL
{
    public partial class SIPSettings : UserControl
    {
        public SIPSettings()
        {
            InitializeComponent();
        }

        public SIPSettingsPaceController SIPSettingsPaceController
        {
            set
            {
                DataContext = value;
            }
        }
    }
}
