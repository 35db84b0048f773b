/*
 * Shows and edits the audio device preferences held by the media service. A basic view offers
 * speaker, microphone and ringer combos with volume sliders, and an advanced view offers
 * priority-ordered speaker and microphone lists. On the first Loaded event the control subscribes
 * to media service events, loads the checkbox states, fills the basic view and works out the test
 * ringtone length. Device events refresh whichever view is showing, and volume events push values
 * into the sliders with the slider handler detached, so the value is not written straight back.
 * Two System.Threading timers exist: one polls the speech level while automatic microphone gain is
 * on, and a one-shot timer stops a test ringtone after its duration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using GARTAREL.View.Common;
using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using GARTAREL.Controller.Settings;
using Shared.Utils;

namespace GARTAREL.View.Management.Preferences
{
    /// <summary>
    /// Interaction logic for AudioOptions.xaml
    /// </summary>
    public partial class AudioOptions
    {
        #region Members

        /// <summary>
        /// Static, so one logger is shared by every instance of the control.
        /// </summary>
        private static readonly Logger Logger = new Logger(typeof(AudioOptions));

        /// <summary>
        /// Guards the one-time setup in OnAudioOptionsLoaded, because WPF can raise Loaded again
        /// when the control is re-added to the visual tree; without it every media service handler
        /// would be subscribed twice.
        /// </summary>
        private bool _isInitialized;
        // Ringing players
        private Nullable<long> durationRingtone;
        /// <summary>
        /// In this class the player is only opened, to read the ringtone file's NaturalDuration in
        /// OnMediaOpened; it is never played here.
        /// </summary>
        private  readonly MediaPlayer _mediaPlayer = new MediaPlayer();
        /// <summary>
        /// Non-null exactly while speech-level polling runs, which lets StartAutoAdjustTimer and
        /// StopAutoAdjustTimer avoid duplicate or missing timers.
        /// </summary>
        private System.Threading.Timer _autoAdjustMicrophoneTimer;
        /// <summary>
        /// One-shot timer created by SetTimer that stops a test ringtone when it has played for its
        /// length.
        /// </summary>
        private System.Threading.Timer RingtonPlayerTimer;

        /// <summary>
        /// Mirrors the media service's session ringing state; while true, the stop paths leave the
        /// ringtone alone because the ringing belongs to a session, not to the test button.
        /// </summary>
        private bool _isSessionRingingNow;
        /// <summary>
        /// Whether the test button is in its playing state; OnPlayRingerButtonClick toggles against
        /// it.
        /// </summary>
        private bool _isTestRingingNow;

        /// <summary>
        /// View items for the basic combos; UpdateBasicView replaces each list and binds it as the
        /// combo's ItemsSource.
        /// </summary>
        private List<DeviceViewItem> _dciMicrophoneDevices = new List<DeviceViewItem>();
        private List<DeviceViewItem> _dciSpeakerDevices = new List<DeviceViewItem>();

        /// <summary>
        /// View items for the advanced lists; their Count is the bound used to decide whether a
        /// device can move down.
        /// </summary>
        private List<AdvancedDeviceViewItem> _dciPrioritizedMicrophoneDevices = new List<AdvancedDeviceViewItem>();
        private List<AdvancedDeviceViewItem> _dciPrioritizedSpeakerDevices = new List<AdvancedDeviceViewItem>();

        private List<DeviceViewItem> _dciRingDevices = new List<DeviceViewItem>();

        #endregion

        #region Constructor

        public AudioOptions()
        {
            InitializeComponent();
        }

        #endregion

        #region Events handlers

        /// <summary>
        /// One-time setup: skip in the designer, then format the error text, subscribe to media
        /// service and combo events, load checkbox states, fill the view, and prepare the ringtone
        /// length.
        /// </summary>
        private void OnAudioOptionsLoaded(object sender, RoutedEventArgs e)
        {
            // In the designer there is no media service to talk to, so setup stops here.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // Loaded can fire more than once; everything below must run only once.
            if(_isInitialized)
            {
                return;
            }
            _isInitialized = true;

            this.ErrorPanel.Message = String.Format(Properties.Resources.ManagementTab_AudioGroup_ErrorMessage,
                GARTARELBrand.Properties.BrandResources.ApplicationTitle);

            MediaController mediaController = ServiceFactory.getMediaService();

            // These subscriptions are made once, under the _isInitialized guard, so each handler
            // is attached a single time.
            mediaController.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
            mediaController.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
            mediaController.OnAudioOutputVolumeChangedFromME.EventHandler += me_OnAudioOutputVolumeChanged;
            mediaController.OnAudioInputVolumeChangedFromME.EventHandler += me_OnAudioInputVolumeChanged;
            mediaController.OnRingingVolumeChangedFromME.EventHandler += me_OnRingingVolumeChanged;
            mediaController.OnSessionRingingChanged.EventHandler += OnSessionRingingChanged;

            MicrophoneCombo.SelectionChangedByUser += MicrophoneCombo_OnSelectionChanged;
            SpeakerCombo.SelectionChangedByUser += SpeakerCombo_OnSelectionChanged;
            RingerCombo.SelectionChangedByUser += RingerCombo_OnSelectionChanged;
            chkAutoMicSetting.IsChecked = mediaController.MicrophoneGainControl;

            // In RCC engine mode the echo checkbox is disabled and its checked state is not loaded
            // from the service.
            if (ServiceFactory.MediaEngineMode == EngineMode.RCC)
                chkAudioEchoOff.IsEnabled = false;
            else
            	chkAudioEchoOff.IsChecked = mediaController.AcousticEchoCancellation;

            // Visibility drives the speech-level timer and stops any test ringtone when the panel
            // is hidden.
            IsVisibleChanged += OnIsVisibleChanged;

            // BasicOptions is still at its XAML visibility here, so UpdateView picks the view from
            // that; the ShowAdvancedPanel(false) call below then forces the basic view.
            UpdateView();
            ///////// Ringing  Initialization ////////////////////////////////////
            UpdateMediaPlayer(mediaController.RingtoneFile);
            ShowAdvancedPanel(false);
        }

        /// <summary>
        /// Volume reported by the media engine; UpdateSliderValue sets the slider with its handler
        /// detached, so the value is not sent back to the engine.
        /// </summary>
        private void me_OnAudioInputVolumeChanged(int volume)
        {
            UpdateSliderValue(MicrophoneVolumeSlider, OnMicrophoneSliderValueChanged, volume);
        }

        private void me_OnAudioOutputVolumeChanged(int vol)
        {
            UpdateSliderValue(SpeakerVolumeSlider, OnSpeakerSliderValueChanged, vol);
        }

        private void me_OnRingingVolumeChanged(int vol)
        {
            UpdateSliderValue(RingerVolumeSlider, OnRingerSliderValueChanged, vol);
        }

        /// <summary>
        /// A device change can affect the ringer device, so any test ringtone is stopped before the
        /// lists are rebuilt.
        /// </summary>
        private void WPF_OnDeviceSelectionChanged(MediaController sender)
        {
            TestRingerDevice(false);
            UpdateView();
        }

        private void WPF_OnDeviceAvailiabilityChanged(MediaController sender)
        {
            TestRingerDevice(false);
            UpdateView();
        }

        /// <summary>
        /// When shown, polling starts only if auto microphone gain is checked; when hidden, polling
        /// and any test ringtone are stopped.
        /// </summary>
        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if((bool)args.NewValue)
            {
                if (chkAutoMicSetting.IsChecked != null && chkAutoMicSetting.IsChecked.Value)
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
        /// Checks only the speaker slider's own Visibility value, not its parents;
        /// UpdateSliderValue uses it as the gate for all three sliders.
        /// </summary>
        bool IsPanelVisible
        {
            get { return SpeakerVolumeSlider.Visibility == Visibility.Visible;}
        }
        /// <summary>
        /// Refreshes whichever view is on display: the basic view when BasicOptions is Visible, the
        /// advanced view otherwise.
        /// </summary>
        private void UpdateView()
        {
            if (BasicOptions.Visibility == Visibility.Visible)
            {
                UpdateBasicView();
            }
            else
            {
                UpdateAdvancedView();
            }            
        }

        /// <summary>
        /// For speakers, microphones and ringers in turn: unbind the combo, rebuild its view list
        /// from the service, rebind, select the service's active device and load the matching
        /// volume.
        /// </summary>
        private void UpdateBasicView()
        {
            Logger.threadDebug("UpdateBasicView starts");

            MediaController mediaController = ServiceFactory.getMediaService();

            // ItemsSource is cleared before the field is replaced, so the combo never stays bound
            // to a list that is being refilled.
            SpeakerCombo.ItemsSource = _dciSpeakerDevices = null;
            _dciSpeakerDevices = new List<DeviceViewItem>();
            FillDeviceList(mediaController.AudioOutList, _dciSpeakerDevices);
            SpeakerCombo.ItemsSource = _dciSpeakerDevices;
            DeviceItem speakers = mediaController.ActiveAudioOut;
            SetSelectedDevice(SpeakerCombo, speakers, _dciSpeakerDevices);
            UpdateSliderValue(SpeakerVolumeSlider, OnSpeakerSliderValueChanged, mediaController.AudioOutputVolume);

            MicrophoneCombo.ItemsSource = _dciMicrophoneDevices = null;
            _dciMicrophoneDevices = new List<DeviceViewItem>();
            FillDeviceList(mediaController.AudioInList, _dciMicrophoneDevices);
            MicrophoneCombo.ItemsSource = _dciMicrophoneDevices;
            DeviceItem microphone = mediaController.ActiveAudioIn;
            SetSelectedDevice(MicrophoneCombo, microphone, _dciMicrophoneDevices);
            UpdateSliderValue(MicrophoneVolumeSlider, OnMicrophoneSliderValueChanged, mediaController.AudioInputVolume);

            RingerCombo.ItemsSource = _dciRingDevices = null;
            _dciRingDevices = new List<DeviceViewItem>();
            FillDeviceList(mediaController.ListRingingDevices, _dciRingDevices);
            RingerCombo.ItemsSource = _dciRingDevices;
            DeviceItem ringDevice = mediaController.ActiveRingingDevice;
            SetSelectedDevice(RingerCombo, ringDevice, _dciRingDevices);
            UpdateSliderValue(RingerVolumeSlider, OnRingerSliderValueChanged, mediaController.RingingVolume);

            // Only speakers and microphones count; with two speakers and no microphones this is
            // false and the error prompt replaces the device panel, whatever the ringer list
            // holds.
            bool foundSomeDevices = _dciSpeakerDevices.Count > 0 && _dciMicrophoneDevices.Count > 0;
            // update error panel visibility
            if(foundSomeDevices)
            {
                this.DevicePanel.Visibility = Visibility.Visible;
                this.ErrorPanel.Visibility = Visibility.Collapsed;
                Logger.threadDebug("Show devices");
            }
            else
            {
                this.DevicePanel.Visibility = Visibility.Collapsed;
                this.ErrorPanel.Visibility = Visibility.Visible;
                Logger.threadDebug("Show error prompt");
            }

            Logger.debug("UpdateBasicView ends");
        }

        /// <summary>
        /// Polls immediately and then every 100 ms; returns early if a timer already runs, so
        /// repeated checks or visibility changes don't stack timers.
        /// </summary>
        private void StartAutoAdjustTimer()
        {
            if (_autoAdjustMicrophoneTimer != null)
            {
                return;
            }
            DispatcherCall dc = () =>
                                     {
                                         // The slider shows the service value offset by 100; for
                                         // example a service value of -30 is shown as 70.
                                         MicrophoneVolumeSlider.AverageSpeechLevel =
                                             100
                                             + ServiceFactory.getMediaService().AverageSpeechLevel;
                                     };
            // System.Threading.Timer callbacks run on thread-pool threads, so the slider is not
            // touched here; the work goes through the DispatcherCall's AsyncCall.
            TimerCallback tic = d => dc.AsyncCall();
            _autoAdjustMicrophoneTimer = new System.Threading.Timer(tic, null, 0, 100);

        }

        private void StopAutoAdjustTimer()
        {
            if (_autoAdjustMicrophoneTimer == null)
            {
                return;
            }
            // Disposing and clearing the field lets a later StartAutoAdjustTimer create a fresh
            // timer.
            _autoAdjustMicrophoneTimer.Dispose();
            _autoAdjustMicrophoneTimer = null;
        }

        private void OnChkClickAudioEchoOff(object sender, RoutedEventArgs e)
        {
			MediaController mediaController = ServiceFactory.getMediaService();

            // An indeterminate (null) checkbox state is sent to the service as false.
            mediaController.AcousticEchoCancellation = chkAudioEchoOff.IsChecked ?? false;
        }

        private void OnAutoMicrophoneCheckboxClick(object sender, RoutedEventArgs e)
        {
			MediaController mediaController = ServiceFactory.getMediaService();

            // Click only writes the setting to the service; OnAutoMicrophoneCheckedChange handles
            // the slider mode and the timer.
            mediaController.MicrophoneGainControl = chkAutoMicSetting.IsChecked ?? false;
        }

        /// <summary>
        /// Handles the checkbox's checked-state changes: the slider's auto mode and the polling
        /// timer follow the new value, with null read as unchecked.
        /// </summary>
        private void OnAutoMicrophoneCheckedChange(object sender, RoutedEventArgs e)
        {
            var value = chkAutoMicSetting.IsChecked ?? false;
            MicrophoneVolumeSlider.IsAutoChecked = value;
            if (value)
            {
                StartAutoAdjustTimer();
            }
            else
            {
                StopAutoAdjustTimer();
            }
        }

        /// <summary>
        /// When the user picks a microphone other than the active one, its Priority is set to 0,
        /// the top slot in the advanced ordering; then the slider is reloaded from the service's
        /// input volume.
        /// </summary>
        private void MicrophoneCombo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Logger.debug("MicrophoneCombo_OnSelectionChanged");

            MediaController mediaController = ServiceFactory.getMediaService();

            DeviceItem dci = GetSelectedDevice(MicrophoneCombo);
            if(dci != null && !DeviceItem.IsEqual(mediaController.ActiveAudioIn, dci))
            {
                dci.Priority = 0;
            }
            UpdateSliderValue(MicrophoneVolumeSlider, OnMicrophoneSliderValueChanged, mediaController.AudioInputVolume);
        }

        /// <summary>
        /// Writes the slider value to the service; ignored in the designer and before IsLoaded, so
        /// values set while the XAML is being built are not sent.
        /// </summary>
        private void OnMicrophoneSliderValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            if (!IsLoaded)
            {
                return;
            }
            MediaController mediaController = ServiceFactory.getMediaService();
            mediaController.AudioInputVolume = GetVolumeValue(MicrophoneVolumeSlider);
        }

        private void SpeakerCombo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Logger.threadDebug("SpeakerCombo_OnSelectionChanged");

            MediaController mediaController = ServiceFactory.getMediaService();

            // Same rule as the microphone combo: a newly chosen speaker gets Priority 0, and
            // choosing the active one changes nothing.
            DeviceItem dci = GetSelectedDevice(SpeakerCombo);
            if (dci != null && !DeviceItem.IsEqual(mediaController.ActiveAudioOut, dci))
            {
                dci.Priority = 0;
            }

            UpdateSliderValue(SpeakerVolumeSlider, OnSpeakerSliderValueChanged, mediaController.AudioOutputVolume);
        }

        private void OnSpeakerSliderValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            if (!IsLoaded)
            {
                return;
            }
            MediaController mediaController = ServiceFactory.getMediaService();
            // Passes both the current value and the value the slider held before the drag began.
            mediaController.SetAudioOutputVolume(GetVolumeValue(SpeakerVolumeSlider), GetStartVolumeValue(SpeakerVolumeSlider));
        }

        /// <summary>
        /// Plays the preferences ringtone as a speaker test; with no ringtone path configured
        /// nothing happens.
        /// </summary>
        private void OnPlaySpeakerButtonClick(object sender, RoutedEventArgs e)
        {
			MediaController mediaController = ServiceFactory.getMediaService();

			string ringtoneFilePath = GARTAREL.Controller.Settings.Preferences.Ringtone;

			if (string.IsNullOrEmpty(ringtoneFilePath)) return;
			
			mediaController.PlayTestSound(ringtoneFilePath);
        }

        private void RingerCombo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Logger.threadDebug("RingerCombo_OnSelectionChanged");

            // Any test ringtone is stopped first, so it does not keep playing on the previous
            // device.
            TestRingerDevice(false);

            MediaController mediaController = ServiceFactory.getMediaService();

            DeviceItem dci = GetSelectedDevice(RingerCombo);
            if (dci != null && !DeviceItem.IsEqual(mediaController.ActiveRingingDevice, dci))
            {
                dci.Priority = 0;
            }

            UpdateSliderValue(RingerVolumeSlider, OnRingerSliderValueChanged, mediaController.RingingVolume);
        }

        private void OnPlayRingerButtonClick(object sender, RoutedEventArgs e)
        {
            // Toggles: a click while in the test-playing state stops it, otherwise it starts.
            TestRingerDevice(!_isTestRingingNow);
        }

        private void OnRingerSliderValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            if (!IsLoaded)
            {
                return;
            }
            MediaController mediaController = ServiceFactory.getMediaService();
            mediaController.RingingVolume = GetVolumeValue(RingerVolumeSlider);
        }

        #endregion
        
        #region Service Methods
        // Play / Stop Ringer Device
        private void TestRingerDevice(bool play)
        {
            // Play starts the ringtone only if nothing is ringing and schedules its stop when the
            // length is known; stop leaves a session ring alone.
            MediaController mediaController = ServiceFactory.getMediaService();
            if (play)
            {
                if (!mediaController.IsRinging)
                {
                    mediaController.RingtonePlay();
                    if (durationRingtone != null) { SetTimer(durationRingtone.Value); }
                }
            } 
            else
            {
                if (mediaController.IsRinging && !_isSessionRingingNow) mediaController.RingtoneStop();
            }

            // The flag follows the request even when nothing was started or stopped; for example,
            // if the service was already ringing, a play request still sets it, so the next click
            // sends a stop.
            _isTestRingingNow = play;
        }

        // Ringer changed
        private void OnSessionRingingChanged(MediaController sender, bool state)
        {
            // During a session ring the ringer device cannot be changed or tested.
            RingerCombo.IsEnabled = !state;
            PlayRingerButton.IsEnabled = !state;
            
            _isSessionRingingNow = state;
            // The session now owns the ringing state, so the test button returns to its
            // not-playing state.
            if (_isTestRingingNow) _isTestRingingNow = false;
            if (RingerCombo.IsDropDownOpen) RingerCombo.IsDropDownOpen = false;
        }

        private void SetTimer(long timeOut)
        {
            // Any pending stop timer is replaced, so only the latest request can stop the
            // ringtone.
            if (RingtonPlayerTimer != null) { RingtonPlayerTimer.Dispose(); RingtonPlayerTimer = null; }
            DispatcherCall dc = () =>
            {
                MediaController mediaController = ServiceFactory.getMediaService();
                // Like TestRingerDevice(false), the delayed stop never interrupts a session ring.
                if (mediaController.IsRinging && !_isSessionRingingNow) mediaController.RingtoneStop();

                _isTestRingingNow = false;
            };
            TimerCallback tic = d =>
            {
                dc.AsyncCall();
                RingtonPlayerTimer = null;
            };
            // Fires once after timeOut milliseconds; a period of -1 disables repetition.
            RingtonPlayerTimer = new System.Threading.Timer(tic, null, timeOut, -1);
        }

        private void UpdateMediaPlayer(string ringtoneFile)
        {
            Logger.info("UpdateMediaPlayer file=" + ringtoneFile);

            // Reset first: with a file the length arrives later in OnMediaOpened; with no file it
            // comes from the service default in remote mode, and otherwise it stays null, so tests
            // have no automatic stop.
            durationRingtone = null;
            if (!string.IsNullOrEmpty(ringtoneFile))
            {
                _mediaPlayer.Open(new Uri(ringtoneFile));
                _mediaPlayer.MediaOpened += OnMediaOpened;
            }
            else if (ServiceFactory.isSupportedRemoteMode())
            {
                durationRingtone = (long)ServiceFactory.getMediaService().DefaultRingtoneDuration.TotalMilliseconds;
            }
        }

        private void OnMediaOpened(object sender, EventArgs e)
        {
            MediaPlayer mediaPlayer = sender as MediaPlayer;
            if (mediaPlayer == null) return;

            // NaturalDuration is read once the media has opened; a file 5000 ms long opened at
            // position 0 gives a 5000 ms stop timer when nothing is ringing.
            durationRingtone = (long)mediaPlayer.NaturalDuration.TimeSpan.TotalMilliseconds;
            if (!ServiceFactory.getMediaService().IsRinging)
            {
                long timeout = durationRingtone.Value -(long)mediaPlayer.Position.TotalMilliseconds;
                SetTimer(timeout);
            }
        }

        /// <summary>
        /// Truncates toward zero, so a slider value of 42.9 is sent as 42.
        /// </summary>
        private int GetVolumeValue(RangeBase slider)
        {
            return (int) slider.Value;
        }
        
        private int GetStartVolumeValue(CachedSlider slider)
        {
            // ValueBeforeDrag comes from CachedSlider.
            return (int)slider.ValueBeforeDrag;
        }

        /// <summary>
        /// Detaches the handler so setting the value does not write it back to the service, then
        /// clamps to 0–100: -5 becomes 0 and 130 becomes 100.
        /// </summary>
        private void SetVolumeValue(RangeBase slider, RoutedPropertyChangedEventHandler<double> handler, int value)
        {
            slider.ValueChanged -= handler;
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

        /// <summary>
        /// Slider updates are skipped entirely while IsPanelVisible is false; the value is not
        /// cached for later.
        /// </summary>
        private void UpdateSliderValue(RangeBase slider, RoutedPropertyChangedEventHandler<double> handler, int volume)
        {
            if(IsPanelVisible)
            {
                SetVolumeValue(slider, handler, volume);
            }
        }

        /// <summary>
        /// The two panels are kept mutually exclusive.
        /// </summary>
        private void ShowAdvancedPanel(bool isShown)
        {
            AdvancedOptions.Visibility = isShown ? Visibility.Visible : Visibility.Collapsed;
            BasicOptions.Visibility = isShown ? Visibility.Collapsed : Visibility.Visible; 
        }

        private void OnShowAdvancedButtonClick(object sender, RoutedEventArgs e)
        {
            // The list is refreshed before the panel is shown, so it never appears with stale
            // contents.
            UpdateAdvancedView();
            ShowAdvancedPanel(true);
        }

        private void OnShowBasicButtonClick(object sender, RoutedEventArgs e)
        {
            UpdateBasicView();
            ShowAdvancedPanel(false);
        }

        /// <summary>
        /// Refreshes the speaker list before the microphone list; the ringer has no advanced list.
        /// </summary>
        void UpdateAdvancedView()
        {
            Logger.threadDebug("UpdateAdvancedView starts");

            UpdateAdvancedSpeakers();
            UpdateAdvancedMicrophones();

            Logger.debug("UpdateAdvancedView ends");
        }

        void UpdateAdvancedSpeakers()
        {
            MediaController mediaController = ServiceFactory.getMediaService();
            // The current selection is read before the list is rebuilt, so the same device can be
            // reselected in the new items.
            DeviceItem activeDeviceItem = GetSelectedDevice(AdvancedSpeakerList);
            
            AdvancedSpeakerList.ItemsSource = _dciPrioritizedSpeakerDevices = null;
            _dciPrioritizedSpeakerDevices = new List<AdvancedDeviceViewItem>();
            // Items come from the preferred list, in the order given there, and the one equal to
            // the active output is flagged; availability is then checked against the currently
            // present outputs.
            FillAdvancedDeviceList(mediaController.PreferredAudioOutList, _dciPrioritizedSpeakerDevices, mediaController.ActiveAudioOut);
            UpdateAdvancedDeviceListAvailability(mediaController.AudioOutList, _dciPrioritizedSpeakerDevices);
            AdvancedSpeakerList.ItemsSource = _dciPrioritizedSpeakerDevices;
            SetSelectedDevice(AdvancedSpeakerList, activeDeviceItem, _dciPrioritizedSpeakerDevices);

            UpdateAdvancedSpeakerButtons();
        }

        void UpdateAdvancedMicrophones()
        {
            MediaController mediaController = ServiceFactory.getMediaService();
            DeviceItem activeDeviceItem = GetSelectedDevice(AdvancedMicrophoneList);

            AdvancedMicrophoneList.ItemsSource = _dciPrioritizedMicrophoneDevices = null;
            _dciPrioritizedMicrophoneDevices = new List<AdvancedDeviceViewItem>();
            FillAdvancedDeviceList(mediaController.PreferredAudioInList, _dciPrioritizedMicrophoneDevices, mediaController.ActiveAudioIn);
            UpdateAdvancedDeviceListAvailability(mediaController.AudioInList, _dciPrioritizedMicrophoneDevices);
            AdvancedMicrophoneList.ItemsSource = _dciPrioritizedMicrophoneDevices;
            SetSelectedDevice(AdvancedMicrophoneList, activeDeviceItem, _dciPrioritizedMicrophoneDevices);

            UpdateAdvancedMicrophoneButtons();
        }

        /// <summary>
        /// Remove is enabled only for a selected device that is not available, Up only for Priority
        /// above 0, and Down unless Priority is the last index; with three items, Priority 2
        /// disables Down.
        /// </summary>
        private void UpdateAdvancedMicrophoneButtons()
        {
            DeviceViewItem dci = GetSelectedDciDevice(AdvancedMicrophoneList);

            bool isExceptionDevice = (dci != null && !dci.IsAvailable);
            bool isMoveUpEnabled = (dci != null && dci.Device.Priority > 0);
            bool isMoveDownEnabled = (dci != null && dci.Device.Priority != _dciPrioritizedMicrophoneDevices.Count - 1);
            MicrophoneRemoveButton.IsEnabled = isExceptionDevice;
            MicrophoneMoveUpButton.IsEnabled = isMoveUpEnabled;
            MicrophoneMoveDownButton.IsEnabled = isMoveDownEnabled;

        }

        private void UpdateAdvancedSpeakerButtons()
        {
            DeviceViewItem dci = GetSelectedDciDevice(AdvancedSpeakerList);

            bool isExceptionDevice = (dci != null && !dci.IsAvailable);
            bool isMoveUpEnabled = (dci != null && dci.Device.Priority > 0);
            bool isMoveDownEnabled = (dci != null && dci.Device.Priority != _dciPrioritizedSpeakerDevices.Count - 1);
            SpeakerRemoveButton.IsEnabled = isExceptionDevice;
            SpeakerMoveUpButton.IsEnabled = isMoveUpEnabled;
            SpeakerMoveDownButton.IsEnabled = isMoveDownEnabled;
  
        }

        /// <summary>
        /// Keeps the advanced microphone buttons in step with the new selection.
        /// </summary>
        private void OnMicrophoneListSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            UpdateAdvancedMicrophoneButtons();
        }

        private void OnSpeakerListSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            UpdateAdvancedSpeakerButtons();
        }

        /// <summary>
        /// Only this device's Priority changes, and Priority 0 stays at 0; the callers then rebuild
        /// the list from the service.
        /// </summary>
        private static void MovePriorityUp(DeviceItem device)
        {
            if (device == null)
            {
                return;
            }
            if (device.Priority > 0)
            {
                device.Priority = device.Priority - 1;
            }
        }

        /// <summary>
        /// Increments unless Priority is negative or already the last index; with four devices,
        /// Priority 3 stays 3.
        /// </summary>
        private static void MovePriorityDown(DeviceItem device, int devicesCount)
        {
            if (device == null)
            {
                return;
            }
            if (device.Priority >= 0 && device.Priority != devicesCount - 1)
            {
                device.Priority = device.Priority + 1;
            }
        }

        /// <summary>
        /// Marks the device with Priority -1; a device at Priority 0 is left unchanged.
        /// </summary>
        private static void RemoveDevice(DeviceItem device)
        {
            if (device == null)
            {
                return;
            }
            if (device.Priority > 0)
            {
                device.Priority = -1;
            }
        }

        /// <summary>
        /// Each advanced button handler changes the selected device's Priority and then rebuilds
        /// its own list, which also updates the buttons.
        /// </summary>
        private void OnMicrophoneUpButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            DeviceItem device = GetSelectedDevice(AdvancedMicrophoneList);
            MovePriorityUp(device);
            UpdateAdvancedMicrophones();            
        }

        private void OnMicrophoneDownButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            DeviceItem device = GetSelectedDevice(AdvancedMicrophoneList);
            MovePriorityDown(device, _dciPrioritizedMicrophoneDevices.Count);
            UpdateAdvancedMicrophones();
        }

        private void OnMicrophoneRemoveButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            DeviceItem device = GetSelectedDevice(AdvancedMicrophoneList);
            RemoveDevice(device);
            UpdateAdvancedMicrophones();
        }

        private void OnSpeakerUpButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            DeviceItem device = GetSelectedDevice(AdvancedSpeakerList);
            MovePriorityUp(device);
            UpdateAdvancedSpeakers();
        }

        private void OnSpeakerDownButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            DeviceItem device = GetSelectedDevice(AdvancedSpeakerList);
            MovePriorityDown(device, _dciPrioritizedSpeakerDevices.Count);
            UpdateAdvancedSpeakers();
        }

        private void OnSpeakerRemoveButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            DeviceItem device = GetSelectedDevice(AdvancedSpeakerList);
            RemoveDevice(device);
            UpdateAdvancedSpeakers();
        }

        #endregion

        private static DeviceViewItem GetSelectedDciDevice(Selector combo)
        {
            // Null selection returns null, but a null selector is rejected.
            if (combo == null) throw new ArgumentNullException("combo");
            return combo.SelectedItem as DeviceViewItem;
        }

        private static void SetSelectedDciDevice(Selector combo, DeviceViewItem device)
        {
            // Skips the assignment when the same item is already selected.
            if (combo.SelectedItem == device)
                return;
            combo.SelectedItem = device;
        }

        private static DeviceItem GetSelectedDevice(Selector combo)
        {
            DeviceViewItem dci = GetSelectedDciDevice(combo);
            return dci == null ? null : dci.Device;
        }

        /// <summary>
        /// Maps a service device to its view item; if no item matches, the selection is set to
        /// null, which clears it.
        /// </summary>
        private void SetSelectedDevice<T>(Selector combo, DeviceItem device,
            IEnumerable<T> list) where T : DeviceViewItem
        {
            SetSelectedDciDevice(combo, GetDciDeviceByProfile(device, list));
        }

        /// <summary>
        /// Matches by reference or by DeviceItem.IsEqual and returns the first match, or null if
        /// none matches.
        /// </summary>
        private static DeviceViewItem GetDciDeviceByProfile<T>(DeviceItem device,
            IEnumerable<T> dciDevices) where T : DeviceViewItem
        {
            foreach (var d in dciDevices)
            {
                if (d.Device == device || DeviceItem.IsEqual(d.Device, device))
                {
                    return d;
                }
            }
            return null;
        }

        #region Service methods

        /// <summary>
        /// Clears the target, then wraps each device in the source order.
        /// </summary>
        private void FillDeviceList(IEnumerable<DeviceItem> deviceList,
            ICollection<DeviceViewItem> comboSourceList)
        {
            comboSourceList.Clear();
            foreach (var device in deviceList)
            {
                comboSourceList.Add(new DeviceViewItem(device));
            }
        }

        /// <summary>
        /// Exactly which items get the active flag depends on DeviceItem.IsEqual against the active
        /// device.
        /// </summary>
        private void FillAdvancedDeviceList(IEnumerable<DeviceItem> deviceList,
            ICollection<AdvancedDeviceViewItem> comboSourceList, DeviceItem activeDevice)
        {
            comboSourceList.Clear();
            foreach (var device in deviceList)
            {
                comboSourceList.Add(new AdvancedDeviceViewItem(device, DeviceItem.IsEqual(activeDevice, device)));
            }
        }

        /// <summary>
        /// For each item, IsAvailable becomes true on the first equal device and false otherwise;
        /// if deviceList is empty the inner loop never runs and items keep the IsAvailable value
        /// they were built with.
        /// </summary>
        private void UpdateAdvancedDeviceListAvailability(IEnumerable<DeviceItem> deviceList,
            IEnumerable<AdvancedDeviceViewItem> comboSourceList)
        {
            foreach (AdvancedDeviceViewItem advanced in comboSourceList)
            {
                foreach (var device in deviceList)
                {
                    if (DeviceItem.IsEqual(device, advanced.Device))
                    {
                        advanced.IsAvailable = true;
                        break;
                    }
                    advanced.IsAvailable = false;
                }
            }
        }

        #endregion

    }
}
