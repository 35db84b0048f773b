/*
 * Shows a SIP registration warning with two ways out. The settings button opens the application's
 * management window on its SIP settings and then closes this window, while Cancel or the Escape
 * key just closes it. The constructor takes the title and icon from the application properties and
 * logs a debug line.
 */
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

using Shared;

using Logger = Shared.Logger.Logger;
using GARTAREL.View.Management;
using GARTAREL.Controller;
using GARTAREL.View.Management.Preferences;

namespace GARTAREL.View.Warning
{
    /// <summary>
    /// Represents a SIP registration warning window.
    /// </summary>
    public partial class WarningSipRegistrationWindow
    {
		/// <summary>
		/// The logger is shared by all instances and is named after GARTARELApplication's type, not
		/// this window's.
		/// </summary>
		private static readonly Logger logger = new Logger(typeof(GARTARELApplication).ToString());

	#region User controls
        /// <summary>
        /// Creates an instance of the SIP registration warning window.
        /// </summary>
        public WarningSipRegistrationWindow()
        {
            InitializeComponent();

            Title = GARTARELApplicationProperties.ApplicationTitle;
            this.Icon = GARTARELApplicationProperties.ApplicationIcon;
            this.KeyDown += new System.Windows.Input.KeyEventHandler ( WarningWindow_KeyDown );

            logger.debug("Warning Sip Registration");
        }

        private void Settings_Click ( object sender, RoutedEventArgs e )
        {
            ManagementWindow management = GARTARELApplication.Current.ManagementWindow;
            management.ShowSipSettings();
            management.Show();
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        void WarningWindow_KeyDown ( object sender, System.Windows.Input.KeyEventArgs e )
        {
            if ( e.Key == System.Windows.Input.Key.Escape )
            {
                Close ();
            }
        }

        #endregion
    }
}
