/*
 * Exposes the control's data context as a DevicesSettings object, which XAML bindings work
 * against.
 */
using GARTAREL.Calling;
using GARTAREL.Common;

namespace GARTAREL.Controls
{
    public partial class DevicesSettingsControl : System.Windows.Controls.UserControl
    {
       
        public DevicesSettingsControl()
        {
            InitializeComponent();
        }

        public DevicesSettings DevicesSettings
        {
            // The direct cast throws InvalidCastException if the data context holds another type;
            // null is returned as null.
            get
            {
                return (DevicesSettings)DataContext;
            }

            set
            {
                DataContext = value;
            }
        }
    }
}
