/*
 * Exposes the XAML-defined call and audio call buttons so that other code can attach handlers or
 * change them.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GARTAREL.Controls
{
    public partial class BodyMainControl : UserControl
    {
        public Button AudioCallButton { get { return callAudioButton; } }
        public Button CallButton { get { return callButton; } }

        public BodyMainControl()
        {
            InitializeComponent();
        }

    }
}
