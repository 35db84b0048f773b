/*
 * Edits two network settings through two pairs of radio buttons: the first pair sets
 * EnableLifeSizeDualVideo and the second sets FavorPrimaryVideo. The first pair can be changed
 * only while the engine has no active session. The second pair can be changed only when, in
 * addition, the data-sharing button of the first pair is checked. Session created/removed
 * handlers, added on load and removed on unload, keep this enabled state current. Save writes both
 * values and disables Save/Cancel only if the write succeeded, while Cancel rereads the stored
 * settings.
 */
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller.Events;
using GARTAREL.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;

namespace GARTAREL.View.Management.Preferences
{
    public partial class DataSharing
    {
        public DataSharing()
        {
            InitializeComponent();
            // Unloaded is hooked once here, while the session handlers are added in each Loaded
            // and removed in each Unloaded.
            Unloaded += DataSharingUnloaded;
        }

        private void DataSharing_Loaded(object sender, RoutedEventArgs e)
        {
            Engine engineService = ServiceFactory.getEngineService();
            engineService.OnSessionCreated.EventHandler += UpdateOnSessionChange;
            engineService.OnSessionRemoved.EventHandler += UpdateOnSessionChange;
            ReadSettings();
        }

        private void DataSharingUnloaded(object sender, RoutedEventArgs e)
        {
            Engine engineService = ServiceFactory.getEngineService();
            // Unsubscribing is skipped when there is no engine service or the application is
            // shutting down.
            if (engineService != null && !ServiceFactory.IsShuttingDown)
            {
                engineService.OnSessionCreated.EventHandler -= UpdateOnSessionChange;
                engineService.OnSessionRemoved.EventHandler -= UpdateOnSessionChange;
            }
        }

        private void ReadSettings()
        {
            NetworkSettings transport = ServiceFactory.getNetworkSettingsService();
            rdoDataSharingChannel.IsChecked = transport.EnableLifeSizeDualVideo;
            rdoVideoConferencingChannel.IsChecked = !transport.EnableLifeSizeDualVideo;
            // The second pair is inverted: rdoDataSharingChannel2 checked means FavorPrimaryVideo
            // is false.
            rdoDataSharingChannel2.IsChecked = !transport.FavorPrimaryVideo;
            rdoVideoConferencingChannel2.IsChecked = transport.FavorPrimaryVideo;

            UpdateSettingsAvailability();
        }

        private void UpdateOnSessionChange(Engine sender, Session session)
        {
            UpdateSettingsAvailability();
        }

        private void UpdateSettingsAvailability()
        {
            var bEnableFirstSettings = ServiceFactory.getEngineService().ActiveSession == null;
            rdoDataSharingChannel.IsEnabled = bEnableFirstSettings;
            rdoVideoConferencingChannel.IsEnabled = bEnableFirstSettings;
            // For example, with no session and data-sharing checked, all four buttons are enabled;
            // with an active session, all four are disabled.
            var bEnableSecondSettings = bEnableFirstSettings && rdoDataSharingChannel.IsChecked.Value;
            rdoDataSharingChannel2.IsEnabled = bEnableSecondSettings;
            rdoVideoConferencingChannel2.IsEnabled = bEnableSecondSettings;
        }

        private void RbOnChecked(object sender, RoutedEventArgs e)
        {
            // Enables the second pair from the first pair's state alone, without the session
            // check, and treats an unknown (null) state as checked.
            var bEnable = rdoDataSharingChannel.IsChecked ?? true;
            rdoDataSharingChannel2.IsEnabled = bEnable;
            rdoVideoConferencingChannel2.IsEnabled = bEnable;
        
            SaveCancelEnable(true);
        }

        private void SaveCancelEnable(bool enable)
        {
            btnSave.IsEnabled = enable;
            btnCancel.IsEnabled = enable;
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            if (WriteSettings())
                SaveCancelEnable(false);
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            ReadSettings();
            SaveCancelEnable(false);
        }

        private bool WriteSettings()
        {
            try
            {
                var transport = ServiceFactory.getNetworkSettingsService();
                // A null IsChecked counts as true. The second value is inverted to match
                // ReadSettings, so a checked rdoDataSharingChannel2 stores FavorPrimaryVideo as
                // false.
                var enableLifeSizeDualVideo = rdoDataSharingChannel.IsChecked ?? true;
                transport.EnableLifeSizeDualVideo = enableLifeSizeDualVideo;
                var favorPrimaryVideo = rdoDataSharingChannel2.IsChecked ?? true;
                transport.FavorPrimaryVideo = !favorPrimaryVideo;

                return true;
            }
            catch (System.Exception ex)
            {
                // On failure the exception is logged and false is returned, so Save/Cancel stay
                // enabled.
                Logger.Error(this, ex);
            }

            return false;
        }

    }
}
