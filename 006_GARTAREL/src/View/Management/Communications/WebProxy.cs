/*
 * Lets the user edit the HTTP proxy settings held by the service from
 * ServiceFactory.getHTTPProxyService. On load and on Cancel, ReadSettings copies the service's
 * state into the checkbox, radio buttons and text fields, and the Save and Cancel buttons are
 * disabled. Any field edit or radio change re-enables them. Save checks the fields with IsValid,
 * then calls one of three service setters depending on whether the proxy is enabled and which mode
 * is selected, and disables the buttons again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller;
using GARTAREL.Extension;
using GARTAREL.Properties;
using Shared.Logger;
using Shared.Extension;
using Shared.Model;
using Shared.Model.Common;

namespace GARTAREL.View.Management.Communications
{
    /// <summary>
    /// Interaction logic for WebProxy.xaml
    /// </summary>
    public partial class WebProxy : UserControl
    {
        public WebProxy()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            ReadSettings();
            // Disabling after ReadSettings leaves the buttons off while the form matches the
            // stored settings.
            SaveCancelEnable(false);
        }

        private void ReadSettings()
        {
            try
            {
                HTTPProxy webProxy = ServiceFactory.getHTTPProxyService();

                chkProxy.IsChecked = webProxy.IsEnabled;
                // Address mode checks rdoAddress; any other mode is shown as the automatic option.
                if (webProxy.IsAddressMode)
                    rdoAddress.IsChecked = true;
                else
                    rdoAuto.IsChecked = true;

                lerProxy.Text = webProxy.Address;
                lerUser.Text = webProxy.UserName;
                lerPassword.Text = webProxy.Password;
                lerDomain.Text = webProxy.Domain;
                // A port of zero or less shows as an empty field; for example, 8080 appears as
                // "8080" and 0 appears as "".
                lerPort.Text = webProxy.Port > 0 ? webProxy.Port.ToString() : "";

            }
            catch (Exception e)
            {
                // Read failures are only logged; fields set before the failure keep their new
                // values, and later fields keep their old ones.
                Logger.Error(this, e);
            }
        }

        /// <summary>
        /// Check user input
        /// </summary>
        /// <returns>true if valid</returns>
        private bool IsValid()
        {
            /*
             * Determine if all fields are correct.  Proxy Address field
             * must be present when the address mode is selected
             */
            bool returnValue = true;
            // Address and port are checked only when the proxy is on and in address mode. The
            // address must be non-empty, and the port is optional but must pass IsValidPort if
            // filled.
            if ((bool)chkProxy.IsChecked)
            {
                if ((bool)rdoAddress.IsChecked)
                {
                    returnValue &= lerProxy.Text.Length > 0;
                    //  Check if Port number is filled out
                    if (!string.IsNullOrEmpty(lerPort.Text))
                    {
                        returnValue &= lerPort.Text.IsValidPort();
                    }
                }
            }
            // User and password go through IsNoSpaceContains whether or not the proxy is enabled,
            // so these fields can block a save even when turning the proxy off.
            returnValue &= lerUser.Text.IsNoSpaceContains();
            returnValue &= lerPassword.Text.IsNoSpaceContains();

            return returnValue;
        }

        private void Ler_OnChanged(object sender, EventArgs e)
        {            
            SaveCancelEnable(true);
        }
    
        private void Rdo_OnChecked(object sender, RoutedEventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void SaveCancelEnable(bool bEnable)
        {
            btnSave.IsEnabled = bEnable;
            btnCancel.IsEnabled = bEnable;
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // Invalid input shows a modal warning over the management window and returns with the
            // buttons still enabled, so the user can correct the fields and save again.
            if (!IsValid())
            {
                WarningManager.ShowModalWarning(
                    GARTAREL.Properties.Resources.Warning_WarningFields,
                    GARTARELApplication.Current.ManagementWindow);
                return;
            }
            try
            {
                // Enabled with address mode stores address, port, domain and credentials; enabled
                // with automatic mode stores only the credentials; disabled calls SetNoneProxy.
                if ((bool)chkProxy.IsChecked)
                {
                    if ((bool)rdoAddress.IsChecked)
                    {
                        ServiceFactory.getHTTPProxyService().SetAddressProxy(
                            lerProxy.Text, lerPort.Text.toPort(), lerDomain.Text,
                            lerUser.Text, lerPassword.Text);
                    }
                    else
                    {
                        ServiceFactory.getHTTPProxyService().SetAutoProxy(
                            lerUser.Text, lerPassword.Text);
                    }
                }
                else
                {
                    ServiceFactory.getHTTPProxyService().SetNoneProxy();
                }
            }
            catch (ValidationException except)
            {
                except.HandleException(this);
            }
            catch (ControllerException except)
            {
                except.HandleException(this);
            }

            // Reached both after success and after either caught exception, so the buttons are
            // disabled in both cases without the fields being re-read.
            SaveCancelEnable(false);
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // Cancel discards edits by reloading the stored settings into the fields.
            ReadSettings();
            SaveCancelEnable(false);
        }
    }
}
