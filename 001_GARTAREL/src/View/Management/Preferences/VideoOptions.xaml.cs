/*
 * Shows the video input devices in a combo box next to a camera preview and keeps both in step
 * with the media service. On first load it subscribes to the service's device availability and
 * selection events, which rerun UpdateView, and to combo selections made by the user. UpdateView
 * rebuilds the list of wrapped devices, reselects the active camera and switches between the
 * device panel and an error panel. When devices exist, the preview is attached once through an
 * asynchronous call, and it is removed on unload in remote mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using Microsoft.Win32;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;

using GARTAREL.View.Common;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Window = System.Windows.Window;

namespace GARTAREL.View.Management.Preferences
{
    /// <summary>
    /// Interaction logic for VideoOptions.xaml
    /// </summary>
    public partial class VideoOptions
    {
        private static readonly Logger logger = new Logger(typeof(VideoOptions));
        /// <summary>
        /// Wrappers for the devices currently listed; each UpdateView replaces the whole list
        /// rather than editing it.
        /// </summary>
        private List<DeviceViewItem> dciDevices = new List<DeviceViewItem>();
        private bool isInitialized = false;
        /// <summary>
        /// Set once the preview has been attached to the media service, so it is attached only once
        /// and removed on unload only if it exists.
        /// </summary>
        private bool isPipAttached = false;

        public VideoOptions()
        {
            InitializeComponent();
        }

        private void OnVideoOptionsLoaded(object sender, RoutedEventArgs e)
        {
            // The WPF Designer creates this control without the XAML-related initialization, so nothing is set up in design mode
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            // Loaded can fire again whenever the control re-enters the visual tree; this guard
            // keeps the event subscriptions from being added twice.
            if (isInitialized) return;
            isInitialized = true;

            MediaController mediaService = ServiceFactory.getMediaService();
            mediaService.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
            mediaService.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
            Combo.SelectionChangedByUser += Combo_OnSelectionChanged;

            UpdateView();
        }

        private void OnVideoOptionsUnloaded(object sender, RoutedEventArgs e)
        {
            if (ServiceFactory.isSupportedRemoteMode() && isPipAttached)
            {
                MediaController mediaService = ServiceFactory.getMediaService();
                mediaService.RemovePip(Pip.Handle);
            }
        }

        private DeviceViewItem SelectedDciDevice
        {
            get { return (Combo.SelectedItem as DeviceViewItem); }
            set
            {
                if (Combo.SelectedItem == value) return;
                Combo.SelectedItem = value;
            }
        }

        private DeviceItem SelectedDevice
        {
            get
            {
                if (SelectedDciDevice == null) return null;
                return SelectedDciDevice.Device;
            }
            // Looks up the wrapper for the device; with no match, the combo selection is cleared
            // to null.
            set { SelectedDciDevice = getDciDeviceByProfile(value); }
        }

        private DeviceViewItem getDciDeviceByProfile(DeviceItem device)
        {
            foreach (DeviceViewItem dci in dciDevices)
            {
                // Reference equality covers the same object, and DeviceItem.IsEqual covers a
                // separate object that describes the same device.
                if (ReferenceEquals(dci.Device, device) || DeviceItem.IsEqual(dci.Device, device))
                {
                    return dci;
                }
            }

            return null;
        }

        #region Events handling

        private void WPF_OnDeviceSelectionChanged(MediaController sender)
        {
            UpdateView();
        }

        private void WPF_OnDeviceAvailiabilityChanged(MediaController sender)
        {
            UpdateView();
        }

        #endregion

        #region Public Members impl

        public void UpdateView()
        {
            if (!ServiceFactory.IsInitialized) return; // Working around Lync init issue.
            logger.threadDebug("UpdateView starts");

            MediaController model = ServiceFactory.getMediaService();
            // Detaching the source first makes the combo drop the old items, and the new list is
            // assigned only once it is complete.
            Combo.ItemsSource = null;
            dciDevices = new List<DeviceViewItem>();

            foreach (DeviceItem d in model.VideoInList)
            {
                dciDevices.Add(new DeviceViewItem(d));
            }
            Combo.ItemsSource = dciDevices;

            DeviceItem currentDevice = model.ActiveVideoIn;
            // Reselects the active camera among the new wrappers; a null or unmatched active
            // device leaves nothing selected.
            SelectedDevice = currentDevice;

            btnAdvanced.Visibility = ServiceFactory.isSupportedRemoteMode() ? Visibility.Collapsed : Visibility.Visible; // for remote mode DeviceItem is incomplete and can't show advanced properties

            bool isDevicesPresent = model.VideoInList.Count > 0;

            SwitchPanelView(isDevicesPresent);
            logger.threadDebug("UpdateView ends");
        }

        private void SwitchPanelView(bool isDevicesPresent)
        {
            if (isDevicesPresent)
            {
                DevicePanel.Visibility = Visibility.Visible;
                ErrorPanel.Visibility = Visibility.Collapsed;

                //---- "Camera Preview" region background color exactly matches background color of the surrounding UI
                DispatcherCall call =
                    delegate
                    {
                        PipHolder.Visibility = Visibility.Visible;
                        Pip.Visible = true;
                        if (!isPipAttached)
                        {
                            ServiceFactory.getMediaService().AttachPip(Pip, this, Window.GetWindow(this));
                            isPipAttached = true; // attach video just once
                        }
                    };
                // The delegate that shows the preview and attaches it is started through AsyncCall
                // rather than run inline.
                call.AsyncCall();
                //--- End of "Camera Preview" background correction
                logger.threadDebug("Show devices");
            }
            else
            {
                // With no devices, both the preview holder and the preview are hidden, but an
                // already attached preview stays attached.
                DevicePanel.Visibility = Visibility.Collapsed;
                ErrorPanel.Visibility = Visibility.Visible;
                PipHolder.Visibility = Visibility.Hidden;
                Pip.Visible = false;
                logger.threadDebug("Show error prompt");
            }
        }

        #endregion

        #region Events

        private void OnBtnAdvancedClick(object sender, RoutedEventArgs e)
        {
            MediaController model = ServiceFactory.getMediaService();
            DeviceItem dci = model.ActiveVideoIn;

            if (dci != null)
            {
                // The properties window is passed the process's main window handle and is shown
                // for the active device, not necessarily the one picked in the combo.
                IntPtr hWnd = Process.GetCurrentProcess().MainWindowHandle;
                dci.StartShowPropertiesWindow(hWnd);
            }
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MediaController model = ServiceFactory.getMediaService();
            DeviceItem sDevice = SelectedDevice;
            // Acts only when the user picked a device other than the active one; setting Priority
            // to zero marks the choice as manual.
            if (sDevice != null && !DeviceItem.IsEqual(model.ActiveVideoIn, sDevice))
            {
                sDevice.Priority = 0; // tell SK that user manually choose device
            }
        }

        private IntPtr PipFH_MessageHook (IntPtr hwnd, int msg, IntPtr vParam, IntPtr lParam, ref bool handled)
        {
            logger.threadDebug("in MessageHook() with msg=" + msg);
            return IntPtr.Zero;
        }

        #endregion
    }
}
