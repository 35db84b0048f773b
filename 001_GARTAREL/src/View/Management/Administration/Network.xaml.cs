using System;
using Shared.Extension;

namespace GARTAREL.View.Management.Administration
{
    /// <summary>
    /// Interaction logic for Network.xaml
    /// </summary>
    public partial class Network
    {
        /// <summary>
        /// WPF can raise Loaded more than once, for example when the page re-enters the visual
        /// tree. This flag makes only the first Loaded read the settings, so later loads do not
        /// overwrite unsaved edits.
        /// </summary>
        private bool initialized;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Network" /> class.
        /// </summary>
        /// <returns>void</returns>
        public Network()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the settings for all network fields
        /// </summary>
        /// <returns>void</returns>
        private void ReadSettings()
        {
            // Any failure is logged and swallowed. Fields filled before the failure keep their new
            // text, and the rest keep their old text.
            try
            {
                // MTU
                lerMTU.Text = Shared.Model.ServiceFactory.getNetworkSettingsService().MaximumPacketSize.ToString();

                //UDP Port Ranges
                this.lerUDPLowestPort.Text = Shared.Model.ServiceFactory.getNetworkSettingsService().RTPFirstPort.toPortString();
                this.lerUDPHighestPort.Text = Shared.Model.ServiceFactory.getNetworkSettingsService().RTPLastPort.toPortString();

                // Audio/Video Priority
                this.lerAudioPrior.Text = Shared.Model.ServiceFactory.getNetworkSettingsService().AudioTOS.ToString();
                this.lerVideoPrior.Text = Shared.Model.ServiceFactory.getNetworkSettingsService().VideoTOS.ToString();
            }
            catch (Exception ex)
            {
                Shared.Logger.Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Validates all field entries
        /// </summary>
        /// <returns>bool validation of all fields</returns>
        private bool IsValid()
        {
            // &= runs every check instead of stopping at the first failure. The port fields are
            // optional: an empty port box skips its check. MTU and both TOS fields must always
            // pass.
            var isValid = true;

            // MTU
            isValid &= this.lerMTU.Text.IsValidPacketSize();

            // UDP Port Range
            if (!string.IsNullOrEmpty(this.lerUDPLowestPort.Text))
            {
                isValid &= this.lerUDPLowestPort.Text.IsValidPort();
            }
            
            if (!string.IsNullOrEmpty(this.lerUDPHighestPort.Text))
            {
                isValid &= this.lerUDPHighestPort.Text.IsValidPort();
            }

            // Prior
            isValid &= this.lerAudioPrior.Text.IsValidTOS();
            isValid &= this.lerVideoPrior.Text.IsValidTOS();

            return isValid;
        }

        /// <summary>
        /// Writes all the settings data to the backend
        /// </summary>
        /// <returns>True if writing was sucessful</returns>
        private bool WriteSettings()
        {
            // This runs only after IsValid succeeded. Even so, Convert.ToInt32 and Convert.ToByte
            // can throw, for example ToByte on a value above 255. Such errors reach the general
            // catch.
            try
            {
                // MTU
                var iMTU = Convert.ToInt32(this.lerMTU.Text);

                // UDP Lowest/Highest Port
                var iUDPLowestPort = this.lerUDPLowestPort.Text.toPort();
                var iUDPHighestPort = this.lerUDPHighestPort.Text.toPort();

                // Video/Audio Prior
                var bAudioPrior = Convert.ToByte(this.lerAudioPrior.Text);
                var iVideoPrior = Convert.ToByte(this.lerVideoPrior.Text);

                // Writes the new port if one was selected
                Shared.Model.ServiceFactory.getNetworkSettingsService().SetSettings(iUDPLowestPort, iUDPHighestPort, iMTU, bAudioPrior, iVideoPrior, null);
                return true;
            }
            catch (Shared.Model.Common.ValidationException ex)
            {
                // Validation and controller errors go to the shared handler. Every failure path
                // returns false, which leaves Save and Cancel enabled.
                Extension.ControllerExtension.HandleException(ex, this);
            }
            catch (Shared.Model.Common.ControllerException ex)
            {
                Extension.ControllerExtension.HandleException(ex, this);
            }
            catch (Exception ex)
            {
                Shared.Logger.Logger.Error(this, ex);
                // Unexpected errors are logged and reported with the same generic field warning
                // that OnSave shows for invalid input.
                Controller.Manager.WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, Controller.GARTARELApplication.Current.ManagementWindow);
            }
            return false;
        }

        /// <summary>
        /// Occurs when the control is loaded
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">RoutedEventArgs e</param>
        /// <returns>void</returns>
        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.initialized)
            {
                return;
            }

            this.initialized = true;

            // Set the current values
            this.ReadSettings();
            // Filling the text boxes in ReadSettings can raise Ler_OnChanged, which enables Save
            // and Cancel. Disabling them afterwards starts the page in the unchanged state.
            this.SaveCancelEnable(false);
            // Non-administrators see the values read-only. With the fields disabled, no change
            // event can enable Save or Cancel.
            this.EnableControls(Shared.Model.SystemEnvironment.IsUserAdministrator());
        }

        /// <summary>
        /// Event handler for when any of the network textbox fields change
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        /// <returns>void</returns>
        private void Ler_OnChanged(object sender, System.EventArgs e)
        {
            SaveCancelEnable(true);
        }

        /// <summary>
        /// Event handler for when either dropdown box changes
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Routed Event args</param>
        /// <returns>void</returns>
        private void OnComboNetworksSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            SaveCancelEnable(true);
        }

        /// <summary>
        /// Conveniece method to disable/enable Save/Cancel
        /// </summary>
        /// <param name="bEnable">bool to enable (true) or disable(false) save and cancel</param>
        /// <returns>void</returns>
        private void SaveCancelEnable(bool bEnable)
        {
                btnSave.IsEnabled = bEnable;
                btnCancel.IsEnabled = bEnable;
        }

        /// <summary>
        /// Convenience method to disable/enable the entire network controls
        /// Used when a non-administrator logs in
        /// Used when editing is already taking place on a settings page and a warning pops
        /// </summary>
        /// <param name="bEnable">Bool to decide whether or not to enable/disable the controls</param>
        /// <returns>void</returns>
        private void EnableControls(bool bEnable)
        {
            lerAudioPrior.IsEnabled = bEnable;
            lerMTU.IsEnabled = bEnable;
            lerUDPHighestPort.IsEnabled = bEnable;
            lerUDPLowestPort.IsEnabled = bEnable;
            lerVideoPrior.IsEnabled = bEnable;
        }

        /// <summary>
        /// Handles the on click event for Save button
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">RoutedEventArgs e</param>
        /// <returns>void</returns>
        private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
        {
             // Don't save unless fields are valid
            if (!this.IsValid())
            {
                GARTAREL.Controller.Manager.WarningManager.ShowModalWarning(GARTAREL.Properties.Resources.Warning_WarningFields, GARTAREL.Controller.GARTARELApplication.Current.ManagementWindow);   
                return;
            }

            // Save and Cancel are disabled only after a successful write. After a failure they
            // stay enabled so the user can retry or discard.
            if (this.WriteSettings())
            {
                SaveCancelEnable(false);
            }
        }

        /// <summary>
        /// Handles the on click event for Cancel button
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">RoutedEventArgs e</param>
        /// <returns>void</returns>
        private void OnCancelClick(object sender, System.Windows.RoutedEventArgs e)
        {
             // Reloads the stored values, discarding edits. The reload can fire change events
             // again, so the buttons are disabled after it.
             ReadSettings();
             SaveCancelEnable(false);
        }
    }
}
