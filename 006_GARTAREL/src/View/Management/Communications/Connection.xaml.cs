/*
 * Code-behind for the SIP connection settings page. It creates a ConnectionViewModel as the
 * DataContext and supplies callbacks that turn validation errors and exceptions into warnings. It
 * writes the registration flag to settings when settings are applied, and shows the server
 * certificate in the system certificate dialog.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Shared.Model.Common;
using Shared.Model.Network;
using Shared.View.TableModel;
using Shared.View.TableModel.Management.Communications;
using GARTAREL.Extension;
using Shared.Model;
using Shared.Model.Settings;
using WarningManager = GARTAREL.Controller.Manager.WarningManager;
using GARTAREL.Controller;
using Shared.Logger;
using Shared.View.ViewModel.Management.Communications;
using GARTAREL.Controller.Settings;
using GARTAREL.Properties;
using SIPCert = Shared.Model.Common.Certificate;
using Shared.View.Control.Validators;
using Shared.View.ViewModel;
using Shared.Model.Network.Validation;
using Shared.Drawing;
using GARTAREL.Controller.Telemetry;
using Shared.Presentation.Extension;

namespace GARTAREL.View.Management.Communications
{
    /// <summary>
    /// Interaction logic for Connection.xaml
    /// </summary>
    public partial class Connection : UserControl
    {
        public Connection()
        {
            InitializeComponent();
            InitializeModel();
        }

        private void InitializeModel()
        {
            // Registration starts enabled and the model unchanged; validation and controller
            // exceptions are reported against this control.
            Model = new ConnectionViewModel
            {
                OnValidationError = HandleValidationError,
                OnValidationException = exception => exception.HandleException(this),
                OnControllerException = exception => exception.HandleException(this),
                OnSettingsApplied = HandleSettingsApplied,
                IsRegistrationEnabled = true,
                IsChanged = false
            };

            // Before each Save runs, registration is switched back on, whatever its previous
            // value.
            Model.Save.PreExecute += () => Model.IsRegistrationEnabled = true;
        }

        /// <summary>
        /// The setter ignores null, so the DataContext cannot be cleared through this property.
        /// </summary>
        private ConnectionViewModel Model
        {
            get { return DataContext as ConnectionViewModel; }
            set
            {
                if (value != null)
                {
                    DataContext = value;
                }
            }
        }

        /// <summary>
        /// Only a missing protocol gets its own message. Every other error shows the generic field
        /// warning, modally over the management window.
        /// </summary>
        private void HandleValidationError(ConnectionViewModel.ValidationError error)
        {
            string strMessage;
            switch (error)
            {
                case ConnectionViewModel.ValidationError.ProtocolNotSelected:
                    strMessage = GARTAREL.Properties.Resources.Warning_NoProtocolSelected;
                    break;
                default:
                    strMessage = GARTAREL.Properties.Resources.Warning_WarningFields;
                    break;
            }
            WarningManager.ShowModalWarning(strMessage, GARTARELApplication.Current.ManagementWindow);
        }

        /// <summary>
        /// Copies the registration flag to the settings service before checking errors, so it is
        /// stored even when errors are then shown. Returns false in that case and true otherwise.
        /// </summary>
        private bool HandleSettingsApplied(IErrorsContainer error)
        {
            GARTARELApplication.SettingsService.SIPRegistrationEnabled = Model.IsRegistrationEnabled;
            if (WarningManager.HasShowedErrors(error))
            {
                WarningManager.ShowWarningAsPopup(error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when there is no server certificate or it carries no X509 data.
        /// </summary>
        private void OnViewCertClick(object sender, RoutedEventArgs e)
        {
            SIPCert cert = ServiceFactory.getSIPSettingsService().ServerCertificate;
            if (cert != null && cert.X509 != null)
            {
                try
                {
                    // Uses the hosting window's handle as the dialog owner, or IntPtr.Zero when
                    // the control is not in an HwndSource.
                    var hwndSource = PresentationSource.FromVisual(this) as HwndSource;
                    var hwnd = hwndSource != null ? hwndSource.Handle : IntPtr.Zero;
                    X509Certificate2UI.DisplayCertificate(cert.X509, hwnd);
                }
                catch
                {
                    WarningManager.ShowWarning(ControllerErrorCode.AuthenticationSIPCertificateInvalid, this);
                }
            }
        }
    }
}
