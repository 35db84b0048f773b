/*
 * Edits the network settings held by the network settings service: maximum packet size, the RTP
 * UDP port range, and the audio and video TOS values. On the first Loaded event the values are
 * copied into the text fields, Save and Cancel are disabled, and the fields are editable only for
 * an administrator. Any edit enables Save and Cancel. Save validates the fields and writes all
 * five values in one SetSettings call, and disables the buttons only if the write succeeds. Cancel
 * refills the fields from the service, which discards the edits.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller.Model;
using GARTAREL.Extension;

using Shared.Model.Common;
using Shared.Extension;
using Shared.Configuration;
using Shared.Model;
using Shared.SipCore;

namespace GARTAREL.View.Management.Administration
{
    public partial class Network : UserControl
    {
        /// <summary>
        /// Set on the first Loaded event, so later Loaded events do not reread the service and
        /// overwrite unsaved edits.
        /// </summary>
        private bool   initialized = false;

        public Network()
        {
            InitializeComponent();
        }

        private void ReadSettings()
        {
            // If any read throws, the exception is logged and the fields not yet filled keep their
            // previous text.
            try
            {
                lerMTU.Text = ServiceFactory.getNetworkSettingsService().MaximumPacketSize.ToString();
                lerUDPLowestPort.Text = ServiceFactory.getNetworkSettingsService().RTPFirstPort.toPortString();
                lerUDPHighestPort.Text = ServiceFactory.getNetworkSettingsService().RTPLastPort.toPortString();
                lerAudioPrior.Text = ServiceFactory.getNetworkSettingsService().AudioTOS.ToString();
                lerVideoPrior.Text = ServiceFactory.getNetworkSettingsService().VideoTOS.ToString();
            }
            catch (Exception e)
            {
                Shared.Logger.Logger.Error(this, e);
            }
        }

        /// <summary>
        /// The &amp;= operator does not short-circuit, so every check runs. Empty port fields skip
        /// the port check and count as valid, while the packet size and both TOS fields must always
        /// pass.
        /// </summary>
        private Boolean IsValid()
        {          
            bool bValid = true;
            bValid &= lerMTU.Text.IsValidPacketSize();
            if (!string.IsNullOrEmpty(lerUDPLowestPort.Text))
            {
                bValid &= lerUDPLowestPort.Text.IsValidPort();
            }
            if (!string.IsNullOrEmpty(lerUDPHighestPort.Text))
            {
                bValid &= lerUDPHighestPort.Text.IsValidPort();
            }
            bValid &= lerAudioPrior.Text.IsValidTOS();
            bValid &= lerVideoPrior.Text.IsValidTOS();
            return bValid;
        }

        /// <summary>
        /// Returns true only when SetSettings completes. Validation and controller exceptions show
        /// their own message, and any other failure is logged with a field warning. Every failure
        /// returns false, so OnSaveClick leaves Save and Cancel enabled for a retry.
        /// </summary>
        private Boolean WriteSettings()
        {
            try
            {
                int pv = Convert.ToInt32(lerMTU.Text);
                int pmin = lerUDPLowestPort.Text.toPort();
                int pmax = lerUDPHighestPort.Text.toPort();
                // Convert.ToByte throws OverflowException for values outside 0 to 255; the general
                // catch below handles it.
                byte aprior = Convert.ToByte(lerAudioPrior.Text);
                byte vprior = Convert.ToByte(lerVideoPrior.Text);

                // The arguments are passed in the order lowest port, highest port, packet size,
                // audio TOS, video TOS, which differs from the order the fields are read.
                ServiceFactory.getNetworkSettingsService().SetSettings(pmin, pmax, pv, aprior, vprior);
                return true;
            }
            catch (ValidationException ve)
            {
                ve.HandleException(this);
            }
            catch (ControllerException ce)
            {
                ce.HandleException(this);
            }
            catch (System.Exception ex)
            {
                Shared.Logger.Logger.Error(this, ex);
                WarningManager.ShowModalWarning(GARTAREL.Properties.Resources.Warning_WarningFields,
                                                GARTARELApplication.Current.ManagementWindow);
            }
            return false;
        }

		#region Event handlers

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (initialized)
            {
                return;
            }
            initialized = true;

            ReadSettings();
            // The buttons are disabled after the fields are filled, so change events raised while
            // filling them cannot leave Save and Cancel enabled.
            SaveCancelEnable(false);
            EnableControls(SystemEnvironment.IsUserAdministrator());
        }


        private void Ler_OnChanged(object sender, EventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void OnComboNetworksSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void SaveCancelEnable(Boolean bEnable)
        {
            btnSave.IsEnabled = bEnable;
            btnCancel.IsEnabled = bEnable;
        }
        private void EnableControls(bool bEnable)
        {
            lerAudioPrior.IsEnabled = bEnable;
            lerMTU.IsEnabled = bEnable;
            lerUDPHighestPort.IsEnabled = bEnable;
            lerUDPLowestPort.IsEnabled = bEnable;
            lerVideoPrior.IsEnabled = bEnable;
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            if (!IsValid())
            {
                WarningManager.ShowModalWarning(GARTAREL.Properties.Resources.Warning_WarningFields,
                                                GARTARELApplication.Current.ManagementWindow);
                return;
            }
            if (WriteSettings())
            {
                SaveCancelEnable(false);
            }
        }
        
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // Refilling comes before disabling for the same reason as in OnLoaded.
            ReadSettings();
            SaveCancelEnable(false);
        }
        #endregion
    }
}
