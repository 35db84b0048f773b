/*
 * A video settings page that lists the video input devices in a combo box, keeps the selection in
 * step with the media service, and shows a preview window of the active camera. On first load it
 * subscribes to the media service's availability, selection and list-state events, and each of
 * these events rebuilds the view through UpdateView. UpdateView then picks one of three panels
 * through SwitchPanelView. A user's choice in the combo sets that device's priority to 0, which
 * the next rebuild reads as the preferred device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using GARTAREL.View.Common;
using GARTAREL.View.Management.Preferences;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using Panel = System.Windows.Forms.Panel;

namespace GARTARELBrand.View.Management
{
	/// <summary>
	/// Interaction logic for VideoOptions.xaml
	/// </summary>
	public partial class VideoOptions
	{
		private static readonly Logger logger = new Logger(typeof(VideoOptions));

		/// <summary>
		/// Set on the first Loaded event, so the service subscriptions are made only once even if
		/// the control loads again.
		/// </summary>
		private bool isInitialized;
		/// <summary>
		/// Records whether the preview has been handed to the media service. It prevents a second
		/// attach and tells the unload handler whether there is anything to remove.
		/// </summary>
		private bool isPipAttached;

		/// <summary>
		/// View wrappers for the current device list. The list is rebuilt on each UpdateView and
		/// serves as the combo's items source.
		/// </summary>
		private List<DeviceViewItem> dciDevices = new List<DeviceViewItem>();

		public VideoOptions()
		{
			InitializeComponent();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Linear code")]
		private void OnVideoOptionsLoaded(object sender, RoutedEventArgs e)
		{
			// In the designer there is no running media service, so setup is skipped.
			if (DesignerProperties.GetIsInDesignMode(this))
				return;

			if (isInitialized)
				return;
			isInitialized = true;

			MediaController mediaSrv = ServiceFactory.getMediaService();
			mediaSrv.OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceAvailiabilityChanged;
			mediaSrv.OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceSelectionChanged;
			mediaSrv.OnPrioritizedListStateChanged.EventHandler += OnPrioritizedListStateChanged;

			Combo.SelectionChangedByUser += Combo_OnSelectionChanged;

			UpdateView();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Linear code")]
		private void OnVideoOptionsUnloaded(object sender, RoutedEventArgs e)
		{
			// The preview is removed here only in supported remote mode and only if it was
			// attached earlier; otherwise nothing is released on unload.
			if (ServiceFactory.isSupportedRemoteMode() && isPipAttached) {
				MediaController mediaSrv = ServiceFactory.getMediaService();
				mediaSrv.RemovePip(Pip.Handle);
			}
		}

		#region Media

		private DeviceViewItem SelectedDciDevice
		{
			get { return Combo.SelectedItem as DeviceViewItem; }
			set
			{ 
				if (Combo.SelectedItem == value)
					return;

				Combo.SelectedItem = value;
			}
		}

		private DeviceItem SelectedDevice {
			get
			{
				if (SelectedDciDevice == null)
					return null;
				return SelectedDciDevice.Device;
			}	
			// Setting goes through the wrapper lookup, so a device with no matching wrapper in
			// dciDevices sets the selection to null.
			set { SelectedDciDevice = getDciDeviceByProfile( value ); }
		}

		private DeviceViewItem getDciDeviceByProfile(DeviceItem device)
		{
			foreach ( DeviceViewItem viewItem in dciDevices )
			{
				// Matches by reference first and then by DeviceItem.IsEqual, so a device object
				// obtained separately from the media service still finds its wrapper.
				if ( ReferenceEquals ( viewItem.Device, device ) || DeviceItem.IsEqual ( viewItem.Device, device ) )
					return viewItem;
			}
			return null;
		}

		private void WPF_OnDeviceSelectionChanged( MediaController sender )
		{
			UpdateView();
		}

		private void WPF_OnDeviceAvailiabilityChanged( MediaController sender )
		{
			UpdateView();
		}

		private void OnPrioritizedListStateChanged(MediaController sender, bool val)
		{
			UpdateView();
		}

		public void UpdateView()
		{
			if (!ServiceFactory.IsInitialized)
				return;

			logger.threadDebug("UpdateView starts");

			MediaController mediaSrv = ServiceFactory.getMediaService();
			// Until the prioritized lists are ready, only the initialization panel is shown and
			// the device list is left unchanged.
			if (!mediaSrv.IsPrioritizedListsReady)
			{
				SwitchPanelView(false, false, !mediaSrv.IsPrioritizedListsReady);
				logger.threadDebug("UpdateView ends");
				return;
			}

			Combo.ItemsSource = dciDevices = null;

			dciDevices = new List<DeviceViewItem>();

			foreach ( DeviceItem profile in mediaSrv.VideoInList )
			{
				dciDevices.Add( new DeviceViewItem( profile ) );

				// A device with priority 0 is selected as the preferred one. If the service then
				// reports an active device, the selection is moved to that device.
				if ( profile.Priority == 0 )
					SelectedDevice = profile;
			}

			DeviceItem activeInDevice = mediaSrv.ActiveVideoIn;
			if ( activeInDevice != null )
				SelectedDevice = mediaSrv.ActiveVideoIn;

			Combo.ItemsSource = dciDevices;

			bool isVideoDevicesPresent = mediaSrv.VideoInList.Count > 0;
			// When IsEqual reports that the active and selected devices differ, the properties
			// button is hidden and the selection-error layout is used.
			bool isDeviceActive = DeviceItem.IsEqual( activeInDevice, SelectedDevice );

			btnAdvanced.Visibility = ServiceFactory.isSupportedRemoteMode() || !isDeviceActive ? 
				Visibility.Collapsed : Visibility.Visible;

			SwitchPanelView( isVideoDevicesPresent, isDeviceActive, !mediaSrv.IsPrioritizedListsReady );

			logger.threadDebug("UpdateView ends");
		}

		/// <summary>
		/// The device panel with the preview is shown only when the lists are ready, devices exist
		/// and the selected device is active; that case returns early. Every other case falls
		/// through, shows one of the other layouts and hides the preview. The preview is shown
		/// through an asynchronous dispatcher call, and AttachPip runs only the first time, guarded
		/// by isPipAttached.
		/// </summary>
		[SuppressMessage( "Microsoft.Maintainability", "CA1502" )]
		[SuppressMessage( "Microsoft.Maintainability", "CA1506" )]
		[SuppressMessage( "Microsoft.Maintainability", "CA1502", Justification = "Linear code" )]
		private void SwitchPanelView( bool isDevicesPresent, bool isSelectedDeviceActive, bool isInitializationState )
		{
			DispatcherCall pipShowCall = null;

			if ( !isInitializationState )
			{
				if ( isDevicesPresent )
				{
					if ( isSelectedDeviceActive )
					{
						DevicePanel.Visibility = Visibility.Visible;
						InitializationPanel.Visibility = Visibility.Collapsed;
						ErrorPanel.Visibility = Visibility.Collapsed;

						if ( pipShowCall == null )
						{
							pipShowCall = delegate
							{
								PipHolder.Visibility = Visibility.Visible;
								Pip.Visible = true;
								PipFH.Visibility = Visibility.Visible;

								if ( !isPipAttached )
								{
									MediaController mediaSrv = ServiceFactory.getMediaService();
									mediaSrv.AttachPip( Pip, this, Window.GetWindow( this ) );
									isPipAttached = true;
								}
							};
						}
						pipShowCall.AsyncCall();

						logger.threadDebug("Show devices");
						return;
					}
				}
			}

			if (isInitializationState)
			{
				InitializationPanel.Visibility = Visibility.Visible;
				DevicePanel.Visibility = Visibility.Collapsed;
				ErrorPanel.Visibility = Visibility.Collapsed;

				logger.threadDebug("Show Init message");
			}
			else if ( !isDevicesPresent )
			{
				DevicePanel.Visibility = Visibility.Collapsed;
				InitializationPanel.Visibility = Visibility.Collapsed;
				ErrorPanel.Visibility = Visibility.Visible;

				logger.threadDebug("Show error prompt");
			}
			else if ( !isSelectedDeviceActive )
			{
				DevicePanel.Visibility = Visibility.Visible;
				InitializationPanel.Visibility = Visibility.Collapsed;
				ErrorPanel.Visibility = Visibility.Collapsed;

				logger.threadDebug("Show devices selection error");
			}

			// Reached by every case except the early return, so the preview is hidden whenever the
			// active device is not shown.
			PipHolder.Visibility = Visibility.Hidden;
			Pip.Visible = false;
			PipFH.Visibility = Visibility.Hidden;
		}

		[SuppressMessage( "Microsoft.Maintainability", "CA1502" )]
		[SuppressMessage( "Microsoft.Maintainability", "CA1506" )]
		private void OnBtnAdvancedClick(object sender, RoutedEventArgs e)
		{
			MediaController mediaSrv = ServiceFactory.getMediaService();

			DeviceItem inDevice = mediaSrv.ActiveVideoIn;

			if ( inDevice != null )
			{
				// The device's properties window is given the process's main window handle rather
				// than this control's window.
				IntPtr hwnd = Process.GetCurrentProcess().MainWindowHandle;

				inDevice.StartShowPropertiesWindow( hwnd );
			}
		}

		[SuppressMessage( "Microsoft.Maintainability", "CA1502" )]
		[SuppressMessage( "Microsoft.Maintainability", "CA1506" )]
		private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			DeviceItem selDevice = SelectedDevice;
			// Priority 0 is the value UpdateView treats as preferred, so the next rebuild selects
			// this device unless the service reports a different active device.
			if ( selDevice != null )
				selDevice.Priority = 0;
		}

		#endregion

		#region WindowsFormsHost.MessageHook handler

		private IntPtr PipFH_MessageHook(IntPtr hwnd, int msg, IntPtr vParam, IntPtr lParam, ref bool handled )
		{
			// The hook only logs each message number and returns zero. It never sets handled, so
			// every message continues to normal processing.
			logger.threadDebug( "in MessageHook() with msg=" + msg.ToString() );
			return IntPtr.Zero;
		}

		#endregion
	}
}
