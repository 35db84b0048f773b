/*
 * Audio output settings control: a combo box of output devices and a volume slider kept in step
 * with the media service. Loaded subscribes once to the service's device, profile and volume
 * events, and the device and profile events rebuild the view through UpdateView. User choices flow
 * back: a device pick goes to the active profile or, without one, to the preferred output, and
 * slider moves are sent as volume changes. Programmatic slider updates detach the value handler so
 * they are not echoed back to the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.View.Common;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;

namespace GARTAREL.View.Management.Preferences.Control
{
    public partial class HeadsetEx : UserControl
    {
        private bool isInitialized;
        private static readonly Logger logger = new Logger("GARTAREL.View.Management.Preferences.Control.HeadsetEx");

        public HeadsetEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// View items for the combo; UpdateView rebuilds the list with a leading entry wrapping
        /// null, followed by the available devices.
        /// </summary>
        readonly List<DeviceViewItem> dciDevices = new List<DeviceViewItem>();
        public DeviceViewItem SelectedDciDevice
        {
            get { return Combo.SelectedItem as DeviceViewItem; }
            set
            {
                // Skips reassigning the same item, avoiding a redundant selection change.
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
                return SelectedDciDevice?.Device;
            }
            set
            {
                // Matches by reference or DeviceItem.IsEqual; a null device matches the leading
                // null entry by reference, and a device with no match clears the selection.
                SelectedDciDevice = getDciDeviceByProfile(value);
            }
        }

        private DeviceViewItem getDciDeviceByProfile(DeviceItem device)
        {
            foreach(DeviceViewItem item in dciDevices)
            {
                if (item.Device == device || DeviceItem.IsEqual(item.Device, device))
                    return item;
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
                // Clamps to 0–100, so 130 becomes 100 and -5 becomes 0.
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
            }
        }

        public int StartVolumeValue
        {
            get
            {
                // The slider's value before the current drag; it is passed with the new value to
                // SetAudioOutputVolume.
                return (int)VolumeSlider.ValueBeforeDrag;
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
            // Only a visible slider is updated; the handler is detached around the assignment so a
            // volume reported by the service does not call SetAudioOutputVolume again.
            if (IsPanelVisible)
            {
                VolumeSlider.ValueChanged -= Slider_OnOnValueChanged;
                VolumeValue = volume;
                VolumeSlider.ValueChanged += Slider_OnOnValueChanged;
            }
        }

        private void HeadsetEx_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // Loaded can fire again when the control is reattached, so this guard keeps the event
            // subscriptions from being added twice.
            if (isInitialized)
            {
                return;
            }

            isInitialized = true;

            MediaController m = ServiceFactory.getMediaService();

            m.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
            m.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
            m.OnActiveProfileChanged.EventHandler += OnActiveProfileChanged;
            //me->WPF Notification
            m.OnAudioOutputVolumeChangedFromME.EventHandler += me_OnAudioOutputVolumeChanged;


            // Only user-made combo selections write back to the service; the selection UpdateView
            // sets in code does not.
            Combo.SelectionChangedByUser += Combo_OnSelectionChanged;
            UpdateView();
        }

        private void OnActiveProfileChanged(MediaController sender, DevProfile param)
        {
            logger.debug("OnActiveProfileChanged");
            UpdateView();
        }

        private void me_OnAudioOutputVolumeChanged(int vol)
        {
            UpdateSliderValue(vol);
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
            logger.threadDebug("UpdateView starts");

            MediaController m = ServiceFactory.getMediaService();

            // Rebuilt from scratch on each call; with no real devices the list holds only the null
            // entry, and the Count > 1 check disables the combo.
            dciDevices.Clear();
            dciDevices.Add(new DeviceViewItem(null));

            foreach (DeviceItem device in m.AudioOutList)
            {
                dciDevices.Add(new DeviceViewItem(device));
            }

            DevProfile p = m.ActiveProfile;
            // Without an active profile the preferred output is shown; with one, the profile's
            // output is shown.
            DeviceItem actualDevice = p == null ? m.PreferredAudioOut : m.ActiveProfile.AudioOut;

            // A current device that is no longer available is appended so it can still appear as
            // selected.
            if (actualDevice != null && !actualDevice.IsAvailable)
            {
                dciDevices.Add(new DeviceViewItem(actualDevice));
            }

            Combo.ItemsSource = dciDevices;
            Combo.IsEnabled = dciDevices.Count > 1;
            
            SelectedDevice = actualDevice;
            UpdateCurrentDeviceLabel();

            UpdateSliderValue(m.AudioOutputVolume);
            btnAdvanced.Visibility = ServiceFactory.isSupportedRemoteMode() ? Visibility.Collapsed : Visibility.Visible;
            logger.debug("UpdateView ends");
        }

        private void UpdateCurrentDeviceLabel()
        {
            // The label follows the service's active output, which may differ from the combo
            // selection; with none, the error style and a none-available text are shown.
            DeviceItem activeDevice = ServiceFactory.getMediaService().ActiveAudioOut;
            if (activeDevice != null)
            {
                CurrentDevice.Style = this.FindResource("ManagementAVLabelStyle") as Style;
                CurrentDevice.Text = activeDevice.Name;
            }
            else
            {
                CurrentDevice.Style = this.FindResource("ManagementAVErrorLabelStyle") as Style;
                CurrentDevice.Text = GARTAREL.Properties.Resources.Device_NoneAvailable;
            }
        }

        private void OnBtnAdvancedClick(object sender, RoutedEventArgs e)
        {
            MediaController m = ServiceFactory.getMediaService();
            DeviceItem activeDevice = m.ActiveAudioOut;
            // The process's main window handle is handed to the device's properties window.
            IntPtr pid = Process.GetCurrentProcess().MainWindowHandle;

            if (activeDevice != null)
            {
                activeDevice.StartShowPropertiesWindow(pid);
            }
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            logger.threadDebug("Combo_OnSelectionChanged");

            MediaController m = ServiceFactory.getMediaService();
            
            // An active profile takes the chosen device; otherwise it becomes the preferred
            // output.
            if (m.ActiveProfile != null)
            {
                m.ActiveProfile.AudioOut = SelectedDevice;
            }
            else
            {
                m.PreferredAudioOut = SelectedDevice;
            }

            UpdateCurrentDeviceLabel();
            UpdateSliderValue(m.AudioOutputVolume);
        }

        private void Slider_OnOnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            MediaController m = ServiceFactory.getMediaService();

            // Volume is sent only once the control is loaded, so value changes raised before that
            // are ignored.
            if (IsLoaded)
                m.SetAudioOutputVolume(VolumeValue, StartVolumeValue);
        }

        private void OnBtnPlaySoundClick(object sender, RoutedEventArgs e)
        {
            MediaController m = ServiceFactory.getMediaService();

            string path = GARTAREL.Controller.Settings.Preferences.Ringtone;
            // An empty ringtone setting plays nothing.
            if (string.IsNullOrEmpty(path))
                return;
            m.PlayTestSound(path);
        }
    }
}
