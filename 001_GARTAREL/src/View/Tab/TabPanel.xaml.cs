/*
 * Hosts the call and error panes of a tab and picks the visible one from five stored statuses:
 * controller error, license mode, application state, remote connection and SIP registration. Each
 * Update overload stores one value and calls UpdateView, which puts the first failing status in
 * the error pane or otherwise shows the call pane. When the application state becomes Success,
 * controller events are subscribed through a dispatcher call, and that subscription also runs an
 * immediate registration check. Reconnecting after a disconnect recreates the controller and
 * subscribes again.
 */
using System;
using GARTAREL.Controller;
using GARTAREL.Controller.OfficeCommunicator;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using System.Windows.Controls;

namespace GARTAREL.View.Tab
{
	public partial class TabPanel : UserControl, IPanelsContainer
	{
		private LicenseMode LicenseMode;

		private RemoteConnectionCode RemoteConnectionCode;

		private ControllerErrorCode GlobalErrorCode;

		private SIPRegistrationReasonCode RegistrationReasonCode;

		public GARTAREL.Controller.Common.EventProxy EventsProvider { get; private set; }

		public GARTAREL.Controller.Common.RemoteController Controller { get; private set; }

		public ApplicationState MainApplicationState { get; private set; }

		public TabPanel()
		{
			InitializeComponent();

			Controller = LocalFactory.CreateInstanceOf<Controller.OfficeCommunicator.MocRemoteController>();
			// EventsProvider must exist before InitializeService runs, because that method
			// subscribes to its registration event.
			EventsProvider = new GARTAREL.Controller.Common.EventProxy();

			CallPane.InitializeService(this);
			ErrorPane.InitializeService(this);

			InitializeService(this);
		}

		private void InitializeService(IPanelsContainer service)
		{
			// Each registration change forwarded by the proxy reruns the check that recomputes
			// RegistrationReasonCode and refreshes the view.
			service.EventsProvider.OnSipRegistrationChanged.EventHandler += OnSipRegistrationChanged;
		}

		public void RevertToStateBeforeWarning()
		{
			UpdateView();
		}

		public void ShowErrorPanelToDisplayWarning()
		{
			ShowPanel(Panel.Error);
		}

		public string Contacts
		{
			set
			{
				// Splitting on ';' and rejoining with toNameString replaces each entry with its
				// short address and keeps the semicolon format. A null value throws here.
				string[] contacts = value.Split(';');
				CallPane.Address = contacts.toNameString();
			}
		}

		private void UpdateView()
		{
			// The checks run in a fixed priority: controller error, license, application state,
			// connection, then registration. Only the first failure is shown, so later failures
			// stay hidden until the earlier ones clear.
			if (GlobalErrorCode != ControllerErrorCode.Success)
			{
				ShowPanel(Panel.Error);
				ErrorPane.ShowError(GlobalErrorCode);
				return;
			}

			// Both Activated and Trial count as usable licenses.
			if (LicenseMode != LicenseMode.Activated && LicenseMode != LicenseMode.Trial)
			{
				ShowPanel(Panel.Error);
				ErrorPane.ShowError(LicenseMode);
				return;
			}

			if (MainApplicationState != ApplicationState.Success)
			{
				ShowPanel(Panel.Error);
				ErrorPane.ShowError(MainApplicationState);
				return;
			}

			if (RemoteConnectionCode != RemoteConnectionCode.Connected)
			{
				ShowPanel(Panel.Error);
				ErrorPane.ShowError(RemoteConnectionCode);
				return;
			}


			if (RegistrationReasonCode != SIPRegistrationReasonCode.Success)
			{
				ShowPanel(Panel.Error);
				ErrorPane.ShowError(RegistrationReasonCode);
				return;
			}

			ShowPanel(Panel.Call);
		}

		public void Update(ApplicationState state)
		{
			Logger.Debug(this, @"Update: State={0}", state);
			MainApplicationState = state;
			// Any state other than Success detaches the controller event handlers. That work is
			// queued through DispatcherCall's NonUIAsyncCall.
			UpdateEventsAsync(state == ApplicationState.Success);
			UpdateView();
		}

		public void Update(ControllerErrorCode errorCode)
		{
			Logger.Debug(this, @"Update: ControllerErrorCode={0}", errorCode);
			GlobalErrorCode = errorCode;
			UpdateView();
		}

		public void Update(LicenseMode errorCode)
		{
			Logger.Debug(this, @"Update: LicenseMode={0}", errorCode);
			LicenseMode = errorCode;
			UpdateView();
		}

		public void Update(RemoteConnectionCode errorCode)
		{
			Logger.Debug(this, @"Update: RemoteConnectionCode={0}", errorCode);
			// The old code is compared before it is overwritten, so only a change from
			// Disconnected to Connected rebuilds the controller. A repeated Connected update does
			// not.
			if (errorCode == RemoteConnectionCode.Connected && RemoteConnectionCode == RemoteConnectionCode.Disconnected)
			{
				UpdateController();
			}
			RemoteConnectionCode = errorCode;
			UpdateView();
		}

		private void UpdateController()
		{
			Logger.Debug(this, @"UpdateController: update RemoteController instance started.");
			Controller = LocalFactory.CreateInstanceOf<Controller.OfficeCommunicator.MocRemoteController>();
			Logger.Debug(this, @"UpdateController: new MocRemoteController - done");
			// Handlers are attached to the new instance only when the application state is already
			// Success. Otherwise a later Update with Success attaches them.
			if (MainApplicationState == ApplicationState.Success)
			{
				UpdateEventsAsync(true);
			}
		}

#region LifecycleEvents
		private void UpdateEventsAsync(bool isSubscribe)
		{
			Logger.Debug(this, @"UpdateEventsAsync: isSubscribe={0}", isSubscribe);
			new DispatcherCall(() => UpdateEvents(isSubscribe)).NonUIAsyncCall();
		}

		private void UpdateEvents(bool isSubscribe)
		{
			Logger.Debug(this, @"UpdateEvents: isSubscribe={0}", isSubscribe);
			try
			{
				if (isSubscribe)
				{
					// InitializeServices runs before the handlers are wired. StartCheck then reads
					// the current registration, so the view does not wait for the first change
					// event.
					Controller.InitializeServices();
					Controller.OnCallPlacing += EventsProvider.ClearText;
					Controller.OnRemoteWarning += EventsProvider.RemoteWarning;
					Controller.OnSipRegistrationChanged += EventsProvider.SipRegistrationChanged;

					StartCheck();
				}
				else
				{
					Controller.OnCallPlacing -= EventsProvider.ClearText;
					Controller.OnRemoteWarning -= EventsProvider.RemoteWarning;
					Controller.OnSipRegistrationChanged -= EventsProvider.SipRegistrationChanged;
				}
			}
			catch (System.Runtime.Remoting.RemotingException rex)
			{
				// Only RemotingException is caught and logged here, and other exceptions propagate
				// to the caller.
				Logger.Error(this, rex);
			}
		}

		private void StartCheck()
		{
			// Passes null because OnSipRegistrationChanged ignores its argument.
			new DispatcherCall(() => OnSipRegistrationChanged(null)).Call();
		}


		private void OnSipRegistrationChanged(object o)
		{
			var controllerEx = Controller as MocRemoteController;
			// Only a MocRemoteController exposes the registration properties. With any other
			// controller, RegistrationReasonCode stays unchanged.
			if (controllerEx == null)
			{
				return;
			}

			var reason = controllerEx.SipRegistrationReasonCode;
			Logger.Debug(this, @"OnSipRegistrationChanged({0})", reason);

			// A reason is kept only when the client is not registered and the reason is not
			// Success, AutomaticLogOn, UserLogOff or LogOutDetected. For example, being registered
			// with any reason gives Success, and being unregistered with UserLogOff also gives
			// Success, so neither case shows the error pane.
			RegistrationReasonCode = !controllerEx.IsSipRegistrationRegistered
			                         && (reason != SIPRegistrationReasonCode.Success
			                             && reason != SIPRegistrationReasonCode.AutomaticLogOn
			                             && reason != SIPRegistrationReasonCode.UserLogOff
			                             && reason != SIPRegistrationReasonCode.LogOutDetected)
				? reason
				: SIPRegistrationReasonCode.Success;

			UpdateView();
		} // OnSipRegistrationChanged()
#endregion LifecycleEvents

// Show panels.
#region ShowPanels
		enum Panel { Error, Call }
		private void ShowPanel(Panel panel)
		{
			// The converter maps true to Visible and false to Collapsed, so exactly one of the two
			// panes is shown.
			System.Windows.Controls.BooleanToVisibilityConverter converter = new System.Windows.Controls.BooleanToVisibilityConverter();
			CallPane.Visibility = (Panel.Call == panel ? (System.Windows.Visibility)converter.Convert(true, null, null, null) : (System.Windows.Visibility)converter.Convert(false, null, null, null));
			ErrorPane.Visibility = (Panel.Error == panel ? (System.Windows.Visibility)converter.Convert(true, null, null, null) : (System.Windows.Visibility)converter.Convert(false, null, null, null));
		}
#endregion ShowPanels

	} // TabPanel
}
