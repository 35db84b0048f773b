/*
 * Code-behind for a call session window that creates and owns a session view model and turns the
 * view model's command PostExecute callbacks into window actions such as inviting, transferring,
 * hanging up, help, settings, network health and leaving a message. The keyboard routed commands
 * forward to the matching view model commands, and only when those commands are enabled. The
 * Session property passes the session on to the view model. Closing closes the session if it is
 * still open and shuts the auxiliary windows, and Closed saves the PIP preference and disposes the
 * view model. Full-screen mode swaps between SessionPanel and FullPanel and restores the saved
 * window style on exit.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;

using GARTAREL.Controller;
using GARTAREL.Controller.Common;
using Settings = GARTAREL.Controller.Settings;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Extension;
using Shared;
using Shared.Common;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Utils;
using GARTAREL.View.Common;
using GARTAREL.View.Session.FullScreen;
using GARTAREL.View.Session.Main;
using GARTAREL.View.Session.ContactList;
using GARTAREL.View.Session.Controls.NetworkHealth;
using GARTAREL.View.Session.Controls.LeaveMessage;

namespace GARTAREL.View.Session
{
	using System.Drawing;
	using System.Configuration;
    using System.Windows.Interop;

	/// <summary>
	///     Interaction logic for SessionWindow.xaml
	/// </summary>
	public partial class SessionWindow
	{
		#region Routed Commands

		/// <summary>
		/// Static fields, so every SessionWindow shares these command objects; each Executed
		/// handler below marks the event handled whether or not the view model command ran.
		/// </summary>
		public static RoutedCommand FullScreenCommand = new RoutedCommand();
		public static RoutedCommand PipCommand = new RoutedCommand();
		public static RoutedCommand PauseVideoCommand = new RoutedCommand();
		public static RoutedCommand StopVideoCommand = new RoutedCommand();
		public static RoutedCommand NetworkHealthCommand = new RoutedCommand();
        public static RoutedCommand HelpCommand = new RoutedCommand();

		#endregion
		
		#region Fields

        /// <summary>
        /// Created in the constructor with the key "Session" and kept for the window's whole
        /// lifetime.
        /// </summary>
        private readonly PositionAddon _PositionAddon;
	    /// <summary>
	    /// Created on the first network health request and then reused; on closing it is
	    /// force-closed and cleared.
	    /// </summary>
	    private NetworkHealthWindow networkHealthWindow;
        /// <summary>
        /// Set by the view model's conference-terminated event and read by OnHangupCall, which also
        /// resets it, so it affects only the next hangup.
        /// </summary>
        private bool mIsConferenceTerminated;

		#endregion
		
		#region CommandBindings(KeyBinding) event handlers

        /// <summary>
        /// Availability depends only on the profile flag and not on view model state, which is why
        /// each Executed handler still checks IsEnabled.
        /// </summary>
        private void CommonCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = GARTARELApplicationProperties.IsLyncServerProfile;
			e.Handled = true;
		}

		private void FullScreenCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// ViewModel is null after Closed has disposed it, so the null check must come before
			// IsEnabled.
			if (ViewModel != null && ViewModel.FullScreen.IsEnabled)
			{
				ViewModel.FullScreen.Execute(null);
			}
			e.Handled = true;
		}

		private void PipCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (ViewModel != null && ViewModel.EnablePIP.IsEnabled)
			{
				ViewModel.EnablePIP.Execute(null);
			}
			e.Handled = true;
		}

		private void PauseVideoCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (ViewModel != null && ViewModel.PauseVideo.IsEnabled)
			{
				ViewModel.PauseVideo.Execute(null);
			}
			e.Handled = true;
		}

		private void StopVideoCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (ViewModel != null && ViewModel.EndVideo.IsEnabled)
			{
				ViewModel.EndVideo.Execute(null);
			}
			e.Handled = true;
		}

		/// <summary>
		/// This is not a routed handler: OnWindowKeyDown calls it and uses the return value as
		/// Handled, so Alt+N is consumed only when the command actually ran, which needs the server
		/// profile, an enabled command and an established session.
		/// </summary>
		private bool NetworkHealthCommandExecuted()
		{
			if (!GARTARELApplicationProperties.IsLyncServerProfile)
			{
				return false;
			}
			if (ViewModel != null && ViewModel.NetworkHealth.IsEnabled && ViewModel.IsSessionEstablished)
			{
				ViewModel.NetworkHealth.Execute(null);
				return true;
			}
			return false;
		}

        private void HelpCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel != null && ViewModel.ShowHelp.IsEnabled)
            {
                ViewModel.ShowHelp.Execute(null);
            }
            e.Handled = true;
        }

		#endregion

		#region Properties

        readonly Logger _logger = new Logger("GARTAREL.View.Session");

		public SessionWindow()
		{
			InitializeComponent();
			_PositionAddon = new PositionAddon(this, "Session");
			
			Loaded += OnSessionWindowLoaded;
			Closing += OnSessionWindowClosing;
			Closed += OnSessionWindowClosed;
            KeyDown += OnWindowKeyDown;

			// Runs last, after the window event handlers are attached; it sets DataContext, which
			// the ViewModel property relies on.
			CreateViewModel();
		}

		private GARTARELSessionViewModel ViewModel
		{
			// DataContext doubles as the view model store, so this cast fails with
			// InvalidCastException if DataContext holds any other type.
			get { return (GARTARELSessionViewModel) DataContext; }
			set { DataContext = value; }
		}

		/// <summary>
		/// Copies application and preference flags into the new view model, then wires its command
		/// callbacks to the window handlers below.
		/// </summary>
		private void CreateViewModel()
		{
			ViewModel = LocalFactory.CreateInstanceOf<GARTARELSessionViewModel>();

			ViewModel.EnableFullScreen = !GARTARELApplicationProperties.IsMacTerminalRTME;
			ViewModel.EnableAudioOnly = GARTARELApplicationProperties.EnableAudioCalls;
			ViewModel.EnableLeaveMessage = GARTARELApplicationProperties.IsLeaveMessageEnable;
			ViewModel.EnableTopmost = Settings.Preferences.IsTopDuringCall;

			ViewModel.IsPIPEnabled = Settings.Preferences.IsPipOn;

			ViewModel.FullScreen.PostExecute += OnFullScreen;
			ViewModel.InviteContacts.PostExecute += OnInviteContacts;
			ViewModel.TransferCall.PostExecute += OnTransferCall;
			ViewModel.HangupCall.PostExecute += OnHangupCall;
            ViewModel.ShowHelp.PostExecute += OnShowHelp;
			ViewModel.ShowSettings.PostExecute += OnShowSettings;
			ViewModel.NetworkHealth.PostExecute += OnNetworkHealth;
            ViewModel.LeaveMessage += OnLeaveMessage;
            ViewModel.HandleConferenceTerminated += ViewModel_HandleConferenceTerminated;
		}

        void ViewModel_HandleConferenceTerminated(Shared.Model.Session obj)
        {
            mIsConferenceTerminated = true;
        }

		private void DisposeViewModel()
		{
			if (ViewModel == null)
			{
				return;
			}
			// Writes PIP back to preferences before disposing, so the next window created picks it
			// up in CreateViewModel; the null check makes a second call a no-op.
			Settings.Preferences.IsPipOn = ViewModel.IsPIPEnabled;
			ViewModel.Dispose();
			ViewModel = null;
		}

		private void OnFullScreen()
		{
			// Mirrors the view model's IsFullScreen into the window layout through the
			// FullScreenMode setter.
			FullScreenMode = ViewModel.IsFullScreen;
		}

		private void OnInviteContacts()
		{
			if (!ViewModel.IsSessionEstablished)
			{
				Logger.Debug(this, "Session is null.");
				return;
			}

            IInviteContactWindow window = InviteContact.GetInviteWindow(this);
            window.IsSingleSelection = false;
			// The invite window must derive from ModalWindow for this cast; a cancelled or closed
			// dialog (false or null) does nothing.
			bool? result = ((ModalWindow)window).ShowDialog();

			if (result.HasValue && result.Value)
			{
                Collection<ISimpleContact> contacts = new Collection<ISimpleContact>();
				foreach (var contact in window.Selection)
				{
                    // Contacts that fail the status check are dropped; if none pass, no invitation
                    // is sent.
                    if (ControllerExtension.CheckContactStatus(contact))
                    {
                        contacts.Add(contact);
                    }
				}

				if (contacts.Count > 0)
				{
					ViewModel.Session.Conference.InviteParticipants(contacts);
				}
			}
		}

		internal void OnInviteDirectory()
		{
			if (!ViewModel.IsSessionEstablished)
			{
				Logger.Debug(this, "Session is null.");
				return;
			}
			
            GARTARELApplication.Current.DirectoryWindow.OpenDialog(this, ViewModel.Session, true);
		}

		private void OnTransferCall()
		{
			if (!ViewModel.IsSessionEstablished)
			{
				Logger.Debug(this, "HOLD. Session is null.");
				return;
			}

			// Need to invite one contact only
            IInviteContactWindow window = InviteContact.GetInviteWindow(this);
			// Single selection makes Selection[0] the one chosen contact.
			window.IsSingleSelection = true;
			var result = ((ModalWindow)window).ShowDialog();

			if (result.HasValue && result.Value)
			{
				try
				{
					ISimpleContact surrogate = window.Selection[0];
                    if (ControllerExtension.CheckContactStatus(surrogate))
                    {
                        ViewModel.Session.LifeCycle.Transfer(surrogate);
                    }
					// This runs whether or not the status check passed, so the transfer command
					// stays disabled after any confirmed choice.
					ViewModel.TransferCall.IsEnabled = false;
				}
				catch (ControllerException exc)
				{
					// Controller errors go to the view model's error handling by their code, while
					// any other exception is only logged.
					ViewModel.OnHandleControllerError(exc.ErrorCode);
				}
				catch (Exception exception)
				{
					_logger.error(exception);
				}
			}
		}

        void OnHangupCall()
        {
            // If the conference already ended, the window is not closed here; the flag is cleared
            // either way.
            if (!mIsConferenceTerminated)
            {
                Close();
            }
            mIsConferenceTerminated = false;
		}

        private void OnShowHelp()
        {
            // Video calls use the video help location; audio calls, or a missing view model, use
            // the audio one. An empty location falls back to RemoteController.ShowHelp.
            string helpLocation = (ViewModel != null && ViewModel.IsVideoCall)
                ? Settings.Preferences.HelpSessionVideo
                : Settings.Preferences.HelpSessionAudio;
            if (string.IsNullOrEmpty(helpLocation))
            {
                RemoteController.ShowHelp();
            }
            else
            {
                ControllerExtension.ShowHelpSite(ServiceFactory.getEngineService(), helpLocation);
            }
		}

		private void OnShowSettings()
		{
			GARTARELApplication.Current.ManagementWindow.ShowAVPreferences();
		}

		private void OnNetworkHealth()
		{
			if (networkHealthWindow == null)
			{
				networkHealthWindow = new NetworkHealthWindow(ViewModel.Session);
			}
			networkHealthWindow.ShowNetworkHealthWindow();
		}

		private void OnLeaveMessage(string url)
		{
		    IExtContact contact = LocalFactory.MessengerEngine.GetContact(url);
            // Reads this.Session, so this needs Session to have been assigned.
            LeaveMessageWindow.LeaveMessage(contact, this.Session.Conference.IsConference,this);
		}

		#endregion

		#region GARTARELSessionWindow Members

		/// <summary>
		/// The setter forwards to ViewModel, so assigning after Closed has disposed the view model
		/// throws NullReferenceException.
		/// </summary>
		internal Shared.Model.Session Session
		{
			get { return _Session; }
			set
			{
				_Session = value;
				ViewModel.Session = value;
			}
		}

		#endregion

		#region Base Override

		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			// Panel contents are created once the window's source exists, and both come from the
			// factory.
			SessionPanel.Content = LocalFactory.CreateInstanceOf<SessionPanel, UserControl>();
			FullPanel.Content = LocalFactory.CreateInstanceOf<FullScreenPanel, UserControl>();

			// Failures getting the handle or in PreventPinning are swallowed, so the panel setup
			// above still stands.
			try {
				IntPtr controlWindowHandle = new WindowInteropHelper(this).Handle;
				ShellAPI.PreventPinning(controlWindowHandle);
			} catch (Exception) { }
		}

		#endregion

        void OnSessionWindowLoaded(object sender, RoutedEventArgs e)
	    {
            SetTaskBarIcon();
        }
	    
        private void SetTaskBarIcon()
        {
            // The icon path is relative to the application base directory with forward slashes
            // turned into backslashes, e.g. "img/app.ico" becomes BaseDirectory + "\img\app.ico";
            // a missing or unreadable file is silently ignored.
            if (ConfigurationSettings.AppSettings["AppIcon"] != null)
            {
                WindowInteropHelper interopHelper = new WindowInteropHelper(this);
                try
                {
                    Icon TaskBarIcon = new Icon(AppDomain.CurrentDomain.BaseDirectory + "\\" + ConfigurationSettings.AppSettings["AppIcon"].Replace("/", "\\"));
                    WinAPI.SendMessage(interopHelper.Handle, (int)0x0080, (System.IntPtr)1, TaskBarIcon.Handle);
                }
                catch
                {
                }
            }
        }

		#region Other Handlers
        private Shared.Model.Session _Session;

        /// <summary>
        /// Clears _Session directly rather than through the setter, so ViewModel.Session keeps its
        /// value until DisposeViewModel runs on Closed.
        /// </summary>
        private void OnSessionWindowClosing(object sender, CancelEventArgs e)
        {
            CloseSession(Session);
            if (GARTARELApplication.Current.DirectoryWindow.IsModal)
                GARTARELApplication.Current.DirectoryWindow.Close();

            if (networkHealthWindow != null)
            {
                networkHealthWindow.ForceClose();
                networkHealthWindow = null;
            }
            _Session = null;

        }

        private void OnSessionWindowClosed(object sender, EventArgs e)
        {
            DisposeViewModel();
        }

        void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            // Window.Focus handle events without route, alt key fires system
            // commands without keyinput handling because MOC uses key strokes
            // for DMTF, hence handle here in window via panels
            if (e.KeyboardDevice.IsKeyDown(Key.LeftAlt) || e.KeyboardDevice.IsKeyDown(Key.RightAlt))
            {
                // While Alt is held, WPF reports Key as Key.System and the real key in SystemKey,
                // so both are checked.
                if (e.Key == Key.N || e.SystemKey == Key.N)
                {
                    e.Handled = NetworkHealthCommandExecuted();
                }
            }
        }
		#endregion

		#region Other Methods

		/// <summary>
		/// Get \ Set FullScreen Mode
		/// </summary>
		private bool FullScreenMode
		{
			// Full-screen state is read back from FullPanel's visibility instead of a separate
			// flag.
			get { return FullPanel.Visibility == Visibility.Visible; }
			set
			{
				_logger.threadDebug("in Set FullScreenMode=" + value.ToString());
				if (value)
				{
					ShowSubPanel(SessionPanel, false);
					ShowSubPanel(FullPanel, true);

					// The style in effect is saved before switching to None so that leaving full
					// screen can restore it.
					_NormalWindowStyle = WindowStyle;
					WindowStyle = WindowStyle.None;
					WindowState = WindowState.Maximized;
				}
				else
				{
					// On exit, the full panel is hidden first, and the window style and state are
					// restored before the session panel is shown.
					ShowSubPanel(FullPanel, false);
					WindowStyle = _NormalWindowStyle;
					WindowState = WindowState.Normal;
					ShowSubPanel(SessionPanel, true);
				}
				UpdateLayout();
				_logger.threadDebug("out of Set FullScreenMode=" + value.ToString().ToUpper());
			}
		}

		private void ShowSubPanel(UserControl panel, bool show)
		{
			// The panel's content gets the same visibility, so the content is hidden along with
			// its container.
			panel.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
			var child = panel.Content as UIElement;
			if (child != null)
			{
				child.Visibility = panel.Visibility;
			}
		}

		private void CloseSession(Shared.Model.Session session)
		{
			if (session == null)
			{
				return;
			}
			// Close is called only while the status is not Closed, so an already-closed session is
			// left alone.
			if (session.State.Status != Shared.Model.Session2.SessionStatus.Closed)
			{
				session.LifeCycle.Close();
			}
		}

		/// <summary>
		/// Holds the window style in effect before full screen was entered.
		/// </summary>
		private WindowStyle _NormalWindowStyle;

		#endregion
	}
}
