/*
 * Lets the user pick the microphone and set its input volume, reading and writing state on the
 * media service from ServiceFactory. The first Loaded event subscribes to the service's device
 * availability, device selection and volume events, plus the combo's user selection. UpdateView
 * rebuilds the device list, selects the preferred input, and refreshes the active-device label and
 * the slider. User picks are written to PreferredAudioIn and slider moves to AudioInputVolume.
 * Volume pushed from the service goes into the slider with its handler detached, so it is not sent
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller;
using GARTAREL.Controller.Settings;
using GARTAREL.Properties;
using GARTAREL.View.Common;
using Shared.Common;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;

namespace GARTAREL.View.Management.Preferences.Control
{
    public partial class MicrophoneEx
    {
        private static readonly Logger logger = new Logger("GARTAREL.View.Management.Preferences.Control.MicrophoneEx");

        /// <summary>
        /// Backs the combo; after each UpdateView its first entry wraps a null device and stands
        /// for no selection.
        /// </summary>
        private readonly List<DeviceViewItem> dciDevices = new List<DeviceViewItem>();

        /// <summary>
        /// Guards the subscriptions in Microphone_OnLoaded. WPF can raise Loaded again when the
        /// control re-enters the visual tree, and without this flag each reload would add another
        /// set of handlers.
        /// </summary>
        private bool isInitialized = false;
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
                if (Combo.SelectedItem == value)
                {
                    return;
                }
                Combo.SelectedItem = value;
            }
        }

        public DeviceItem SelectedDevice
        {
            get
            {
                // Null both when nothing is selected and when the null placeholder entry is
                // selected.
                if (SelectedDciDevice == null) return null;
                return SelectedDciDevice.Device;
            }
            set
            {
                // A device with no matching entry clears the selection, while a null device
                // matches the placeholder entry.
                SelectedDciDevice = getDciDeviceByProfile(value);
            }
        }

        private DeviceViewItem getDciDeviceByProfile(DeviceItem device)
        {
            // The first match wins. Reference equality is tried before DeviceItem.IsEqual, so a
            // null device returns the placeholder at index 0.
            foreach (DeviceViewItem item in dciDevices)
            {
                if (item.Device == device || DeviceItem.IsEqual(item.Device, device))
                {
                    return item;
                }
            }
            return null;
        }

        public int VolumeValue
        {
            // The slider's double is truncated, so 42.7 reads as 42.
            get { return (int)VolumeSlider.Value; }
            set
            {
                // The handler is detached during assignment so that values set here do not run
                // Slider_OnOnValueChanged and get written back to the service. Input is clamped to
                // 0..100, so 130 becomes 100 and -5 becomes 0.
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

        private bool IsPanelVisible
        {
            get
            {
                return VolumeSlider.Visibility == Visibility.Visible;
            }
        }

        public void EnableVolume(bool bEnable)
        {
            VolumeSlider.IsEnabled = bEnable;
        }

        private void UpdateSliderValue(int volume)
        {
            // Volume updates are ignored while the slider is not Visible.
            if (IsPanelVisible)
            {
                VolumeValue = volume;
            }
        }

        private void Microphone_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            if (isInitialized)
            {
                return;
            }

           isInitialized = true;

            var media = ServiceFactory.getMediaService();
            media.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
            media.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
            media.OnAudioInputVolumeChangedFromME.EventHandler += me_OnAudioInputVolumeChanged;

            Combo.SelectionChangedByUser += Combo_OnSelectionChanged;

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
            MediaController media = ServiceFactory.getMediaService();

            // The same list instance is refilled and reassigned as ItemsSource on every call.
            dciDevices.Clear();
            dciDevices.Add(new DeviceViewItem(null));

            foreach (var device in media.AudioInList)
            {
                dciDevices.Add(new DeviceViewItem(device));
            }

            var preferredAudioIn = media.PreferredAudioIn;
            // A preferred device that is not available is still listed, so the selection below can
            // show it.
            if (preferredAudioIn != null && !preferredAudioIn.IsAvailable)
            {
                dciDevices.Add(new DeviceViewItem(preferredAudioIn));
            }

            Combo.ItemsSource = dciDevices;
            // Enabled only when there is at least one entry besides the null placeholder.
            Combo.IsEnabled = dciDevices.Count > 1;

            // A null preferred device selects the placeholder entry.
            SelectedDevice = preferredAudioIn;

            UpdateCurrentDeviceLabel();
            UpdateSliderValue(media.AudioInputVolume);


            
            btnAdvanced.Visibility = ServiceFactory.isSupportedRemoteMode() ? Visibility.Collapsed : Visibility.Visible;

            logger.debug("UpdateView ends");


        }

        private void UpdateCurrentDeviceLabel()
        {
            // Shows the active input, which may differ from the preferred one selected in the
            // combo. When there is no active input, the label switches to the error style and the
            // no-device text.
            DeviceItem currentDevice = ServiceFactory.getMediaService().ActiveAudioIn;

            if (currentDevice != null)
            {
                CurrentDevice.Style = FindResource("ManagementAVLabelStyle") as Style;
                CurrentDevice.Text = currentDevice.Name;
            }
            else
            {
                CurrentDevice.Style = FindResource("ManagementAVErrorLabelStyle") as Style;
                CurrentDevice.Text = GARTAREL.Properties.Resources.Device_NoneAvailable;
            }
        }

        private void OnBtnAdvancedClick(object sender, RoutedEventArgs e)
        {
            MediaController media = ServiceFactory.getMediaService();
            DeviceItem currentDevice = media.ActiveAudioIn;
            // The process's main window handle is passed to the device properties window; nothing
            // opens without an active input.
            IntPtr hWnd = Process.GetCurrentProcess().MainWindowHandle;
            if (currentDevice != null)
                currentDevice.StartShowPropertiesWindow(hWnd);
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            logger.debug("Combo_OnSelectionChanged");
            MediaController media = ServiceFactory.getMediaService();
            // After the preference changes, the label and slider are read again from the service,
            // because the active device and its volume may change with it.
            media.PreferredAudioIn = SelectedDevice;
            UpdateCurrentDeviceLabel();
            UpdateSliderValue(media.AudioInputVolume);
        }

        private void Slider_OnOnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            MediaController media = ServiceFactory.getMediaService();
            // Slider changes that arrive before the control is loaded are not forwarded to the
            // service.
            if (!this.IsLoaded)
            {
                return;
            }
            media.AudioInputVolume = VolumeValue;
        }

        private void OnBtnPlaySoundClick(object sender, RoutedEventArgs e)
        {
            MediaController media = ServiceFactory.getMediaService();
            string ringtone = GARTAREL.Controller.Settings.Preferences.Ringtone;
            // Nothing plays when no ringtone is configured.
            if (string.IsNullOrEmpty(ringtone))
            {
                return;
            }
            media.PlayTestSound(ringtone);
        }
    }
}
