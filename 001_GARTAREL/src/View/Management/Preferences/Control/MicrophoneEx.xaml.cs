/*
 * Shows the media service's audio inputs in a combo box, the active input in a label, and an input
 * volume slider. On first load it subscribes to the service's device availability, device
 * selection, active profile and input volume events. The first three rebuild the whole view
 * through UpdateView, and the volume event only moves the slider. A choice the user makes in the
 * combo goes to the active profile's AudioIn, or to PreferredAudioIn when no profile is active.
 * Slider moves go to AudioInputVolume.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller.Events;
using GARTAREL.Extension;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using GARTAREL.Properties;

namespace GARTAREL.View.Management.Preferences.Control
{
    public partial class MicrophoneEx
    {
        private static readonly Logger logger = new Logger("GARTAREL.View.Management.Preferences.Control.MicrophoneEx");

        private bool isInitialized = false;

        /// <summary>
        /// Backing list for the combo, rebuilt by UpdateView: a first entry wrapping null, then
        /// each listed audio input, then the shown device again if it is unavailable.
        /// </summary>
        readonly List<DeviceViewItem> dciDevices = new List<DeviceViewItem>();

        public MicrophoneEx()
        {
            InitializeComponent();
        }
        public DeviceViewItem SelectedDciDevice
        {
            get
            {
                return Combo.SelectedItem as DeviceViewItem;
            }
            set
            {
                // Skips reassigning the item that is already selected.
                if (Combo.SelectedItem == value) return;
                Combo.SelectedItem = value;
            }
        }

        public Shared.Model.Common.DeviceItem SelectedDevice
        {
            get
            {
                if (SelectedDciDevice == null) return null;
                return SelectedDciDevice.Device;
            }
            set
            {
                SelectedDciDevice = getDciDeviceByProfile(value);
            }
        }

        /// <summary>
        /// Matches by reference first, then by DeviceItem.IsEqual, so an equal device that is a
        /// different instance still matches. A null device matches the first entry, which wraps
        /// null. A device with no match returns null, which clears the combo selection.
        /// </summary>
        private DeviceViewItem getDciDeviceByProfile(Shared.Model.Common.DeviceItem device)
        {
            foreach (DeviceViewItem dci in dciDevices)
            {
                if (dci.Device == device || Shared.Model.Common.DeviceItem.IsEqual(dci.Device, device))
                    return dci;
            }
            return null;
        }

        public int VolumeValue
        {
            get
            {
                return (int)VolumeSlider.Value;
            }
            set
            {
                // The handler is detached while the value is set so that updates made in code are
                // not written back to the service. The value is clamped to 0..100, so 130 becomes
                // 100 and -5 becomes 0.
                VolumeSlider.ValueChanged -= Slider_OnOnValueChanged;
                if (value < 0)
                {
                    VolumeSlider.Value = 0;
                }
                else if (value > 100)
                {
                    VolumeSlider.Value = 100;
                }
                else
                {
                    VolumeSlider.Value = value;
                }
                VolumeSlider.ValueChanged += Slider_OnOnValueChanged;
            }
        }

        /// <summary>
        /// Volume pushes from the service are ignored while the slider is not visible.
        /// </summary>
        private bool IsPanelVisible
        {
            get { return VolumeSlider.Visibility == Visibility.Visible; }
        }

        public void EnableVolume(bool bEnable)
        {
            VolumeSlider.IsEnabled = bEnable;
        }

        private void UpdateSliderValue(int volume)
        {
            if (IsPanelVisible)
                VolumeValue = volume;
        }

        private void Microphone_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            if (isInitialized)
                return;

            // Set before subscribing so that a repeated Loaded event does not add the handlers a
            // second time.
            isInitialized = true;

            MediaController mediaController = ServiceFactory.getMediaService();
            mediaController.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
            mediaController.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
            mediaController.OnActiveProfileChanged.EventHandler += OnActiveProfileChanged;
            mediaController.OnAudioInputVolumeChangedFromME.EventHandler += me_OnAudioInputVolumeChanged;

            Combo.SelectionChangedByUser += Combo_OnSelectionChanged;
            UpdateView();
        }

        private void OnActiveProfileChanged(MediaController sender, DevProfile param)
        {
            logger.debug("OnActiveProfileChanged");
            UpdateView();
        }

        private void me_OnAudioInputVolumeChanged(int volume)
        {
            UpdateSliderValue(volume);
        }

        private void WPF_OnDeviceSelectionChanged(MediaController sender)
        {
            UpdateView();
        }

        private void WPF_OnDeviceAvailiabilityChanged(MediaController sender)
        {
            UpdateView();
        }

        public void UpdateView()
        {
            logger.debug("UpdateView starts");
            var mediaService = ServiceFactory.getMediaService();

            dciDevices.Clear();
            dciDevices.Add(new DeviceViewItem(null));
            foreach (var audioIn in mediaService.AudioInList)
            {
                dciDevices.Add(new DeviceViewItem(audioIn));
            }

            var activeProfile = mediaService.ActiveProfile;
            // The device shown as selected is the active profile's input when a profile exists,
            // and the preferred input otherwise.
            var audioInDevice = (activeProfile != null) ? activeProfile.AudioIn : mediaService.PreferredAudioIn;

            // An unavailable device is not in AudioInList, so it is appended to let it still be
            // selected; for example, an unplugged preferred microphone becomes the last entry.
            if ((audioInDevice != null) && !audioInDevice.IsAvailable)
                dciDevices.Add(new DeviceViewItem(audioInDevice));

            Combo.ItemsSource = dciDevices;
            // Enabled only when there is at least one real device besides the null entry.
            Combo.IsEnabled = dciDevices.Count > 1;

            // Set after ItemsSource so the lookup searches the list that was just rebuilt.
            SelectedDevice = audioInDevice;
            UpdateCurrentDeviceLabel();

            UpdateSliderValue(mediaService.AudioInputVolume);

            btnAdvanced.Visibility = (ServiceFactory.isSupportedRemoteMode()) ? Visibility.Collapsed : Visibility.Visible;
            logger.debug("UpdateView ends");
        }

        private void UpdateCurrentDeviceLabel()
        {
            // The label reflects ActiveAudioIn, not the combo selection. With no active input, it
            // shows the error style and a "none available" text.
            var activeDevice = ServiceFactory.getMediaService().ActiveAudioIn;
            if (activeDevice != null)
            {
                CurrentDevice.Style = FindResource("ManagementAVLabelStyle") as Style;
                CurrentDevice.Text = activeDevice.Name;
            }
            else
            {
                CurrentDevice.Style = FindResource("ManagementAVErrorLabelStyle") as Style;
                CurrentDevice.Text = GARTAREL.Properties.Resources.Device_NoneAvailable;
            }
        }
        private void OnBtnAdvancedClick(object sender, RoutedEventArgs e)
        {
            MediaController mediaController = ServiceFactory.getMediaService();
            DeviceItem activeDevice = mediaController.ActiveAudioIn;
            // The process's main window handle is passed to the device properties window.
            IntPtr wpfWindow = Process.GetCurrentProcess().MainWindowHandle;

            if (activeDevice != null)
            {
                activeDevice.StartShowPropertiesWindow(wpfWindow);
            }
        }
        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            logger.debug("Combo_OnSelectionChanged");
            MediaController mediaController = ServiceFactory.getMediaService();

            // Uses the same profile-or-preferred rule that UpdateView uses when reading the
            // device.
            if (mediaController.ActiveProfile != null)
                mediaController.ActiveProfile.AudioIn = SelectedDevice;
            else
                mediaController.PreferredAudioIn = SelectedDevice;

            UpdateCurrentDeviceLabel();
            // The volume is read back from the service after the device change.
            UpdateSliderValue(mediaController.AudioInputVolume);
        }
        private void Slider_OnOnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            MediaController mediaController = ServiceFactory.getMediaService();
            // Value changes that happen before the control is loaded are not sent to the service.
            if (!IsLoaded)
                return;

            mediaController.AudioInputVolume = VolumeValue;
        }
        private void OnBtnPlaySoundClick(object sender, RoutedEventArgs e)
        {
            MediaController mediaService = ServiceFactory.getMediaService();
            string ringtone = GARTAREL.Controller.Settings.Preferences.Ringtone;
            // No test sound is played when no ringtone is configured.
            if(string.IsNullOrEmpty(ringtone))
                return;
            mediaService.PlayTestSound(ringtone);
        }
    }

}
