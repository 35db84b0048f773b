/*
 * Sign-in dialog that receives a network settings controller, a warning manager and an engine
 * through write-only properties. Each setter only stores its reference in a private field.
 */
using System.Windows;
using GARTAREL.Common;

namespace GARTAREL
{
    public partial class SingInDialog : Window
    {
        private NetworkSettingsPaceController paceController;
        private WarningManager warningManager;
        private Engine engine;

        public SingInDialog()
        {
            InitializeComponent();
        }

        public WarningManager WarningManager
        {
            set
            {
                warningManager = value;
            }
        }

        public Engine Engine
        {
            set
            {
                engine = value;
            }
        }

        public NetworkSettingsPaceController Controller
        {
            set
            {
                paceController = value;
            }
        }
    }
}
