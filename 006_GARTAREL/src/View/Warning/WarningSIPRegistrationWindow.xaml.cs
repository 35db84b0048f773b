/*
 * Keeps at most one SIP registration warning window alive through a static field. Show builds a
 * window only when none is held, and the Closed handler clears the field so the next call creates
 * a fresh one. Settings opens the management window on its SIP settings page and closes the
 * warning; Cancel or Escape just close it.
 */
using System.Windows;
using System.Windows.Input;
using GARTAREL.Controller;
using GARTAREL.View.Management;
using Shared.Logger;

namespace GARTAREL.View.Warning
{
    /// <summary>
    /// Interaction logic for WarningSipRegistrationWindow.xaml
    /// </summary>
    public partial class WarningSipRegistrationWindow : Window
    {
        /// <summary>
        /// The logger carries the application controller's name, so these entries appear under that
        /// name rather than under this window's.
        /// </summary>
        private static readonly Logger logger = new Logger("GARTAREL.Controller.GARTARELApplication");
        private static WarningSipRegistrationWindow window = null;

        public WarningSipRegistrationWindow()
        {
            InitializeComponent();
            Title = Controller.GARTARELApplicationProperties.ApplicationTitle;
            Icon = Controller.GARTARELApplicationProperties.ApplicationIcon;
            KeyDown += WarningWindow_KeyDown;

            logger.debug("Warning Sip Registration");
        }

        public static Window Show()
        {
            // Whether newly built or reused, the instance is shown through a cast to Window,
            // because the static Show declared here hides Window's instance Show.
            if (window == null)
            {
                window = new WarningSipRegistrationWindow();
                window.Closed += (s, e) =>
                                     {
                                         window = null;
                                     };
            }
            ((Window)window).Show();
            return window;
        }
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            // The management window is shown before this warning closes; closing then clears the
            // static instance through the Closed handler.
            ManagementWindow v = GARTARELApplication.Current.ManagementWindow;
            v.ShowSipSettings();
            v.Show();
            Close();
        }
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void WarningWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }
    }
}
