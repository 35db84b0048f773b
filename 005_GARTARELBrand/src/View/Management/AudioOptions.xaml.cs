using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using GARTAREL.Controller.Settings;
using GARTAREL.Properties;
using GARTAREL.View.Common;
using GARTAREL.View.Management.Preferences;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Logger = Shared.Logger.Logger;

namespace GARTARELBrand.View.Management
{
    /// <summary>
    /// Provides audio devices (speakers, microphones and ringers) configuration management functions
    /// </summary>
    public partial class AudioOptions
    {
        private readonly MediaPlayer _mediaPlayer = new MediaPlayer();
        private bool _isInitialized;
        private Timer _autoAdjustMicrophoneTimer;
        private List<DeviceViewItem> _dciMicrophoneDevices = new List<DeviceViewItem>();
        private List<DeviceViewItem> _dciSpeakerDevices = new List<DeviceViewItem>();
        private List<AdvancedDeviceViewItem> _dciPrioritizedMicrophoneDevices = new List<AdvancedDeviceViewItem>();
        private List<AdvancedDeviceViewItem> _dciPrioritizedSpeakerDevices = new List<AdvancedDeviceViewItem>();
        private List<DeviceViewItem> _dciRingDevices = new List<DeviceViewItem>();
        private Timer RingtonPlayerTimer;
        private bool _isSessionRingingNow;
        private bool _isTestRingingNow;
        private long? durationRingtone;
        private static readonly Logger Logger = new Logger(typeof(AudioOptions));
        /// <summary>
        /// Initializes the class
        /// </summary>
        public AudioOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the view item selected in the specified selector
        /// </summary>
        /// <param name="combo">Selector control</param>
        /// <returns>Selected view item or null</returns>
        private static DeviceViewItem GetSelectedDciDevice(Selector combo)
        {
            if (combo == null)
                throw new ArgumentNullException("combo");

            return combo.SelectedItem as DeviceViewItem;
        }

        /// <summary>
        /// Selects the specified view item in the selector
        /// </summary>
        /// <param name="combo">Selector control</param>
        /// <param name="device">View item to select</param>
        private static void SetSelectedDciDevice(Selector combo, DeviceViewItem device)
        {
            if (combo.SelectedItem == device)
                return;

            combo.SelectedItem = device;
        }

        /// <summary>
        /// Gets the device selected in the specified selector
        /// </summary>
        /// <param name="combo">Selector control</param>
        /// <returns>Selected device or null</returns>
        private static DeviceItem GetSelectedDevice(Selector combo)
        {
            var item = GetSelectedDciDevice(combo);
            if (item == null)
                return null;

            return item.Device;
        }

        /// <summary>
        /// Selects the view item matching the specified device
        /// </summary>
        /// <param name="combo">Selector control</param>
        /// <param name="device">Device to select</param>
        /// <param name="list">View items shown in the selector</param>
        private void SetSelectedDevice<T>(Selector combo, DeviceItem device, IEnumerable<T> list)
            where T : DeviceViewItem
        {
            SetSelectedDciDevice(combo, GetDciDeviceByProfile(device, list));
        }

        /// <summary>
        /// Finds the view item that wraps the specified device
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="dciDevices">View items to search</param>
        /// <returns>Matching view item or null</returns>
        private static DeviceViewItem GetDciDeviceByProfile<T>(DeviceItem device, IEnumerable<T> dciDevices)
            where T : DeviceViewItem
        {
            foreach (var item in dciDevices)
            {
                // Reference equality is checked first, so the same instance, or two nulls, match
                // without calling IsEqual.
                if ((object)item.Device == (object)device || DeviceItem.IsEqual(item.Device, device))
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Fills the combo source list with devices ordered by priority
        /// </summary>
        /// <param name="deviceList">Devices</param>
        /// <param name="comboSourceList">Target list</param>
        private void FillDeviceList(IEnumerable<DeviceItem> deviceList, ICollection<DeviceViewItem> comboSourceList)
        {
            comboSourceList.Clear();

            IOrderedEnumerable<DeviceItem> orderedDevices = null;
            try
            {
                // OrderBy is a stable sort, so devices with equal Priority keep their source
                // order.
                orderedDevices = deviceList.OrderBy(device => device.Priority);
            }
            catch (Exception ex)
            {
                Logger.error(ex);
            }

            // If ordering failed, the devices are listed in their original order.
            IEnumerable<DeviceItem> devices = orderedDevices ?? deviceList;
            foreach (var device in devices)
            {
                comboSourceList.Add(new DeviceViewItem(device));
            }
        }

        /// <summary>
        /// Fills the advanced list with devices, marking them unavailable
        /// </summary>
        /// <param name="deviceList">Preferred devices</param>
        /// <param name="comboSourceList">Target list</param>
        /// <param name="activeDevice">Currently active device</param>
        private void FillAdvancedDeviceList(IEnumerable<DeviceItem> deviceList,
            ICollection<AdvancedDeviceViewItem> comboSourceList, DeviceItem activeDevice)
        {
            comboSourceList.Clear();

            foreach (var device in deviceList)
            {
                // Every item starts unavailable. UpdateAdvancedDeviceListAvailability must run
                // afterwards to set IsAvailable for devices that are present.
                comboSourceList.Add(new AdvancedDeviceViewItem(device, DeviceItem.IsEqual(activeDevice, device))
                {
                    IsAvailable = false
                });
            }
        }

        /// <summary>
        /// Marks advanced list items whose devices are currently present as available
        /// </summary>
        /// <param name="deviceList">Present devices</param>
        /// <param name="comboSourceList">Advanced list items</param>
        private void UpdateAdvancedDeviceListAvailability(IEnumerable<DeviceItem> deviceList,
            IEnumerable<AdvancedDeviceViewItem> comboSourceList)
        {
            foreach (var item in comboSourceList)
            {
                // The inner loop stops at the first match. Items with no present device keep
                // IsAvailable false.
                foreach (var device in deviceList)
                {
                    if (DeviceItem.IsEqual(device, item.Device))
                    {
                        item.IsAvailable = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Invoked when UI state for control has been switched
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnAudioOptionsLoaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // When changing tabs, this function is triggerred again.
            // prevent the events hookup API from being called more than once to avoid being added multiple times in the event handler.
            if (_isInitialized)
                return;

            // The flag is set before the service events are subscribed, so a repeated Loaded event
            // cannot add the handlers a second time.
            _isInitialized = true;

            ErrorPanel.Message = string.Format(GARTAREL.Properties.Resources.ManagementTab_AudioGroup_ErrorMessage, BrandStrings.ApplicationTitle);

            var me = ServiceFactory.getMediaService();
            // These subscriptions are never removed in this class.
            me.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
            me.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
            me.OnAudioOutputVolumeChangedFromME.EventHandler += me_OnAudioOutputVolumeChanged;
            me.OnAudioInputVolumeChangedFromME.EventHandler += me_OnAudioInputVolumeChanged;
            me.OnRingingVolumeChangedFromME.EventHandler += me_OnRingingVolumeChanged;
            me.OnSessionRingingChanged.EventHandler += OnSessionRingingChanged;
            me.OnPrioritizedListStateChanged.EventHandler += OnPrioritizedListStateChanged;

            MicrophoneCombo.SelectionChangedByUser += MicrophoneCombo_OnSelectionChanged;
            SpeakerCombo.SelectionChangedByUser += SpeakerCombo_OnSelectionChanged;
            RingerCombo.SelectionChangedByUser += RingerCombo_OnSelectionChanged;

            chkAutoMicSetting.IsChecked = me.MicrophoneGainControl;

            if (GARTAREL.Controller.GARTARELApplicationProperties.IsLyncServerProfile)
            {
                // Under a Lync server profile, the checkbox is disabled and its value is not
                // loaded from the service.
                chkAudioEchoOff.IsEnabled = false; // lync wants this control disabled
            }
            else
            {
                chkAudioEchoOff.IsChecked = me.AcousticEchoCancellation;
            }

            IsVisibleChanged += OnIsVisibleChanged;

            // initialize user controls:
            UpdateView();
            UpdateMediaPlayer(me.RingtoneFile);
            // UpdateView runs before this call, so it picks the basic or advanced branch from
            // whatever visibility BasicOptions has at that moment.
            ShowAdvancedPanel(false);
        }

        /// <summary>
        /// Invoked when the audio input volume has been changed
        /// on the server side
        /// </summary>
        /// <param name="volume">Audio input volume</param>
        private void me_OnAudioInputVolumeChanged(int volume)
        {
            UpdateSliderValue(MicrophoneVolumeSlider,
                OnMicrophoneSliderValueChanged,
                volume);
        }

        /// <summary>
        /// Invoked when the audio output volume has been changed
        /// on the server side
        /// </summary>
        /// <param name="vol">Audio output volume</param>
        private void me_OnAudioOutputVolumeChanged(int vol)
        {
            UpdateSliderValue(SpeakerVolumeSlider,
                OnSpeakerSliderValueChanged,
                vol);
        }

        /// <summary>
        /// Invoked when the ringing volume has been changed
        /// on the server side
        /// </summary>
        /// <param name="vol">Ringing volume</param>
        private void me_OnRingingVolumeChanged(int vol)
        {
            UpdateSliderValue(RingerVolumeSlider,
                OnRingerSliderValueChanged,
                vol);
        }

        /// <summary>
        /// Notifies the panel that default output device assignment has been changed
        /// </summary>
        /// <param name="sender">Event source</param>
        private void WPF_OnDeviceSelectionChanged(MediaController sender)
        {
            TestRingerDevice(false);
            UpdateView();
        }

        /// <summary>
        /// Notifies the panel that default input/output device has been disconnected/connected
        /// </summary>
        /// <param name="sender">Event source</param>
        private void WPF_OnDeviceAvailiabilityChanged(MediaController sender)
        {
            TestRingerDevice(false);
            UpdateView();
        }

        /// <summary>
        /// Notifies the panel that default device priority lists are ready
        /// </summary>
        /// <param name="sender">Event source</param>
        private void OnPrioritizedListStateChanged(MediaController sender, bool val)
        {
            UpdateView();
        }

        /// <summary>
        /// Handles visibility of the control event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="args">Event arguments</param>
        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            var isVisible = (bool)args.NewValue;
            if (isVisible)
            {
                if (chkAutoMicSetting.IsChecked ?? false)
                {
                    StartAutoAdjustTimer();
                }
            }
            else
            {
                StopAutoAdjustTimer();
                TestRingerDevice(false);
            }
        }

        /// <summary>
        /// The speaker slider's visibility is used to decide whether the basic device panel is
        /// showing.
        /// </summary>
        private bool IsPanelVisible
        {
            get { return SpeakerVolumeSlider.Visibility == Visibility.Visible; }
        }

        /// <summary>
        /// Updates visibility and activity of the controls
        /// based on data at the server side
        /// </summary>
        private void UpdateView()
        {
            if (BasicOptions.Visibility == Visibility.Visible)
                UpdateBasicView();
            else
                UpdateAdvancedView();
        }

        /// <summary>
        /// Updates visibility and activity of the controls
        /// based on data at the server side (basic view)
        /// </summary>
        private void UpdateBasicView()
        {
            Logger.threadDebug("UpdateBasicView starts");

            var me = ServiceFactory.getMediaService();
            if (!me.IsPrioritizedListsReady)
            {
                // While the priority lists are not ready, only the initialization panel is shown
                // and the combos are left untouched.
                SwitchPanelView(false, !me.IsPrioritizedListsReady);
                Logger.threadDebug("UpdateBasicView ends");
                return;
            }

            //speakers

            SpeakerCombo.ItemsSource = _dciSpeakerDevices = null;
            // A fresh list instance is assigned each time. List<T> raises no change notifications,
            // so refilling the same instance would not refresh the combo.
            _dciSpeakerDevices = new List<DeviceViewItem>();

            FillDeviceList(me.AudioOutList, _dciSpeakerDevices);

            SpeakerCombo.ItemsSource = _dciSpeakerDevices;

            var activeSpeaker = me.ActiveAudioOut;
            SetSelectedDevice(SpeakerCombo, activeSpeaker, _dciSpeakerDevices);

            UpdateSliderValue(SpeakerVolumeSlider, OnSpeakerSliderValueChanged, me.AudioOutputVolume);

            // microphones

            MicrophoneCombo.ItemsSource = _dciMicrophoneDevices = null;
            _dciMicrophoneDevices = new List<DeviceViewItem>();

            FillDeviceList(me.AudioInList, _dciMicrophoneDevices);
            MicrophoneCombo.ItemsSource = _dciMicrophoneDevices;
            var activeMicrophone = me.ActiveAudioIn;
            SetSelectedDevice(MicrophoneCombo, activeMicrophone, _dciMicrophoneDevices);

            UpdateSliderValue(MicrophoneVolumeSlider, OnMicrophoneSliderValueChanged, me.AudioInputVolume);

            // ringers

            RingerCombo.ItemsSource = _dciRingDevices = null;
            _dciRingDevices = new List<DeviceViewItem>();

            FillDeviceList(me.ListRingingDevices, _dciRingDevices);
            RingerCombo.ItemsSource = _dciRingDevices;
            var activeRinger = me.ActiveRingingDevice;
            SetSelectedDevice(RingerCombo, activeRinger, _dciRingDevices);

            UpdateSliderValue(RingerVolumeSlider, OnRingerSliderValueChanged, me.RingingVolume);

            // Both a speaker and a microphone must be present, otherwise the error panel is shown.
            // Ringers are not counted.
            var atLeastOneDevicePresent = _dciSpeakerDevices.Count > 0 && _dciMicrophoneDevices.Count > 0;
            // Readiness is read again here. It is normally true at this point, because of the
            // early return above.
            SwitchPanelView(atLeastOneDevicePresent, !me.IsPrioritizedListsReady);
            Logger.threadDebug("UpdateBasicView ends");
        }

        /// <summary>
        /// Updates visibility of controls
        /// </summary>
        /// <param name="isDevicesPresent">Indicates whether at least one audio device is present</param>
        /// <param name="isInitializationState">Indicates whether we are in initialization state at the moment</param>
        private void SwitchPanelView(bool isDevicesPresent, bool isInitializationState)
        {
            // The initialization state takes precedence over device presence; the other two panels
            // are hidden regardless of isDevicesPresent.
            if (isInitializationState)
            {
                InitializationPanel.Visibility = Visibility.Visible;
                DevicePanel.Visibility = Visibility.Collapsed;
                ErrorPanel.Visibility = Visibility.Collapsed;
                Logger.threadDebug("Show Init message");
                return;
            }
            if (isDevicesPresent)
            {
                DevicePanel.Visibility = Visibility.Visible;
                InitializationPanel.Visibility = Visibility.Collapsed;
                ErrorPanel.Visibility = Visibility.Collapsed;
                Logger.threadDebug("Show devices");
            }
            else // error state
            {
                DevicePanel.Visibility = Visibility.Collapsed;
                InitializationPanel.Visibility = Visibility.Collapsed;
                ErrorPanel.Visibility = Visibility.Visible;
                Logger.threadDebug("Show error prompt");
            }
        }

        /// <summary>
        /// Starts autoadjusting microphone timer
        /// </summary>
        private void StartAutoAdjustTimer()
        {
            // This makes the start idempotent. Calling it while the timer exists does nothing.
            if (_autoAdjustMicrophoneTimer != null) return;
            // The service reports speech level in [-100, 0], and the slider expects [0, 100]. For
            // example, a level of -35 is shown as 65.
            var dispatcherCall = new DispatcherCall(() =>
            {
                // shift because input range is [-100, 0]
                MicrophoneVolumeSlider.AverageSpeechLevel = 100
                                                            +
                                                            ServiceFactory.getMediaService()
                                                                .AverageSpeechLevel;
            });
            var timerCallback = new TimerCallback(s => dispatcherCall.AsyncCall());
            // The timer fires immediately and then every 100 ms on a thread-pool thread, so the
            // slider update goes through DispatcherCall.AsyncCall instead of touching the control
            // directly. The null check above means at most one such timer runs at a time.
            _autoAdjustMicrophoneTimer = new Timer(timerCallback, null, (0), (100));
        }

        /// <summary>
        /// Stops autoadjusting microphone timer
        /// </summary>
        private void StopAutoAdjustTimer()
        {
            if (_autoAdjustMicrophoneTimer == null) return;

            // Disposing the timer stops further ticks; the field is cleared so that
            // StartAutoAdjustTimer can create a new one.
            _autoAdjustMicrophoneTimer.Dispose();
            _autoAdjustMicrophoneTimer = null;
        }

        /// <summary>
        /// Notifies that 'Disable audio echo' checkbox value has been changed
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnChkClickAudioEchoOff(object sender, RoutedEventArgs e)
        {
            var me = ServiceFactory.getMediaService();
            me.AcousticEchoCancellation = chkAudioEchoOff.IsChecked ?? false;
        }

        /// <summary>
        /// Notifies that 'Automatically adjust microphone' checkbox value has been changed
        /// (change by user)
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnAutoMicrophoneCheckboxClick(object sender, RoutedEventArgs e)
        {
            var me = ServiceFactory.getMediaService();
            me.MicrophoneGainControl = chkAutoMicSetting.IsChecked ?? false;
        }

        /// <summary>
        /// Notifies that 'Automatically adjust microphone' checkbox value has been changed
        /// (change by UI)
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnAutoMicrophoneCheckedChange(object sender, RoutedEventArgs e)
        {
            var auto = chkAutoMicSetting.IsChecked ?? false;
            MicrophoneVolumeSlider.IsAutoChecked = auto;
            if (auto)
            {
                StartAutoAdjustTimer();
            }
            else
            {
                StopAutoAdjustTimer();
            }
        }

        /// <summary>
        /// Notifies that user has selected new microphone
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void MicrophoneCombo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Logger.debug("MicrophoneCombo_OnSelectionChanged");

            var me = ServiceFactory.getMediaService();

            var device = GetSelectedDevice(MicrophoneCombo);
            if (device != null && !DeviceItem.IsEqual(me.ActiveAudioIn, device))
            {
                // Priority 0 is the top of the order. The selected device is only reprioritized
                // when it differs from the active input.
                device.Priority = 0; // set the active device with top-priority
            }

            // The slider is reloaded from the service, because the volume may differ for the newly
            // chosen device.
            UpdateSliderValue(MicrophoneVolumeSlider, OnMicrophoneSliderValueChanged, me.AudioInputVolume);
        }

        /// <summary>
        /// Notifies that microphone volume level has been changed
        /// (volume has been changed by user)
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnMicrophoneSliderValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            // Value changes raised before the control has loaded are ignored, so initial slider
            // values are not written to the service.
            if (!IsLoaded)
                return;

            var me = ServiceFactory.getMediaService();
            me.AudioInputVolume = GetVolumeValue(MicrophoneVolumeSlider);
        }

        /// <summary>
        /// Notifies that user has selected new speaker
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void SpeakerCombo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Logger.threadDebug("SpeakerCombo_OnSelectionChanged");

            var me = ServiceFactory.getMediaService();

            var device = GetSelectedDevice(SpeakerCombo);
            if (device != null && !DeviceItem.IsEqual(me.ActiveAudioOut, device))
            {
                device.Priority = 0; // set the active device with top-priority
            }

            UpdateSliderValue(SpeakerVolumeSlider, OnSpeakerSliderValueChanged, me.AudioOutputVolume);
        }

        /// <summary>
        /// Notifies that speaker volume level has been changed
        /// (volume has been changed by user)
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnSpeakerSliderValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            if (!IsLoaded)
                return;

            var me = ServiceFactory.getMediaService();
            // Both the current value and the value before the drag are passed on.
            me.SetAudioOutputVolume(GetVolumeValue(SpeakerVolumeSlider), GetStartVolumeValue(SpeakerVolumeSlider));
        }

        /// <summary>
        /// Test speaker button click event handler
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnPlaySpeakerButtonClick(object sender, RoutedEventArgs e)
        {
            var me = ServiceFactory.getMediaService();
            var ringtoneFile = GARTAREL.Controller.Settings.Preferences.Ringtone;
            // With no ringtone preference set, the test button does nothing.
            if (string.IsNullOrEmpty(ringtoneFile))
                return;
            me.PlayTestSound(ringtoneFile);
        }

        /// <summary>
        /// Notifies that user has selected new ringer
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void RingerCombo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Logger.threadDebug("RingerCombo_OnSelectionChanged");

            // Any test ring is stopped before the ringer device selection is handled.
            TestRingerDevice(false);

            var me = ServiceFactory.getMediaService();

            var device = GetSelectedDevice(RingerCombo);
            if (device != null && !DeviceItem.IsEqual(me.ActiveRingingDevice, device))
            {
                device.Priority = 0; // set the active device with top-priority
            }

            UpdateSliderValue(RingerVolumeSlider, OnRingerSliderValueChanged, me.RingingVolume);
        }

        /// <summary>
        /// Test ringer button click event handler
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnPlayRingerButtonClick(object sender, RoutedEventArgs e)
        {
            // The button toggles: it starts a test ring when none is running and stops it
            // otherwise.
            TestRingerDevice(!_isTestRingingNow);
        }

        /// <summary>
        /// Notifies that ringer volume has been changed
        /// (by user)
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnRingerSliderValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            if (!IsLoaded)
                return;

            var me = ServiceFactory.getMediaService();
            me.RingingVolume = GetVolumeValue(RingerVolumeSlider);
        }

        /// <summary>
        /// Test ringer device
        /// </summary>
        /// <param name="play">Indicates whether ringer device should be enabled or disabled</param>
        private void TestRingerDevice(bool play)
        {
            var me = ServiceFactory.getMediaService();

            if (play)
            {
                // If something is already ringing, playback is not restarted. The stop timer is
                // armed only when the ringtone duration is known.
                if (!me.IsRinging)
                {
                    me.RingtonePlay();
                    if (durationRingtone.HasValue)
                        SetTimer(durationRingtone.Value);
                }
            }
            else if (me.IsRinging && !_isSessionRingingNow)
            {
                me.RingtoneStop();
            }

            // The flag records the last request even when nothing was started or stopped.
            _isTestRingingNow = play;
        }

        /// <summary>
        /// Notifies that ringer has been activated by the session
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="state">Whether ringer has been activated by the session</param>
        private void OnSessionRingingChanged(MediaController sender, bool state)
        {
            // While a session rings, the ringer device and the test button cannot be changed.
            RingerCombo.IsEnabled = !state;
            PlayRingerButton.IsEnabled = !state;

            _isSessionRingingNow = state;
            if (_isTestRingingNow)
            {
                _isTestRingingNow = false;
            }

            // An open drop-down is closed so that the user cannot pick a ringer while the session
            // is ringing.
            if (RingerCombo.IsDropDownOpen)
            {
                RingerCombo.IsDropDownOpen = false;
            }
        }

        /// <summary>
        /// Starts ringtone timer
        /// </summary>
        /// <param name="timeOut">Ringtone duration</param>
        private void SetTimer(long timeOut)
        {
            // Any pending stop timer is disposed first, so that only the most recent test playback
            // can stop the ringtone.
            if (RingtonPlayerTimer != null)
            {
                RingtonPlayerTimer.Dispose();
                RingtonPlayerTimer = null;
            }
            var dispatcherCallback = new DispatcherCall(() =>
                {
                    var me = ServiceFactory.getMediaService();
                    // A ringtone started by a session is never stopped here; only the test flag is
                    // cleared.
                    if (me.IsRinging && !_isSessionRingingNow)
                        me.RingtoneStop();
                    _isTestRingingNow = false;
                });
            var timerCallback = new TimerCallback(s =>
                                                      {
                                                          dispatcherCallback.AsyncCall();
                                                          // The field is cleared from the timer's thread-pool
                                                          // thread, while SetTimer reads and replaces it on
                                                          // the UI thread.
                                                          RingtonPlayerTimer = null;
                                                      });
            // This is a one-shot timer: a period of -1 means it fires once after timeOut
            // milliseconds and never repeats.
            RingtonPlayerTimer = new Timer(timerCallback, null, timeOut, -1);
        }

        /// <summary>
        /// Initializes media player with specified ringtone file
        /// </summary>
        /// <param name="ringtoneFile">Ringtone file</param>
        private void UpdateMediaPlayer(string ringtoneFile)
        {
            Logger.info("UpdateMediaPlayer file=" + ringtoneFile);
            // The duration is reset first. Until MediaOpened fires or the remote default is
            // applied, TestRingerDevice plays without arming a stop timer.
            durationRingtone = null;

            if (!string.IsNullOrEmpty(ringtoneFile))
            {
                // Open completes asynchronously; the duration arrives later through OnMediaOpened.
                _mediaPlayer.Open(new Uri(ringtoneFile));
                _mediaPlayer.MediaOpened += OnMediaOpened;
                return;
            }

            // With no ringtone file, a duration is only known in supported remote mode, where the
            // service's default ringtone duration is used.
            if (ServiceFactory.isSupportedRemoteMode())
            {
                durationRingtone =
                    (long)ServiceFactory.getMediaService().DefaultRingtoneDuration.TotalMilliseconds;
            }
        }

        /// <summary>
        /// Gets ringtone duration after player initialization
        /// </summary>
        private void OnMediaOpened(object sender, EventArgs e)
        {
            var mp = sender as MediaPlayer;
            if (mp == null)
                return;

            // NaturalDuration is only meaningful once the media has opened, which is why the
            // duration is read here and not in UpdateMediaPlayer.
            durationRingtone = (long)mp.NaturalDuration.TimeSpan.TotalMilliseconds;

            // If the ringtone is already ringing when the file opens, no stop timer is armed.
            if (!ServiceFactory.getMediaService().IsRinging)
            {
                // This arms the stop for the time remaining in the file. For example, a 5000 ms
                // file at position 1200 ms gets a 3800 ms timer.
                var timeOut = durationRingtone.Value - (long)mp.Position.TotalMilliseconds;
                SetTimer(timeOut);
            }
        }

        private int GetVolumeValue(RangeBase slider)
        {
            // The cast truncates. For example, 42.9 becomes 42.
            return (int)(slider.Value);
        }

        private int GetStartVolumeValue(CachedSlider slider)
        {
            return (int)(slider.ValueBeforeDrag);
        }

        private void SetVolumeValue(RangeBase slider, RoutedPropertyChangedEventHandler<double> handler,
            int value)
        {
            // The handler is detached while the value is set in code, so that a volume pushed from
            // the service is not sent back to it as a user change. It is reattached afterwards.
            slider.ValueChanged -= handler;

            // Values are clamped to [0, 100]. For example, 120 becomes 100 and -5 becomes 0.
            if (value < 0)
            {
                slider.Value = 0;
            }
            else if (value > 100)
            {
                slider.Value = 100;
            }
            else
            {
                slider.Value = value;
            }

            slider.ValueChanged += handler;
        }

        private void UpdateSliderValue(RangeBase slider, RoutedPropertyChangedEventHandler<double> handler,
            int volume)
        {
            // Slider values are only pushed while the basic panel is visible; otherwise the volume
            // is dropped and reloaded by the next UpdateBasicView.
            if (IsPanelVisible)
            {
                SetVolumeValue(slider, handler, volume);
            }
        }

        #region Advanced View

        /// <summary>
        /// Notifies that to show advanced panel click event occured
        /// </summary>
        /// <param name="isShown">Whether to show advanced panel</param>
        private void ShowAdvancedPanel(bool isShown)
        {
            AdvancedOptions.Visibility = isShown ? Visibility.Visible : Visibility.Collapsed;
            BasicOptions.Visibility = isShown ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Notifies that to show advanced panel click event occured
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnShowAdvancedButtonClick(object sender, RoutedEventArgs e)
        {
            // The data is refreshed before the panel is shown, so that the advanced lists never
            // appear stale.
            UpdateAdvancedView();
            ShowAdvancedPanel(true);
        }

        /// <summary>
        /// Notifies that to show basic panel click event occured
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void OnShowBasicButtonClick(object sender, RoutedEventArgs e)
        {
            // The basic view is refreshed before it becomes visible. While it is still hidden,
            // IsPanelVisible is false, so the volume sliders are not updated by this call.
            UpdateBasicView();
            ShowAdvancedPanel(false);
        }

        /// <summary>
        /// Updates data in the advanced view
        /// </summary>
        private void UpdateAdvancedView()
        {
            Logger.threadDebug("UpdateAdvancedView starts");
            UpdateAdvancedSpeakers();
            UpdateAdvancedMicrophones();
            Logger.debug("UpdateAdvancedView ends");
        }

        /// <summary>
        /// Updates speakers data in the advanced view
        /// </summary>
        private void UpdateAdvancedSpeakers()
        {
            var me = ServiceFactory.getMediaService();

            // The selection is remembered before the rebuild. The new wrapper objects are
            // reselected by device equality, not by reference.
            var selectedDevice = GetSelectedDevice(AdvancedSpeakerList);

            AdvancedSpeakerList.ItemsSource = _dciPrioritizedSpeakerDevices = null;
            _dciPrioritizedSpeakerDevices = new List<AdvancedDeviceViewItem>();

            FillAdvancedDeviceList(me.PreferredAudioOutList, _dciPrioritizedSpeakerDevices, me.ActiveAudioOut);
            UpdateAdvancedDeviceListAvailability(me.AudioOutList, _dciPrioritizedSpeakerDevices);

            AdvancedSpeakerList.ItemsSource = _dciPrioritizedSpeakerDevices;
            SetSelectedDevice(AdvancedSpeakerList, selectedDevice, _dciPrioritizedSpeakerDevices);
            UpdateAdvancedSpeakerButtons();
        }

        /// <summary>
        /// Updates microphones data in the advanced view
        /// </summary>
        private void UpdateAdvancedMicrophones()
        {
            var me = ServiceFactory.getMediaService();

            var selectedDevice = GetSelectedDevice(AdvancedMicrophoneList);

            AdvancedMicrophoneList.ItemsSource = _dciPrioritizedMicrophoneDevices = null;
            _dciPrioritizedMicrophoneDevices = new List<AdvancedDeviceViewItem>();
            FillAdvancedDeviceList(me.PreferredAudioInList, _dciPrioritizedMicrophoneDevices, me.ActiveAudioIn);
            UpdateAdvancedDeviceListAvailability(me.AudioInList, _dciPrioritizedMicrophoneDevices);

            AdvancedMicrophoneList.ItemsSource = _dciPrioritizedMicrophoneDevices;
            SetSelectedDevice(AdvancedMicrophoneList, selectedDevice, _dciPrioritizedMicrophoneDevices);

            UpdateAdvancedMicrophoneButtons();
        }

        /// <summary>
        /// Updates microphones data in the advanced view
        /// </summary>
        private void UpdateAdvancedMicrophoneButtons()
        {
            var device = GetSelectedDciDevice(AdvancedMicrophoneList);

            // Only devices that are not currently present can be removed.
            var isRemoveEnabled = device != null && !device.IsAvailable;
            // Priority is the position in the preferred list, with 0 at the top. For example, with
            // 3 items, priority 2 is last and cannot move down.
            var isMoveUpEnabled = device != null && device.Device.Priority > 0;
            var isMoveDownEnabled = device != null &&
                                    !(device.Device.Priority == _dciPrioritizedMicrophoneDevices.Count - 1);

            MicrophoneRemoveButton.IsEnabled = isRemoveEnabled;
            MicrophoneMoveUpButton.IsEnabled = isMoveUpEnabled;
            MicrophoneMoveDownButton.IsEnabled = isMoveDownEnabled;
        }

        /// <summary>
        /// Updates speakers data in the advanced view
        /// </summary>
        private void UpdateAdvancedSpeakerButtons()
        {
            var device = GetSelectedDciDevice(AdvancedSpeakerList);

            var isRemoveEnabled = device != null && !device.IsAvailable;
            var isMoveUpEnabled = device != null && device.Device.Priority > 0;
            var isMoveDownEnabled = device != null &&
                                    !(device.Device.Priority == _dciPrioritizedSpeakerDevices.Count - 1);

            SpeakerRemoveButton.IsEnabled = isRemoveEnabled;
            SpeakerMoveUpButton.IsEnabled = isMoveUpEnabled;
            SpeakerMoveDownButton.IsEnabled = isMoveDownEnabled;
        }

        /// <summary>
        /// Notifies that microphone list selection has been changed
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="selectionChangedEventArgs">Event arguments</param>
        private void OnMicrophoneListSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            UpdateAdvancedMicrophoneButtons();
        }

        /// <summary>
        /// Notifies that speaker list selection has been changed
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="selectionChangedEventArgs">Event arguments</param>
        private void OnSpeakerListSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            UpdateAdvancedSpeakerButtons();
        }

        /// <summary>
        /// Moves device up in the priority list
        /// </summary>
        /// <param name="device">Device</param>
        private static void MovePriorityUp(DeviceItem device)
        {
            if (device == null)
                return;

            // A priority of 0 is already the top; negative values are never moved up.
            if (device.Priority > 0)
            {
                device.Priority -= 1;
            }
        }

        /// <summary>
        /// Moves device down in the priority list
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="devicesCount">Number of avaliable devices</param>
        private static void MovePriorityDown(DeviceItem device, int devicesCount)
        {
            if (device == null)
                return;

            // The last position is devicesCount - 1. For example, with 4 devices, priority 3 stays
            // where it is. Negative priorities are not moved.
            if (device.Priority >= 0 && device.Priority != devicesCount - 1)
            {
                device.Priority += 1;
            }
        }

        /// <summary>
        /// Removes device from the priority list
        /// </summary>
        /// <param name="device">Device</param>
        private static void RemoveDevice(DeviceItem device)
        {
            if (device == null)
                return;

            // A priority of -1 marks the device as removed; a device that is already negative is
            // left as is.
            if (device.Priority >= 0)
            {
                device.Priority = -1;
            }
        }

        /// <summary>
        /// Notifies that move up button click event occured
        /// for microphones
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="routedEventArgs">Event arguments</param>
        private void OnMicrophoneUpButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            // After the priority change, the list is rebuilt from the service so that the new
            // order and button states are shown.
            var device = GetSelectedDevice(AdvancedMicrophoneList);
            MovePriorityUp(device);
            UpdateAdvancedMicrophones();
        }

        /// <summary>
        /// Notifies that move down button click event occured
        /// for microphones
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="routedEventArgs">Event arguments</param>
        private void OnMicrophoneDownButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var device = GetSelectedDevice(AdvancedMicrophoneList);
            MovePriorityDown(device, _dciPrioritizedMicrophoneDevices.Count);
            UpdateAdvancedMicrophones();
        }

        /// <summary>
        /// Notifies that remove button click event occured
        /// for microphones
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="routedEventArgs">Event arguments</param>
        private void OnMicrophoneRemoveButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var device = GetSelectedDevice(AdvancedMicrophoneList);
            RemoveDevice(device);
            UpdateAdvancedMicrophones();
        }

        /// <summary>
        /// Notifies that move up button click event occured
        /// for speakers
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="routedEventArgs">Event arguments</param>
        private void OnSpeakerUpButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var device = GetSelectedDevice(AdvancedSpeakerList);
            MovePriorityUp(device);
            UpdateAdvancedSpeakers();
        }

        /// <summary>
        /// Notifies that move down button click event occured
        /// for speakers
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="routedEventArgs">Event arguments</param>
        private void OnSpeakerDownButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var device = GetSelectedDevice(AdvancedSpeakerList);
            MovePriorityDown(device, _dciPrioritizedSpeakerDevices.Count);
            UpdateAdvancedSpeakers();
        }

        /// <summary>
        /// Notifies that remove button click event occured
        /// for speakers
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="routedEventArgs">Event arguments</param>
        private void OnSpeakerRemoveButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var device = GetSelectedDevice(AdvancedSpeakerList);
            RemoveDevice(device);
            UpdateAdvancedSpeakers();
        }

        #endregion
    }
}
