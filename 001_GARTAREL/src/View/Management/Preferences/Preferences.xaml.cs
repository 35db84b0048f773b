/*
 * Mirrors the microphone gain control and echo cancellation flags in two check boxes and writes
 * clicks back. Clicks go to the active media profile, or to the media service itself when no
 * profile is active. On first load it fills the boxes and subscribes to active-profile changes.
 * While automatic mic adjustment is checked, a timer samples the service's average speech level
 * every 100 ms and passes an update for the microphone slider to
 * DispatcherCallExtension.AsyncCall. Hiding the control or unchecking the box disposes the timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Lync.Model;
using GARTAREL.Properties;
using Shared.Events;
using Shared.Model;
using System.Threading;
using Microsoft.Win32;
using Shared.Model.Common;
using GARTAREL.View.Management.Preferences.Control;

namespace GARTAREL.View.Management.Preferences
{
    /// <summary>
    /// Interaction logic for Preferences.xaml
    /// </summary>
    public partial class Preferences : UserControl
    {
        /// <summary>
        /// Loaded can be raised again when the control is re-added to the visual tree; this flag
        /// keeps the handlers from being subscribed twice.
        /// </summary>
        private bool isInitialized = false;

        public Preferences()
        {
            this.InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (isInitialized)
                return;
            isInitialized = true;
            var mediaService = ServiceFactory.getMediaService();

            // Set preferred devices to prefs
            setPreferredDevices(mediaService, mediaService.ActiveProfile);

            // Set handlers
            mediaService.OnActiveProfileChanged.EventHandler += OnActiveProfileChanged;
            IsVisibleChanged += OnIsVisibleChanged;
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if ((bool)args.NewValue)
            {
                // IsChecked is nullable, so a null state counts as unchecked and no timer starts.
                if (chkAutoMicSetting.IsChecked != null && chkAutoMicSetting.IsChecked.Value)
                {
                    StartAutoAdjustTimer();
                }
            }
            else
            {
                StopAutoAdjustTimer();
            }
        }

        /// <summary>
        /// Profile values take precedence; with no profile the service-wide settings are shown
        /// instead.
        /// </summary>
        private void setPreferredDevices(Shared.Model.MediaController mediaService, Shared.Model.Common.DevProfile profile)
        {
            if (profile != null)
            {
                // set check in the headset - profile values
                chkAutoMicSetting.IsChecked = profile.MicrophoneGainControl;
                chkAudioEchoOff.IsChecked = profile.AcousticEchoCancellation;
            }
            else
            {
                // set check in the headset - mediaService values
                chkAutoMicSetting.IsChecked = mediaService.MicrophoneGainControl;
                chkAudioEchoOff.IsChecked = mediaService.AcousticEchoCancellation;
            }
        }

        /// <summary>
        /// The profile may be null here, in which case the boxes fall back to the service values.
        /// </summary>
        private void OnActiveProfileChanged(Shared.Model.MediaController mediaController, Shared.Model.Common.DevProfile profile)
        {
            setPreferredDevices(ServiceFactory.getMediaService(), profile);
        }

        private void OnChkClickAudioEchoOff(object sender, RoutedEventArgs e)
        {
            var mediaService = ServiceFactory.getMediaService();
            // The click has already toggled the box, so this reads the new state; an indeterminate
            // state is stored as false. The write target matches setPreferredDevices, so what is
            // shown and what is stored stay in step.
            bool isChecked = chkAudioEchoOff.IsChecked ?? false;

            if (mediaService.ActiveProfile != null)
                mediaService.ActiveProfile.AcousticEchoCancellation = isChecked;
            else
                mediaService.AcousticEchoCancellation = isChecked;
        }

        private void OnChkClickAutoMicSetting(object sender, RoutedEventArgs e)
        {
            var mediaService = ServiceFactory.getMediaService();
            bool isChecked = chkAutoMicSetting.IsChecked ?? false;

            if (mediaService.ActiveProfile != null)
                mediaService.ActiveProfile.MicrophoneGainControl = isChecked;
            else
                mediaService.MicrophoneGainControl = isChecked;
        }

        private void StartAutoAdjustTimer()
        {
            // Returning when a timer exists means repeated checks or visibility changes never
            // start a second one.
            if (AutoAdjustMic != null)
                return;

            DispatcherCall dc = delegate
            {
                // The speech level is offset by 100 before reaching the slider; for example, a
                // level of -40 becomes 60.
                MicrophonePanel.VolumeSlider.AverageSpeechLevel = 100 + ServiceFactory.getMediaService().AverageSpeechLevel;
            };

            TimerCallback tc = delegate
            {
                DispatcherCallExtension.AsyncCall(dc);
            };

            // A due time of 0 fires at once, then every 100 ms on a thread-pool thread. For that
            // reason the slider update goes through dc rather than being set in the callback.
            AutoAdjustMic = new Timer(tc, null, 0, 100);
        }

        private void StopAutoAdjustTimer()
        {
            if (AutoAdjustMic != null)
            {
                // Disposing and clearing the field lets StartAutoAdjustTimer create a fresh timer
                // later.
                AutoAdjustMic.Dispose();
                AutoAdjustMic = null;
            }
        }

        private void AutoMicCheckedChange(object sender, RoutedEventArgs e)
        {
            bool isChecked = chkAutoMicSetting.IsChecked ?? false;

            // The slider is told about auto mode before sampling starts or stops to match.
            MicrophonePanel.VolumeSlider.IsAutoChecked = isChecked;

            if (isChecked)
            {
                StartAutoAdjustTimer();
            }
            else
            {
                StopAutoAdjustTimer();
            }
        }
        /// <summary>
        /// Null means sampling is stopped; only StartAutoAdjustTimer and StopAutoAdjustTimer change
        /// it.
        /// </summary>
        System.Threading.Timer AutoAdjustMic = null;
    }

    /// <summary>
    /// Wraps a device for display, with a null device standing for automatic selection labelled by
    /// the Device_Auto resource.
    /// </summary>
    public class DeviceViewItem
    {
        /// <summary>
        /// This overload shows the plain device name whatever the device's availability.
        /// </summary>
        public DeviceViewItem(DeviceItem device, bool forceRenaming)
        {
            Device = device;
            if (device != null)
            {
                Name = device.Name;
                IsAvailable = device.IsAvailable;
            }
            else
                Name = GARTAREL.Properties.Resources.Device_Auto;
        }

        public DeviceViewItem(DeviceItem device)
        {
            Device = device;
            if (device != null)
            {
                IsAvailable = device.IsAvailable;
                // Unavailable devices get the Device_Unavailable text and a space before their
                // name; with a null device, IsAvailable stays false.
                Name = IsAvailable ? device.Name : GARTAREL.Properties.Resources.Device_Unavailable + " " + device.Name;
            }
            else
                Name = GARTAREL.Properties.Resources.Device_Auto;
        }
        public String Name { get; set; }
        public bool IsAvailable { get; set; }
        public DeviceItem Device
        {
            get;
            set;
        }
        /// <summary>
        /// Returning Name lets lists and combo boxes show the label without an item template.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
