/*
 * Backs a preferences tab for answer mode, ring timeout, receive and transmit bandwidth, ringing
 * device, ringtone file and stay-on-top. On load it fills the controls from Preferences, the
 * call-settings service and the media controller, and edits then enable Save and Cancel. Save
 * writes the controls back and pushes the timeout, answer mode and history count to the engine and
 * history services. Cancel rereads the stored values and restores the previous ringtone and
 * ringing device. A MediaPlayer measures the ringtone's length so that a one-shot timer can end a
 * test playback, and a real session's ringing disables testing and device selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GARTAREL.View.Management.Control;
using StringExtension = Shared.Extension.StringExtension;
using System.Threading;
using Shared.Logger;
using Shared;
using Shared.Events;
using System.Windows.Forms;
using Shared.Extension;

namespace GARTAREL.View.Management.GeneralPref
{
    public partial class GeneralPref : System.Windows.Controls.UserControl
    {
        #region private members
        /// <summary>
        /// These fixed choices are built once in the constructor. Their Value numbers are what
        /// Preferences stores and what selectByValue matches when the tab is filled.
        /// </summary>
        private List<ComboItem> ListAnswerMode;
        private List<ComboItem> ListRingTimeout;

        // Available bandwidth
        private List<ComboItem> listPresetBandwidth;

        // Maximum receive bandwidth
        private List<ComboItem> listReceivedBandwidth;

        // Maximum transmit bandwidth
        private List<ComboItem> listTransmitBandwidth;

        /// <summary>
        /// Obtained from ServiceFactory in the constructor, it supplies the ringing devices, the
        /// ringtone file, ringtone play and stop, and the events that OnLoaded subscribes to.
        /// </summary>
        Shared.Model.MediaController _mediaController;

        /// <summary>
        /// Holds the preferred ringing device as of construction or the last Save, and Cancel puts
        /// it back on the media controller.
        /// </summary>
        Shared.Model.Common.DeviceItem _oldRingDevice;

        /// <summary>
        /// This is the ringtone path that Cancel restores. It is set in the constructor in local
        /// mode only, after a successful Save, and from the controller's current file when the
        /// browse dialog returns OK.
        /// </summary>
        String _oldRingtonePath;

        /// <summary>
        /// Stays true while updateRingDevices refills the device combo, so the selection change
        /// that this raises does not enable Save and Cancel.
        /// </summary>
        bool _updating;

        /// <summary>
        /// Both flags are static, so all instances of this control share them. _testingRingtone
        /// mirrors the Stop caption on the test button, and _sessionRinging stops toggleRingtone
        /// and the timer from ending a real session's ring.
        /// </summary>
        static bool _testingRingtone = false;
        static bool _sessionRinging = false;
        /// <summary>
        /// The ringtone chosen in the tab but not yet saved. Browse replaces it, and Save writes it
        /// to Preferences and to the media controller.
        /// </summary>
        String _preferredRingtonePath;
        /// <summary>
        /// A one-shot timer that ends a test playback after the ringtone's length.
        /// </summary>
        private System.Threading.Timer RingtonPlayer;
        /// <summary>
        /// The ringtone length in milliseconds, which stays null until mediaPlayer has opened the
        /// current file.
        /// </summary>
        private long? durationRingtone = null;

        String PLAY = GARTAREL.Properties.Resources.GeneralPref_Play;
        String STOP = GARTAREL.Properties.Resources.GeneralPref_Stop;

        /// <summary>
        /// Opens the ringtone file only so that OnMediaOpened can read its length; the test ring
        /// itself is played through the media controller.
        /// </summary>
        MediaPlayer mediaPlayer = new MediaPlayer();
        #endregion

        public GeneralPref()
        {
            InitializeComponent();

            DataTemplate comboTemplate = this.FindResource("ComboData") as DataTemplate;
            if (comboTemplate != null)
            {
                lcrAnswerMode.Combo.ItemTemplate = comboTemplate;
                lcrMaximumReceiveBandwidth.Combo.ItemTemplate = comboTemplate;
                lcrMaximumTransmitBandwidth.Combo.ItemTemplate = comboTemplate;
                lcrRingTimeout.Combo.ItemTemplate = comboTemplate;
                lcrRingDevice.Combo.ItemTemplate = comboTemplate;
            }

            ListAnswerMode = new List<ComboItem>();
            // OnSaveClick casts these values 0, 1 and 2 to Engine.AnswerMode, so each value must
            // match the enum member its caption names.
            ListAnswerMode.Add(new ComboItem(GARTAREL.Properties.Resources.GeneralPref_CallerID, 0));      // AAMODE_CALLERID
            ListAnswerMode.Add(new ComboItem(GARTAREL.Properties.Resources.GeneralPref_BlockCalls, 1));    // AAMODE_INCOMINGCALLREJECT
            ListAnswerMode.Add(new ComboItem(GARTAREL.Properties.Resources.GeneralPref_AutoAnswer, 2));    // AAMODE_AUTOMATICANSWER

            ListRingTimeout = new List<ComboItem>();
            // The values are seconds. OnSaveClick converts them for the engine, so 20 becomes
            // 20000 ms.
            ListRingTimeout.Add(new ComboItem(GARTAREL.Properties.Resources.GeneralPref_RingTimeout0, 0));      // 0 seconds  - ring until stopped
            ListRingTimeout.Add(new ComboItem(GARTAREL.Properties.Resources.GeneralPref_RingTimeout10, 10));    // 10 seconds
            ListRingTimeout.Add(new ComboItem(GARTAREL.Properties.Resources.GeneralPref_RingTimeout20, 20));    // 20 seconds
            ListRingTimeout.Add(new ComboItem(GARTAREL.Properties.Resources.GeneralPref_RingTimeout30, 30));    // 30 seconds
            
            // filling bandwidth combo list
            listPresetBandwidth = new List<ComboItem>();
            // required by OCS: 128, 192, 256
            listPresetBandwidth.Add(getBandwidthComboItem(128));
            // Keep these values in ascending order, because ConstrainList cuts the list at the
            // first entry above the maximum and drops everything after it.
            listPresetBandwidth.Add(getBandwidthComboItem(192));
            listPresetBandwidth.Add(getBandwidthComboItem(256));
            listPresetBandwidth.Add(getBandwidthComboItem(320));
            listPresetBandwidth.Add(getBandwidthComboItem(384));
            listPresetBandwidth.Add(getBandwidthComboItem(512));
            listPresetBandwidth.Add(getBandwidthComboItem(768));
            listPresetBandwidth.Add(getBandwidthComboItem(1024));
            listPresetBandwidth.Add(getBandwidthComboItem(1152));
            listPresetBandwidth.Add(getBandwidthComboItem(1536));
            // required by OCS: 1700
            listPresetBandwidth.Add(getBandwidthComboItem(1700));
            listPresetBandwidth.Add(getBandwidthComboItem(2048));
            listPresetBandwidth.Add(getBandwidthComboItem(3072));
            listPresetBandwidth.Add(getBandwidthComboItem(4096));
            listPresetBandwidth.Add(getBandwidthComboItem(5120));
            listPresetBandwidth.Add(getBandwidthComboItem(10240));

            _mediaController = Shared.Model.ServiceFactory.getMediaService();
            _oldRingDevice = _mediaController.PreferredRingingDevice;
            // In remote mode the controller's ringtone file is never read, so both paths stay null
            // and the label shows Device_Auto.
            if (!Shared.Model.ServiceFactory.isSupportedRemoteMode())
            {
                _oldRingtonePath = _mediaController.RingtoneFile;
            }
            _preferredRingtonePath = _oldRingtonePath;
            // Loads the current ringtone now, so its duration can be known before the first test
            // play.
            UpdateMediaPlayer(_mediaController.RingtoneFile);
        }

        private string getBandwidthCaption(int value)
        {
            // For example, 512 gives "512 " followed by the localized unit text.
            return value.ToString() + " " + GARTAREL.Properties.Resources.GeneralPref_CallBWUnit;
        }

        private ComboItem getBandwidthComboItem(int value)
        {
            return new ComboItem(getBandwidthCaption(value), value);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Removing the handler before adding it keeps a repeated Loaded event from subscribing
            // the availability handler twice.
            this._mediaController.OnDeviceAvailabilityChanged.EventHandler -= OnDeviceAvailiabilityChanged;
            this._mediaController.OnDeviceAvailabilityChanged.EventHandler += OnDeviceAvailiabilityChanged;

            this._mediaController.OnDeviceSelectionChanged.EventHandler += OnDeviceSelectionChanged;

            _mediaController.OnSessionRingingChanged.EventHandler += OnSessionRingingChanged;

            // Filling the combos can raise their selection handlers, which enable Save and Cancel,
            // so the buttons are disabled only after all filling is done.
            ReadSettings();
            updateCurrentDeviceLabel();
            updateRingDevices();

            SaveCancelEnable(false);

            if (Shared.Model.ServiceFactory.isSupportedRemoteMode())
            {
                this.btnRingBrowse.IsEnabled = false;
            }
        }

        private void OnDeviceSelectionChanged(Shared.Model.MediaController sender)
        {
            // A device change stops any test ring before the label is refreshed.
            toggleRingtone(false);
            updateCurrentDeviceLabel();
        }

        private void OnDeviceAvailiabilityChanged(Shared.Model.MediaController sender)
        {
            toggleRingtone(false);
            updateRingDevices();
            updateCurrentDeviceLabel();
        }

        private void SaveCancelEnable(bool bEnable)
        {
            btnSave.IsEnabled = bEnable;
            btnCancel.IsEnabled = bEnable;
        }

        #region private

        /// <summary>
        /// If any step throws, the exception is logged and the steps after it are skipped.
        /// </summary>
        private void ReadSettings()
        {
            try
            {
                // Call and IM
                FillCombo();
                if (!Shared.Model.ServiceFactory.isSupportedRemoteMode())
                {
                    _preferredRingtonePath = _mediaController.RingtoneFile;
                }
                // A null path means no ringtone was chosen, and the label shows the Device_Auto
                // caption for it.
                if (_preferredRingtonePath != null)
                {
                    lerRingtone.Text = System.IO.Path.GetFileName(_preferredRingtonePath);
                }
                else
                {
                    lerRingtone.Text = GARTAREL.Properties.Resources.Device_Auto;
                }
                // General related to this tab
                chkStayOnTop.IsChecked = GARTAREL.Controller.Settings.Preferences.IsTopDuringCall;
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }

        #endregion

        #region private / write values from controls into Preferences
        /// <summary>
        /// A combo with no ComboItem selected leaves its setting unchanged. The method returns true
        /// even after a ringtone warning, and the remaining settings are still written.
        /// </summary>
        private bool WriteSettings()
        {
            object item = lcrAnswerMode.Combo.SelectedItem;

            if (item != null && item is ComboItem)
            {
                GARTAREL.Controller.Settings.Preferences.AnswerMode = ((ComboItem)item).Value;
            }

            item = lcrRingTimeout.Combo.SelectedItem;
            if (item != null && item is ComboItem)
            {
                GARTAREL.Controller.Settings.Preferences.RingTimeout = ((ComboItem)item).Value;
            }

            if (!Shared.Model.ServiceFactory.isSupportedRemoteMode())
            {
                try
                {
                    // The ringtone is saved only when CreateLocalUri yields a URI. A null result
                    // shows the invalid-file warning, and an exception shows the check-fields
                    // warning.
                    Uri ringtoneFileUri = _preferredRingtonePath.CreateLocalUri();
                    if (ringtoneFileUri != null)
                    {
                        GARTAREL.Controller.Settings.Preferences.Ringtone = _preferredRingtonePath;
                        _mediaController.RingtoneFile = _preferredRingtonePath;
                        // Reloading the player refreshes durationRingtone for the new file, and
                        // the saved path becomes the one that Cancel restores.
                        UpdateMediaPlayer(_mediaController.RingtoneFile);
                        _oldRingtonePath = _preferredRingtonePath;
                    }
                    else
                    {
                        GARTAREL.Controller.Manager.WarningManager.ShowWarning(GARTAREL.Controller.Manager.ValidationError.InvalidRingtoneFile, this);
                    }
                }
                catch (Exception)
                {
                    GARTAREL.Controller.Manager.WarningManager.ShowWarning(GARTAREL.Controller.Manager.ValidationError.CheckFieldsValues, this);
                }
            }

            Shared.Model.DefCallSettings callService = Shared.Model.ServiceFactory.getCallSettingsService();

            item = lcrMaximumReceiveBandwidth.Combo.SelectedItem;
            if (item != null && item is ComboItem)
            {
                callService.PreferredReceiveBandwidth = ((ComboItem)item).Value;
            }

            item = lcrMaximumTransmitBandwidth.Combo.SelectedItem;
            if (item != null && item is ComboItem)
            {
                callService.PreferredTransmitBandwidth = ((ComboItem)item).Value;
            }
            
            // general tab

            GARTAREL.View.Management.Preferences.DeviceViewItem ringItem = lcrRingDevice.Combo.SelectedItem as GARTAREL.View.Management.Preferences.DeviceViewItem;
            // The first device entry wraps null, the default choice, so selecting it clears the
            // preferred ringing device.
            Shared.Model.Common.DeviceItem ringDev = (ringItem == null) ? null : ringItem.Device;
            _mediaController.PreferredRingingDevice = ringDev;

            // An indeterminate check box counts as unchecked.
            GARTAREL.Controller.Settings.Preferences.IsTopDuringCall = chkStayOnTop.IsChecked.HasValue ? chkStayOnTop.IsChecked.GetValueOrDefault() : false;

            return true;
        }
        #endregion

        /// <summary>
        /// Sets contents of combo controls
        /// </summary>
        private void FillCombo()
        {
            // fill control 
            lcrAnswerMode.Combo.ItemsSource = ListAnswerMode;

            // selects element from a list with specified value
            lcrAnswerMode.Combo.selectByValue(GARTAREL.Controller.Settings.Preferences.AnswerMode);

            // fill control 
            lcrRingTimeout.Combo.ItemsSource = ListRingTimeout;

            // selects element from a list with specified value
            lcrRingTimeout.Combo.selectByValue(GARTAREL.Controller.Settings.Preferences.RingTimeout);

            Shared.Model.DefCallSettings callSetings = Shared.Model.ServiceFactory.getCallSettingsService();

            // receive bandwidth
            listReceivedBandwidth = new List<ComboItem> ( listPresetBandwidth );
            // The copy lets each direction be trimmed to its own maximum without altering the
            // presets. For example, a maximum of 1000 keeps the entries from 128 through 768.
            ConstrainList ( listReceivedBandwidth, callSetings.MaximumReceiveBandwidth );

            // If the stored preferred value was trimmed away or is not a preset, selectByValue
            // leaves the first entry selected.
            lcrMaximumReceiveBandwidth.Combo.ItemsSource = listReceivedBandwidth;

            // acquiring maximum preferred reception bandwidth
            int receive_bandwidth = callSetings.PreferredReceiveBandwidth;

            // selects element from a list with specified value
            lcrMaximumReceiveBandwidth.Combo.selectByValue( receive_bandwidth );


            // transmit bandwidth
            listTransmitBandwidth = new List<ComboItem> ( listPresetBandwidth );
            ConstrainList ( listTransmitBandwidth, callSetings.MaximumTransmitBandwidth );

            lcrMaximumTransmitBandwidth.Combo.ItemsSource = listTransmitBandwidth;

            // acquiring maximum preferred transmission bandwidth
            int transmit_bandwidth = callSetings.PreferredTransmitBandwidth;

            // selects element from a list with specified value
            lcrMaximumTransmitBandwidth.Combo.selectByValue( transmit_bandwidth );
        }

        // Limits the bandwidth value to the absolute maximum, given in kbps.
        private void ConstrainList ( List<ComboItem> list, int value )
        {
            // Removes the first entry above the limit and everything after it, which relies on the
            // ascending order. A limit of 256 leaves 128, 192 and 256, and a limit below 128
            // empties the list.
            for ( int i = 0, count = list.Count ; i < count ; ++i )
            {
                if ( list [i].Value > value )
                {
                    list.RemoveRange ( i, count - i );
                    break;
                }
            }
        }

        private void updateRingDevices()
        {
            _updating = true;
            var _current = _mediaController.PreferredRingingDevice;

            List<GARTAREL.View.Management.Preferences.DeviceViewItem> view_items = new List<GARTAREL.View.Management.Preferences.DeviceViewItem>();
            // default
            view_items.Add(new GARTAREL.View.Management.Preferences.DeviceViewItem(null));

            var list = _mediaController.ListRingingDevices;
            // Index 0 is the leading default entry, so a device at list position i sits at index i
            // + 1. For example, the third listed device gets index 3.
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                view_items.Add(new GARTAREL.View.Management.Preferences.DeviceViewItem(list[i]));

                if (_current != null && list[i].Id == _current.Id)
                {
                    index = i + 1;
                }
            }
            // A preferred device that is no longer available is appended at the end, so the combo
            // still shows it as selected.
            if (_current != null && !_current.IsAvailable)
            {
                view_items.Add(new GARTAREL.View.Management.Preferences.DeviceViewItem(_current));
                index = view_items.Count - 1;
            }
            lcrRingDevice.Combo.ItemsSource = view_items;
            lcrRingDevice.Combo.SelectedIndex = index;
            // disable device selection when device list is empty
            lcrRingDevice.IsEnabled = (view_items.Count > 1);
            _updating = false;
        }

        private void updateCurrentDeviceLabel()
        {
            // Reads ActiveRingingDevice rather than the preferred device, so the label reflects
            // the controller's current choice.
            var _current = _mediaController.ActiveRingingDevice;
            if (_current != null)
            {
                lerCurrentDevice.Text = _current.Name;
            }
            else
            {
                lerCurrentDevice.Text = GARTAREL.Properties.Resources.Device_NoneAvailable;
            }
        }

        #region handlers for button and combobox
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // Stops a test ring first. After writing, ReadSettings refills the controls from what
            // was stored, and the saved device becomes the one that Cancel restores.
            toggleRingtone(false);

            WriteSettings();
            _oldRingDevice = _mediaController.PreferredRingingDevice;
            ReadSettings();

            Shared.Model.Engine engine = Shared.Model.ServiceFactory.getEngineService();

            // Converts seconds to milliseconds, so 30 becomes 30000.
            engine.TimeoutInterval = (int)TimeSpan.FromSeconds(GARTAREL.Controller.Settings.Preferences.RingTimeout).TotalMilliseconds;

            engine.AutoAnswerMode = (Shared.Model.Engine.AnswerMode)GARTAREL.Controller.Settings.Preferences.AnswerMode;

            // NumberCallHistory is not edited on this tab, but every Save pushes it to the history
            // service.
            Shared.Model.ServiceFactory.getHistoryService().RecordsCount = GARTAREL.Controller.Settings.Preferences.NumberCallHistory;
            updateCurrentDeviceLabel();
            SaveCancelEnable(false);
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            toggleRingtone(false);

            // After rereading Preferences, this restores the ringtone file and preferred device
            // recorded at construction, at the last Save or at the last browse.
            ReadSettings();
            if (!Shared.Model.ServiceFactory.isSupportedRemoteMode())
            {
                _mediaController.RingtoneFile = _oldRingtonePath;
            }
            UpdateMediaPlayer(_mediaController.RingtoneFile);
            _mediaController.PreferredRingingDevice = _oldRingDevice;
            updateRingDevices();
            updateCurrentDeviceLabel();
            SaveCancelEnable(false);
        }

        private void Combo_OnReceiveSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void Rington_OnSelectionChanged(object sender, EventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void Combo_OnRingDeviceSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any device change stops a test ring, including one raised by updateRingDevices. Only
            // changes made while _updating is false enable the buttons.
            toggleRingtone(false);
            if (_updating) 
            {
                return;
            }
            SaveCancelEnable(true);
        }

        private void Edit_OnTextChanged(object sender, EventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void OnCheckClick(object sender, RoutedEventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void OnRingTestClick(object sender, RoutedEventArgs e)
        {
            toggleRingtone(!_testingRingtone);
        }

        // updates button text according to given state
        private void setRingTestState(bool state)
        {
            btnRingTest.Content = state ? STOP : PLAY;
            _testingRingtone = state;
        }
        // starts stopper for ringtone
        private void SetTimer(long timeOut)
        {
            // Only one stop timer exists at a time. A pending timer is disposed first, so an
            // earlier test cannot end a later one.
            if (RingtonPlayer != null)
            {
                RingtonPlayer.Dispose();
                RingtonPlayer = null;
            }

            // System.Threading.Timer runs its callback on a thread-pool thread, so the stop and
            // the button update are handed to AsyncCall instead of running there.
            DispatcherCall dc = delegate
            {
                // A ring that belongs to a real session is left playing; only a test ring is
                // stopped.
                if (_mediaController.IsRinging && !_sessionRinging)
                {
                    _mediaController.RingtoneStop();
                }
                setRingTestState(false);
            };
            TimerCallback timerDelegate = delegate(object d)
            {
                dc.AsyncCall();
                RingtonPlayer = null;
            };
            // Fires once after timeOut milliseconds, and Timeout.Infinite turns off repetition.
            RingtonPlayer = new System.Threading.Timer(timerDelegate, null, timeOut, Timeout.Infinite);
        }

        private void OnMediaOpened(object sender, EventArgs e)
        {
            MediaPlayer player = sender as MediaPlayer;
            if (player == null)
            {
                return;
            }
            durationRingtone = (long)player.NaturalDuration.TimeSpan.TotalMilliseconds;
            // it's new ringtone and we can't ring him
            if (!_mediaController.IsRinging)
            {
                // The timer is armed for the remaining length. For example, a 5000 ms file at
                // position 0 gives a 5000 ms timer.
                long timeOut = durationRingtone.Value - (long)player.Position.TotalMilliseconds;
                SetTimer(timeOut);
            }
        }

        // udate file & duration of reingtone
        private void UpdateMediaPlayer(String ringtoneFile)
        {
            // The duration is cleared first, so a test started before the new file opens plays
            // without a stop timer.
            durationRingtone = null;
            // on start rington not set yet
            if (!ringtoneFile.IsNullOrEmpty())
            {
                // MediaOpened fires once loading finishes, and OnMediaOpened then sets the
                // duration.
                mediaPlayer.Open(new Uri(ringtoneFile));
                mediaPlayer.MediaOpened += OnMediaOpened;
            }      
        }

        // start / stop rington by user
        private void toggleRingtone(bool play)
        {
            // Play starts the controller's ringtone only when nothing is ringing, and it arms the
            // stop timer if the length is known. Stop leaves a session's ring alone. In both cases
            // the button follows the request.
            if (play)
            {
                if (!_mediaController.IsRinging)
                {
                    _mediaController.RingtonePlay();
                    if (durationRingtone != null)
                    {
                        SetTimer(durationRingtone.Value);
                    }
                }
            }
            else
            {
                if (_mediaController.IsRinging && !_sessionRinging)
                {
                    _mediaController.RingtoneStop();
                }
            }
            setRingTestState(play);
        }

        #endregion

        private void OnSessionRingingChanged(Shared.Model.MediaController sender, bool state)
        {
            // While a real session rings, device selection and the test button are disabled and a
            // running test is shown as stopped. The stored flag is read by toggleRingtone and the
            // timer.
            lcrRingDevice.Combo.IsEnabled = !state;
            _sessionRinging = state;
            if (_testingRingtone)
            {
                setRingTestState(false);
            }
            btnRingTest.IsEnabled = !state;

            // if dropdown is open, it don't close corrcetly
            if (lcrAnswerMode.Combo.IsDropDownOpen) 
            {
                lcrAnswerMode.Combo.IsDropDownOpen = false;
            }
            if (lcrMaximumReceiveBandwidth.Combo.IsDropDownOpen)
            {
                lcrMaximumReceiveBandwidth.Combo.IsDropDownOpen = false;
            }
            if (lcrMaximumTransmitBandwidth.Combo.IsDropDownOpen)
            {
                lcrMaximumTransmitBandwidth.Combo.IsDropDownOpen = false;
            }
            if (lcrRingDevice.Combo.IsDropDownOpen)
            {
                lcrRingDevice.Combo.IsDropDownOpen = false;
            }
            if (lcrRingTimeout.Combo.IsDropDownOpen)
            {
                lcrRingTimeout.Combo.IsDropDownOpen = false;
            }
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any change in visibility stops a test ring.
            toggleRingtone(false);
        }

        private void OnBrowseClick(object sender, RoutedEventArgs e)
        {
            var opendialog = new OpenFileDialog();
            opendialog.Filter = GARTAREL.Properties.Resources.GeneralPref_RingtoneFilter;
            opendialog.ValidateNames = true;
            opendialog.CheckFileExists = true;
            if (_preferredRingtonePath != null)
            {
                // When a ringtone is already chosen, the dialog opens in that file's folder.
                opendialog.InitialDirectory = System.IO.Path.GetDirectoryName(_preferredRingtonePath);
            }
            opendialog.RestoreDirectory = true;
            opendialog.SupportMultiDottedExtensions = true;
            var result = opendialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The controller's current file becomes the Cancel target. The new path stays
                // pending until Save, and for now only the label changes.
                _oldRingtonePath = _mediaController.RingtoneFile;
                _preferredRingtonePath = opendialog.FileName;
                toggleRingtone(false);
                lerRingtone.Text = System.IO.Path.GetFileName(_preferredRingtonePath);
            }
        }

        #region ComboItem
        /// <summary>
        /// Pairs a caption with a numeric value. Only Value is compared by selectByValue and
        /// written back to the settings.
        /// </summary>
        public class ComboItem
        {
            public ComboItem ( String _Name, int _Value )
            {
                Name = _Name;
                Value = _Value;
            }

            public String Name { get; set; }

            public int Value { get; set; }
        }
        #endregion
    }
}
