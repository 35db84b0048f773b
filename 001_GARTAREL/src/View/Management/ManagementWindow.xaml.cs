/*
 * Hosts a management view inside a window whose position is saved and restored under the
 * "ManagementWindow" key prefix. The view type and window size depend on the application's
 * server-profile flag. Closing only hides the window unless the application is shutting down, so
 * the same instance is reused. The Show methods pick a panel in the view, then make the window
 * visible, restore it if minimized, and activate it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using GARTAREL.Controller;
using GARTAREL.View.Common;
using Shared.Events;
using Shared.Utils;

namespace GARTAREL.View.Management
{
	/// <summary>
	/// Interaction logic for ManagementWindow.xaml
	/// </summary>
	public partial class ManagementWindow : Window
	{
		private PositionAddon _PositionAddon;
		private readonly IManagementView ViewPanel;

		public ManagementWindow()
		{
			InitializeComponent();
			// PositionAddon subscribes to SourceInitialized and Closing, so it has to be created
			// here, before the window is first shown.
			_PositionAddon = new PositionAddon(this, "ManagementWindow");

			ViewPanel = GARTAREL.Controller.GARTARELApplicationProperties.IsLyncServerProfile
				? new Main.ManagementViewObrotro() as IManagementView : new Main.ManagementView(); 

			if (GARTARELApplicationProperties.IsLyncServerProfile)
			{
				// Under this profile the window has a fixed size of 750 by 505, and the user can't
				// resize it.
				ResizeMode = ResizeMode.NoResize;
				Width = 750;
				Height = 505;
			}
			Root.Children.Add(ViewPanel as UIElement);
		}

		public IntPtr Handle
		{
			get
			{
				IntPtr result = IntPtr.Zero;
				(new DispatcherCall(() =>
				{
					// The result is read after Call() returns, so the getter yields the handle
					// only if Call runs this lambda before returning; otherwise it stays
					// IntPtr.Zero.
					result = getHandle();
				})).Call();
				return result;
			}
		}

		private IntPtr getHandle()
		{
			var wndHelper = new WindowInteropHelper(this);
			return wndHelper.Handle;
		}

		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			// Any exception from the pinning call is swallowed so that window initialization
			// carries on.
			try
			{
				ShellAPI.PreventPinning(getHandle());
			}
			catch (Exception)
			{

			}
		}

		private void ManagementWindow_OnClosing(object sender, CancelEventArgs e)
		{
			if (!GARTARELApplication.IsShutdownInProgress)
			{
				// Cancelling and hiding keeps the instance alive for later ShowPanel calls; only a
				// shutdown lets the close go through.
				e.Cancel = true;
				HideAsync();
			}
		}

		public void HideAsync()
		{
			(new DispatcherCall(this.Hide)).AsyncCall();
		}

		private void OpenWindow()
		{
			if (Visibility != Visibility.Visible)
				this.Show();
			if (WindowState == WindowState.Minimized)
				WindowState = WindowState.Normal;
			(new DispatcherCall(() => this.Activate())).AsyncCall();
		}

		public void ShowPanel(ManagementPanel panel)
		{
			this.ViewPanel.ShowPanel(panel);
			OpenWindow();
		}

		public void ShowAVPreferences()
		{
			this.ViewPanel.ShowPanel(ManagementPanel.Default);
			OpenWindow();
		}

		public void ShowSipSettings()
		{
			this.ViewPanel.ShowPanel(ManagementPanel.SIPSettings);
			OpenWindow();
		}
	}
}
