/*
 * Shows the license problem panel: ShowLicenseError makes one of the NoLicense or LicenseError
 * elements visible and hides the other, and the try-again button starts a new license check
 * through RemoteController.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller.Common;
namespace GARTAREL.View.Tab
{
    /// <summary>
    /// Interaction logic for LicensePanel.xaml
    /// </summary>
    public partial class LicensePanel : UserControl
    {
        public LicensePanel()
        {
            InitializeComponent();
        }
        private void OnTryAgainClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exceptions raised while starting the check are written to the console.
                new RemoteController().LicenseCheckAsync();
            } catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        public void ShowLicenseError(Controller.LicenseMode mode)
        {
            // Modes other than NoLicense and Error leave both elements as they were.
            if (mode == GARTAREL.Controller.LicenseMode.NoLicense) {
                NoLicense.Visibility = Visibility.Visible;
                LicenseError.Visibility = Visibility.Collapsed;
            }
            if (mode == GARTAREL.Controller.LicenseMode.Error)
            {
                NoLicense.Visibility = Visibility.Collapsed;
                LicenseError.Visibility = Visibility.Visible;
            }
        }
    }
}
