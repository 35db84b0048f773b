/*
 * Preferences panel for two network settings: which channel carries data sharing, and which video
 * stream gets priority. Loading attaches session-change handlers and fills the radio buttons from
 * the stored settings. Unloading detaches those handlers. Any radio change enables Save and
 * Cancel. Save writes the buttons back to the settings, and Cancel re-reads them. While a session
 * is active, the channel choice is locked.
 */
using System.Windows;
using System.Windows.Controls;

using Shared.Events;
using Shared.Logger;
using Shared.Model;

namespace GARTAREL.View.Management.Preferences {
    using Session = Shared.Model.Session;

    /// <summary>
    /// Interaction logic for DataSharing.xaml
    /// </summary>
	public partial class DataSharing : UserControl {
		public DataSharing() {
			this.InitializeComponent();
			this.Unloaded += DataSharingUnloaded;
		}

		private void DataSharing_Loaded(object sender, RoutedEventArgs e) {
            Engine engine = ServiceFactory.getEngineService();
            // Both engine events share one handler, because either kind of session change can
            // alter whether a session is active.
            engine.OnSessionCreated.EventHandler += new CustomEventHandler<Engine, Session>(this.UpdateOnSessionChange);
            engine.OnSessionRemoved.EventHandler += new CustomEventHandler<Engine, Session>(this.UpdateOnSessionChange);
            this.ReadSettings();
		}

        private void DataSharingUnloaded(object sender, RoutedEventArgs e) {
            Engine engine = ServiceFactory.getEngineService();
            if (engine != null && !ServiceFactory.IsShuttingDown) {
                // A new delegate to the same instance method compares equal, so this removes the
                // handler added in Loaded.
                engine.OnSessionCreated.EventHandler -= new CustomEventHandler<Engine, Session>(this.UpdateOnSessionChange);
                engine.OnSessionRemoved.EventHandler -= new CustomEventHandler<Engine, Session>(this.UpdateOnSessionChange);
            }
        }

        private void ReadSettings() {
            var settings = ServiceFactory.getNetworkSettingsService();
            rdoDataSharingChannel.IsChecked = settings.EnableLifeSizeDualVideo;
            rdoVideoConferencingChannel.IsChecked = !settings.EnableLifeSizeDualVideo;
            // FavorPrimaryVideo is shown inverted: true selects the second-row video-conferencing
            // button.
            rdoDataSharingChannel2.IsChecked = !settings.FavorPrimaryVideo;
            rdoVideoConferencingChannel2.IsChecked = settings.FavorPrimaryVideo;
            UpdateSettingsAvailability();
        }
        
        private void UpdateOnSessionChange(Engine sender, Session session) {
            UpdateSettingsAvailability();
        }

        private void UpdateSettingsAvailability() {
            // True only while the engine has no active session.
            bool isAvailable = ServiceFactory.getEngineService().ActiveSession == null;
            rdoDataSharingChannel.IsEnabled = isAvailable;
            rdoVideoConferencingChannel.IsEnabled = isAvailable;
            
            // Priority is editable only when data sharing is the selected channel and no session
            // is active.
            bool isPriorityEditable = isAvailable && rdoDataSharingChannel.IsChecked.Value;
            rdoDataSharingChannel2.IsEnabled = isPriorityEditable;
            rdoVideoConferencingChannel2.IsEnabled = isPriorityEditable;
        }

        private void RbOnChecked(object sender, RoutedEventArgs e) {
            // A null IsChecked counts as data sharing selected, the same default that
            // WriteSettings uses.
            bool isEnabled = rdoDataSharingChannel.IsChecked ?? true;
            rdoDataSharingChannel2.IsEnabled = isEnabled;
            rdoVideoConferencingChannel2.IsEnabled = isEnabled;
            SaveCancelEnable(true);
        }
        
        private void SaveCancelEnable(bool enable) {
            this.btnSave.IsEnabled = enable;
            this.btnCancel.IsEnabled = enable;
        }
        
        private void OnSaveClick(object sender, RoutedEventArgs e) {
            // When writing fails, Save and Cancel stay enabled.
            if (this.WriteSettings()) {
                this.SaveCancelEnable(false);
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e) {
            // Cancel restores every radio button from the stored settings.
            this.ReadSettings();
            this.SaveCancelEnable(false);
        }
        
        private bool WriteSettings() {
            try {
                var settings = ServiceFactory.getNetworkSettingsService();
                // Example: with data sharing checked in both rows, EnableLifeSizeDualVideo becomes
                // true and FavorPrimaryVideo false.
                settings.EnableLifeSizeDualVideo = rdoDataSharingChannel.IsChecked ?? true;
                settings.FavorPrimaryVideo = !(rdoDataSharingChannel2.IsChecked ?? true);
                return true;
            } catch(System.Exception exc) {
                Logger.Error(this, exc);
            }
            return false;
        }
	}
}
