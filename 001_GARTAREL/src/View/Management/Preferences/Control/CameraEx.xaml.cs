/*
 * Lets the user pick the camera input and the preview aspect ratio, and keeps both in sync with
 * the shared media service. The first Loaded event subscribes to the service's device and profile
 * events and fills the device combo. It then attaches the picture-in-picture preview, fills the
 * aspect combo and applies the current aspect once. Every availability, selection or
 * active-profile change rebuilds the device list. A user's device pick is written to the active
 * profile, or to the preferred device when no profile is active. An aspect pick sets the crop flag
 * and resizes the preview holder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using GARTAREL.Controller;
using GARTAREL.Controller.Settings;
using GARTAREL.Properties;
using GARTAREL.View.Common;
using Shared.Model;
using Shared.Model.Common;
using Button=System.Windows.Controls.Button;
using Panel=System.Windows.Forms.Panel;

namespace GARTAREL.View.Management.Preferences.Control
{
    /// <summary>
    /// Interaction logic for CameraEx.xaml
    /// </summary>
    public partial class CameraEx : UserControl
    {
        /// <summary>
        /// Pairs a display string with a CropVideo value stored as an integer, so the aspect
        /// handler can compare AspectID against the cast enum.
        /// </summary>
        public class AspectComboItem
        {
            public AspectComboItem(String name, Int32 aspectID)
            {
                Name = name;
                AspectID = aspectID;
            }

            public String Name { get; set; }
            public Int32 AspectID { get; set; }
        }

        #region Fileds

        /// <summary>
        /// The widths keep the preview at the 105-pixel height in ratio: 188/105 is about 1.79
        /// (close to 16/9), and 140/105 is exactly 4/3.
        /// </summary>
        private const Int32 Preview16x9Width = 188; // must same with xaml
        private const Int32 Preview4x3Width = 140; // must same with xaml
        private const Int32 PreviewHeight = 105; // must same with xaml

        private static readonly Shared.Logger.Logger logger =
            new Shared.Logger.Logger("GARTAREL.View.Management.Preferences.Control.CameraEx");

        /// <summary>
        /// Backs the device combo; entry 0 always wraps a null device as the empty choice, and a
        /// profile device that is not available may be appended last.
        /// </summary>
        private readonly List<DeviceViewItem> dciDevices = new List<DeviceViewItem>();
        private readonly List<AspectComboItem> aciAspectRatios = new List<AspectComboItem>();
        /// <summary>
        /// Set on the first Loaded event so a later Loaded event does not subscribe the handlers a
        /// second time.
        /// </summary>
        private Boolean isInitialized;

        #endregion

        #region Constructor

        public CameraEx()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public DeviceViewItem SelectedDciDevice
        {
            get
            {
                var dciDevice = Combo.SelectedItem as DeviceViewItem;
                return dciDevice;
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

        /// <summary>
        /// Returns null both when nothing is selected and when the null placeholder is selected;
        /// setting a device with no matching entry clears the selection.
        /// </summary>
        public DeviceItem SelectedDevice
        {
            get
            {
                if (SelectedDciDevice == null)
                {
                    return null;
                }
                return SelectedDciDevice.Device;
            }
            set
            {
                SelectedDciDevice = getDciDeviceByProfile(value);
            }
        }

        public AspectComboItem SelectedAspectRatio
        {
            get
            {
                var item = AspectCombo.SelectedItem as AspectComboItem;
                return item;
            }
            set
            {
                AspectCombo.SelectedItem = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds the aspect list on each call; selectIndex depends on 16x9 being added at index
        /// 0 and 4x3 at index 1.
        /// </summary>
        public void UpdateAspectView()
        {
            var mediaService = ServiceFactory.getMediaService();

            // Init combo data source
            this.aciAspectRatios.Clear();
            this.aciAspectRatios.Add(new AspectComboItem(GARTAREL.Properties.Resources.AVPref_AspectRatio_16x9, (Int32) CropVideo.Ratio16x9));
            this.aciAspectRatios.Add(new AspectComboItem(GARTAREL.Properties.Resources.AVPref_AspectRatio_4x3, (Int32)CropVideo.Ratio4x3));
            AspectCombo.ItemsSource = this.aciAspectRatios;

            // Update combo state
            var selectIndex = mediaService.IsCropTo16x9 ? 0 : 1;
            AspectCombo.SelectedIndex = selectIndex;

            // Don't allow user to change aspect while GARTAREL is in LyncServer Mode
            if (GARTARELApplicationProperties.IsLyncServerProfile)
            {
                AspectCombo.IsEnabled = false;
            }
        }

        public void UpdateView()
        {
            logger.threadDebug("UpdateView starts");

            var mediaController = ServiceFactory.getMediaService();

            // Init combo data source
            dciDevices.Clear();
            dciDevices.Add(new DeviceViewItem(null));
            foreach (DeviceItem device in mediaController.VideoInList)
            {
                dciDevices.Add(new DeviceViewItem(device));
            }

            var activeProfile = mediaController.ActiveProfile;
            // With no active profile, the preferred video input stands in as the device to show.
            var deviceInProfile = activeProfile != null ? mediaController.ActiveProfile.VideoIn : mediaController.PreferredVideoIn;

            // Append profile deivce item if it's not in the device list.
            if (deviceInProfile != null && !deviceInProfile.IsAvailable)
            {
                dciDevices.Add(new DeviceViewItem(deviceInProfile));
            }

            // Update combo state
            Combo.ItemsSource = dciDevices;
            // The null placeholder is always present, so Count > 1 means at least one real entry;
            // for example, one camera gives Count 2 and the combo is enabled.
            Combo.IsEnabled = dciDevices.Count > 1;

            // Update selection
            SelectedDevice = deviceInProfile;

            // Update lebel
            UpdateCurrentDeviceLabel();

            // Update button
            btnAdvanced.Visibility = ServiceFactory.isSupportedRemoteMode()
                ? Visibility.Collapsed
                : Visibility.Visible;

            logger.threadDebug("UpdateView ends");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the first entry matching by reference or by DeviceItem.IsEqual; a null device
        /// matches the placeholder because null == null.
        /// </summary>
        private DeviceViewItem getDciDeviceByProfile(DeviceItem device)
        {
            foreach (DeviceViewItem data in dciDevices)
            {
                if (data.Device == device || DeviceItem.IsEqual(data.Device, device))
                {
                    return data;
                }
            }

            return null;
        }

        #endregion

        #region UI Events

        private void Camera_OnLoaded(object sender, RoutedEventArgs e)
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

            var mediaService = ServiceFactory.getMediaService();
            // All three service events lead to a full UpdateView, so the list, selection and label
            // are rebuilt from the service state each time.
            mediaService.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
            mediaService.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
            mediaService.OnActiveProfileChanged.EventHandler += OnActiveProfileChanged;

            Combo.SelectionChangedByUser += Combo_OnSelectionChanged;

            UpdateView();

            // Set up pip's parent windows
            mediaService.AttachPip(Pip, this, Window.GetWindow(this));

            UpdateAspectView();
            // Called directly with nulls because the handler ignores both arguments; this pushes
            // the initial aspect to the service and sizes PipHolder before user changes are
            // listened to.
            AspectCombo_OnSelectionChanged(null, null);
            AspectCombo.SelectionChangedByUser += AspectCombo_OnSelectionChanged;
        }

        /// <summary>
        /// Event subscriptions are kept; since isInitialized stays true, a later Loaded does not
        /// resubscribe or reattach the preview.
        /// </summary>
        private void Camera_OnUnloaded(object sender, RoutedEventArgs e)
        {
            //Remove Pip from CEC on Remote Presentaion mode
            if (ServiceFactory.isSupportedRemoteMode())
            {
                var mediaService = ServiceFactory.getMediaService();

                mediaService.RemovePip(Pip.Handle);
            }
        }

        private void OnActiveProfileChanged(MediaController sender, DevProfile param)
        {
            UpdateView();
        }

        private void WPF_OnDeviceSelectionChanged(MediaController sender)
        {
            UpdateView();
        }

        private void WPF_OnDeviceAvailiabilityChanged(MediaController sender)
        {
            UpdateView();
        }

        /// <summary>
        /// FindResource throws if the style key cannot be found in the control's resource lookup.
        /// </summary>
        private void UpdateCurrentDeviceLabel()
        {
            logger.threadDebug("UpdateCurrentDeviceLabel");

            // The label follows the service's active input rather than the combo selection, so it
            // shows a device only when the service reports one in use.
            var adeCurrent = ServiceFactory.getMediaService().ActiveVideoIn;

            if (adeCurrent != null)
            {
                // Device availiable
                CurrentDevice.Style = this.FindResource("ManagementAVLabelStyle") as Style;
                CurrentDevice.Text = adeCurrent.Name;
            }
            else
            {
                // Device not avaliable
                CurrentDevice.Style = this.FindResource("ManagementAVErrorLabelStyle") as Style;
                CurrentDevice.Text = GARTAREL.Properties.Resources.Device_NoneAvailable;
            }
        }

        private void OnBtnAdvancedClick(object sender, RoutedEventArgs e)
        {
            var mediaController = ServiceFactory.getMediaService();
            var device = mediaController.ActiveVideoIn;
            // The properties window is parented to the process's main window handle, not to the
            // window hosting this control.
            var parentHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;

            if (device != null)
            {
                device.StartShowPropertiesWindow(parentHandle);
            }
        }

        /// <summary>
        /// Choosing the placeholder makes SelectedDevice null, so null is stored as the profile or
        /// preferred input.
        /// </summary>
        private void Combo_OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // Apply user's seletion to device
            var mediaController = ServiceFactory.getMediaService();
            if (mediaController.ActiveProfile != null)
            {
                mediaController.ActiveProfile.VideoIn = SelectedDevice;
            }
            else
            {
                mediaController.PreferredVideoIn = SelectedDevice;
            }

            // Update label
            UpdateCurrentDeviceLabel();
        }

        private void AspectCombo_OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // Apply to MediaController
            var mediaService = ServiceFactory.getMediaService();
            // Needs a selected aspect item; UpdateAspectView sets SelectedIndex before the first
            // call, so the item is present.
            var is16x9 = (SelectedAspectRatio.AspectID == (Int32) CropVideo.Ratio16x9);
            
            // Update PIP size
            mediaService.IsCropTo16x9 = is16x9;

            // Set Pip dimension
            PipHolder.Height = PreviewHeight;
            // For example, choosing 4x3 sets the flag false and sizes the holder to 140 by 105.
            PipHolder.Width = (is16x9 ? Preview16x9Width : Preview4x3Width);
        }

        /// <summary>
        /// Logs the message number and returns a zero pointer without setting handled, so no
        /// message is marked as handled.
        /// </summary>
        private IntPtr PipFH_MessageHook(IntPtr hwnd, Int32 msg, IntPtr vParam, IntPtr lParam, ref Boolean handled)
        {
            logger.threadDebug("in MessageHook() with msg=" + msg.toString());

            return default(IntPtr);
        }

        #endregion
   }
}
