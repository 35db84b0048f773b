/*
 * Code-behind for a tab that holds a call pane and an error pane and acts as their container,
 * giving both panes a shared controller and event proxy. Five status values come in through the
 * Update overloads and the SIP registration handler: global error, license, application state,
 * remote connection and registration. Each change calls UpdateView, which shows the error pane for
 * the first failing check in a fixed order, or the call pane when none fails. Reaching application
 * state Success subscribes the controller's events to the proxy and checks registration. A
 * reconnect after Disconnected replaces the controller.
 */
#region using statement

using GARTAREL.Controller;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Extension;
using GARTAREL.Shared;
using GARTAREL.Shared.Events;
using GARTAREL.Shared.Logger;
using GARTAREL.Shared.Model;

using System;
using System.Runtime.Remoting;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace GARTAREL.View.Tab
{
    public partial class TabPanel : IPanelsContainer
    {
        #region Fields

        /// <summary>
        /// These hold their enum defaults until the first matching Update call, and UpdateView
        /// compares them against Ok, Trial and None.
        /// </summary>
        private LicenseMode LicenseMode;
        private RemoteConnectionCode RemoteConnectionCode;
        private Shared.Model.Common.ControllerErrorCode GlobalErrorCode;
        private SIPRegistrationReasonCode RegistrationReasonCode;

        #endregion

        #region Nested Types

        /// <summary>
        /// ShowPanel makes exactly one of these two panes visible.
        /// </summary>
        private enum Panel
        {
            Error               = 0,
            Call                = 1
        }

        #endregion

        #region Ctors

        public TabPanel()
        {
            InitializeComponent();

            //GARTAREL - Controller related precess
            Controller = new MocRemoteController();
            // Controller and EventsProvider must exist before the panes' InitializeService, which
            // receives this container and reads them from it.
            EventsProvider = new EventProxy();

            CallPane.InitializeService(this);
            ErrorPane.InitializeService(this);

            InitializeService(this);
        }

        #endregion

        #region Methods

        private void InitializeService(IPanelsContainer service)
        {
            // Registration changes forwarded through the proxy re-run OnSipRegistrationChanged and
            // so refresh the view.
            service.EventsProvider.OnSipRegistrationChanged.EventHandler += 
                new Shared.Events.CustomEventHandler<object>(OnSipRegistrationChanged);
        }

        #endregion

        #region Properties

        public EventProxy EventsProvider { get; private set; }
        public RemoteController Controller { get; private set; }
        /// <summary>
        /// Until Update(ApplicationState) reports Success, UpdateView keeps the error pane showing
        /// if no earlier check already failed.
        /// </summary>
        public ApplicationState MainApplicationState { get; private set; }

        public void RevertToStateBeforeWarning()
        {
            // The view is recomputed from the stored codes, so after a warning it returns to
            // whichever pane those codes select.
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
                // Write-only; for example "a;b" becomes ["a","b"] before the names are built, and
                // a null value throws NullReferenceException.
                string[] contacts = value.Split(';');
                CallPane.Address = ContactHelper.toNameString(contacts);
            }
        }

        /// <summary>
        /// The checks run in priority order and only the first failure is shown; with both a
        /// license error and a disconnected remote, only the license error appears.
        /// </summary>
        private void UpdateView()
        {
            //Check Global error
            if(GlobalErrorCode != Shared.Model.Common.ControllerErrorCode.None)
            {
                ShowPanel(Panel.Error);
                ErrorPane.ShowError(GlobalErrorCode);
                return;
            }

			//Check LicenseMode
			if(LicenseMode != LicenseMode.Ok && LicenseMode != LicenseMode.Trial)
			{
				ShowPanel(Panel.Error);
				ErrorPane.ShowError(LicenseMode);
				return;
			}

            //Check ApplicationState
            if(MainApplicationState != ApplicationState.Success)
            {
                ShowPanel(Panel.Error);
                ErrorPane.ShowError(MainApplicationState);
                return;
            }

            //Check RemoteConnection
            if(RemoteConnectionCode != RemoteConnectionCode.Ok)
            {
                ShowPanel(Panel.Error);
                ErrorPane.ShowError(RemoteConnectionCode);
                return;
            }

            //Check SIPRegistration status
            if (RegistrationReasonCode != SIPRegistrationReasonCode.Ok)
            {
                ShowPanel(Panel.Error);
                ErrorPane.ShowError(RegistrationReasonCode);
                return;
            }

            //No problems with controller detected: normal work
            ShowPanel(Panel.Call);
        }

        public void Update(ApplicationState state)
        {
            Logger.Debug(this, "Update: State={0}", state);

            MainApplicationState = state;
            // Success subscribes and any other state unsubscribes; because this runs through
            // NonUIAsyncCall, UpdateView below can run before the subscription finishes.
            UpdateEventsAsync(state == ApplicationState.Success);
            UpdateView();
        }

        public void Update(Shared.Model.Common.ControllerErrorCode errorCode)
        {
            Logger.Debug(this, "Update: ControllerErrorCode={0}", errorCode);

            GlobalErrorCode = errorCode;
            UpdateView();
        }

		public void Update(LicenseMode errorCode)
		{
			Logger.Debug(this, "Update: LicenseMode={0}", errorCode);

			LicenseMode = errorCode;
			UpdateView();
		}

        public void Update(RemoteConnectionCode errorCode)
        {
            Logger.Debug(this, "Update: RemoteConnectionCode={0}", errorCode);

            // The controller is replaced only on a Disconnected to Ok transition, which is why the
            // stored code is compared before it is overwritten.
            if((errorCode == RemoteConnectionCode.Ok) && (RemoteConnectionCode == RemoteConnectionCode.Disconnected))
            {
                UpdateController();                 
            }

            RemoteConnectionCode = errorCode;
            UpdateView();
        }

        private void UpdateController()
        {
            Logger.Debug(this, "UpdateController: update RemoteController instance started.");

            Controller = new MocRemoteController();

            Logger.Debug(this, "UpdateController: new MocRemoteController - done");

            // If the application is not yet in Success, the later Update(Success) does the
            // subscribing instead.
            if (MainApplicationState == ApplicationState.Success)
            {
                UpdateEventsAsync(true);
            }
        }

        private void UpdateEventsAsync(bool isSubscribe)
        {
            Logger.Debug(this, "UpdateEventsAsync: isSubscribe={0}", isSubscribe);

			// The lambda captures isSubscribe and is handed to NonUIAsyncCall.
			Shared.Events.DispatcherCall method = () => UpdateEvents(isSubscribe);
            method.NonUIAsyncCall();
        }

        private void UpdateEvents(bool isSubscribe)
        {
            Logger.Debug(this, "UpdateEvents: isSubscribe={0}", isSubscribe);

            try
            {   
                if (isSubscribe)
                {
                    // Services are initialized before the event hooks; a RemotingException from
                    // either is logged and the remaining steps are skipped.
                    Controller.InitializeServices();
                
                    Controller.OnCallPlacing += EventsProvider.ClearText;
                    Controller.OnRemoteWarning += EventsProvider.RemoteWarning;
                    Controller.OnSipRegistrationChanged += EventsProvider.SipRegistrationChanged;

                    // The current registration is read once right away, so the view does not have
                    // to wait for the first change event.
                    StartCheck();
                }
                else
                {
                    Controller.OnCallPlacing -= EventsProvider.ClearText;
                    Controller.OnRemoteWarning -= EventsProvider.RemoteWarning;
                    Controller.OnSipRegistrationChanged -= EventsProvider.SipRegistrationChanged;
                }
            }
            catch(RemotingException exception)
            {
                Logger.Error(this, exception);
            } 
        }

        private void StartCheck()
        {
			Shared.Events.DispatcherCall method = () => OnSipRegistrationChanged(null);
            method.Call();
        }

        private void OnSipRegistrationChanged(object o)
        {
            var mocRemoteController = Controller as MocRemoteController;
            // Only a MocRemoteController exposes registration data; any other controller leaves
            // RegistrationReasonCode unchanged.
            if (mocRemoteController == null) return;

            var reasonCode = mocRemoteController.SipRegistrationReasonCode;
            Logger.Debug(this, "OnSipRegistrationChanged({0})", reasonCode);

            // A registered controller maps to Ok. LogonFailure, DeviceBlocked and DeviceNotActive
            // also map to Ok, so they do not raise the error pane. Only other non-Ok reasons while
            // unregistered are stored; for example, unregistered with DeviceBlocked gives Ok and
            // the call pane.
            RegistrationReasonCode = 
                !mocRemoteController.IsSipRegistrationRegistered &&
                reasonCode != SIPRegistrationReasonCode.Ok &&
                reasonCode != SIPRegistrationReasonCode.LogonFailure &&
                reasonCode != SIPRegistrationReasonCode.DeviceBlocked &&
                reasonCode != SIPRegistrationReasonCode.DeviceNotActive 
                ? reasonCode 
                : SIPRegistrationReasonCode.Ok;

            UpdateView();
        }

        private void ShowPanel(Panel panel)
        {
            // The converter maps true to Visible and false to Collapsed.
            var converter = new BooleanToVisibilityConverter();

            CallPane.Visibility = (Visibility) converter.Convert(panel == Panel.Call, typeof(Visibility), null, null);
            ErrorPane.Visibility = (Visibility) converter.Convert(panel == Panel.Error, typeof(Visibility), null, null);
        }

        #endregion
    }
}
