/*
 * Shows one status message with a type-dependent icon in the tab's error panel. The message can
 * come from application, license, remote-connection, controller or SIP states, or from remote
 * warning events. InitializeService must run before any ShowError call, because showing a
 * notification and refreshing the buttons both go through the adapter it stores. Errors stay
 * visible. Warnings and success messages start a WinForms timer that, after 20 or 10 seconds, asks
 * the adapter to restore the view from before the warning. The Help, Settings and Directory
 * buttons are enabled only while the adapter's main state is Success. The extension class below
 * supplies the message text and notification type for each code.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using Shared.Model;
using Shared.Model.Common;
using GARTAREL.Controller;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Extension;
using GARTARELBrand.Properties;
using GARTARELBrand.Themes;
using Shared.Common;
using Shared.Logger;
using Shared.Events;
using Shared.Utils;
using Forms = System.Windows.Forms;

namespace GARTAREL.View.Tab
{
    /// <summary>
    /// Interaction logic for ErrorPanel.xaml
    /// </summary>
    public partial class ErrorPanel : UserControl
    {
        public Uri Icon
        {
            get { return (Uri)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Bound by the panel's XAML to show the icon of the current notification type.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Uri), typeof(ErrorPanel));

        /// <summary>
        /// Stays null until InitializeService runs.
        /// </summary>
        private IPanelsContainer Adapter = null;

        public ErrorPanel()
        {
            InitializeComponent();
        }

        public void InitializeService(IPanelsContainer service)
        {
            Adapter = service;
            // After this subscription, remote warnings reach the panel without any ShowError call.
            Adapter.EventsProvider.OnRemoteWarning.EventHandler += OnRemoteWarning;
        }

        public void ShowError(ApplicationState state)
        {
            // Both message and type come from the extensions below. For example, Initializing
            // gives the initialization text shown as a Success that auto-hides after 10 seconds.
            string message = state.toMessage();
            var type = state.toNotificationType();
            ShowNotification(type, message);
        }

        public void ShowError(LicenseMode errorCode)
        {
            string message = errorCode.toMessage();
            ShowNotification(NotificationType.Error, message);
        }

        public void ShowError(RemoteConnectionCode errorCode)
        {
            string message = errorCode.toMessage();
            var type = errorCode.toNotificationType();
            ShowNotification(type, message);
        }

        public void ShowError(ControllerErrorCode errorCode)
        {
            var message = errorCode.getLocalizedMessage();
            if (errorCode == ControllerErrorCode.OutlookStartTimeout)
            {
                string clientName = LocalFactory.GetClientName();
                // For this code the localized text is a format string, and the client name fills
                // its placeholder.
                message = String.Format(message, clientName);
            }
            ShowNotification(NotificationType.Error, message);
        }

        public void ShowError(SIPRegistrationReasonCode errorCode)
        {
            // The text comes from SIPRegistrationState.Unknown, so every reason code shows the
            // same message.
            var message = SIPRegistrationState.Unknown.getLocalizedNotificationMessage();
            ShowNotification(NotificationType.Error, message);
        }

        private void OnRemoteWarning(object o)
        {
            var warning = o as RemoteWarningEventArgs;
            // Event payloads of any other type are ignored.
            if (warning == null) return;
            ShowNotification(warning.Type, warning.Text);
        }

        private void ShowNotification(NotificationType type, string subject)
        {
            Uri icon = new Notification2Image().Convert(type, null, null, null) as Uri;
            // If the converter gives no Uri, the previous icon stays in place.
            if (icon != null) 
                Icon = icon;

            ErrorText.Text = subject;
            // The adapter is asked to display the panel before the optional auto-hide timer is set
            // up.
            Adapter.ShowErrorPanelToDisplayWarning();

            Logger.Debug(this, "ShowNotification Type={0}, Text={1}", type, subject);

            // Errors get no timer, so they remain until a later notification or state change
            // replaces them.
            if (type == NotificationType.Warning || type == NotificationType.Success)
            {
                // Warnings stay for 20000 ms and success messages for 10000 ms.
                int interval     = type == NotificationType.Warning ? 20 * 1000 : 10 * 1000;
                // A new timer is created for each call. Setting Enabled to true already starts it.
                var timer        = new Forms.Timer()
                {
                    Interval = interval,
                    Enabled  = true
                };
                timer.Tick      += HideWarning;
                timer.Start();
            }
            
            UpdateView();
        }

        private void HideWarning(object sender, EventArgs eventArgs)
        {
            // Stopping the timer on its first tick makes each auto-hide run only once.
            var timer = sender as Forms.Timer;
            // Rolls the container back to what it showed before the warning, then refreshes the
            // buttons against the restored state.
            Adapter.RevertToStateBeforeWarning();
            UpdateView();
            timer.Stop();
        }

        private void UpdateView()
        {
            // Help, Settings and Directory are usable only when the application reached Success,
            // and are disabled during Initializing and Failed.
            bool enable = Adapter.MainApplicationState == GARTAREL.Controller.ApplicationState.Success;
            Help.IsEnabled      = enable;
            Settings.IsEnabled  = enable;
            Directory.IsEnabled = enable;
        }

        private void OpenSettingsWindow()
        {
            try
            {
                // Any exception from opening the window or bringing it to the foreground is
                // written to the console and does not reach the caller.
                Adapter.Controller.OpenManagementWindowAsync();
                var handle = Adapter.Controller.GetManagementWindowHandle();

                WinAPI.SetForegroundWindow(handle);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
        }

        private void OnSettingsClick(object sender, RoutedEventArgs e)
        {
            // OpenSettingsWindow is handed to DispatcherCall's NonUIAsyncCall instead of running
            // inside the click handler.
            var call = new DispatcherCall(OpenSettingsWindow);
            call.NonUIAsyncCall();
        }

        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Adapter.Controller.ShowHelpAsync();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
        }
    }

    public static class ErrorPanelExtension
    {
        /// <summary>
        /// Connected and any other unlisted code return the literal "OK" and not a resource string.
        /// </summary>
        public static string toMessage(this RemoteConnectionCode code)
        {
            switch (code)
            {

                case RemoteConnectionCode.NotConnected:
                    return BrandResources.Tab_RemoteNotConnected;
                case RemoteConnectionCode.Disconnected:
                    return BrandResources.Tab_RemoteDisconnected;
                case RemoteConnectionCode.RemoteRmepVersionMismatch:
                    return BrandResources.Tab_RemoteRmepMismatch;
                case RemoteConnectionCode.InitializationPending:
                    return BrandResources.Tab_RemoteInitializationPending;
                case RemoteConnectionCode.RemoteRmepMoreThanOneSession:
                    return BrandResources.Tab_RemoteMoreThanOneSession;
                case RemoteConnectionCode.RemoteRmepNotInitialized:
                    return BrandResources.Tab_RemoteNotInitialized;
                case RemoteConnectionCode.MEHostNotFound:
                    return BrandResources.Tab_MEHostNotFound;
                default:
                    return "OK";

            }
        }

        public static string toMessage(this LicenseMode code)
        {
            switch (code)
            {

                case LicenseMode.NoLicense:
                    return BrandResources.Tab_LicenseAbsent;
                case LicenseMode.Error:
                    return BrandResources.Tab_LicenseExpired;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Success and unknown states give an empty string, so ShowError shows an empty panel for
        /// them.
        /// </summary>
        public static string toMessage(this ApplicationState code)
        {
            switch (code)
            {

                case ApplicationState.Initializing:
                    return BrandResources.Tab_InitializationMessage;
                case ApplicationState.Failed:
                    return global::GARTAREL.Properties.Resources.Tab_CrashMessage;
                case ApplicationState.Success:
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only Failed counts as an error, so initialization and success messages both auto-hide.
        /// </summary>
        public static NotificationType toNotificationType(this ApplicationState code)
        {
            switch (code)
            {

                case ApplicationState.Failed:
                    return NotificationType.Error;
                case ApplicationState.Success:
                case ApplicationState.Initializing:
                default:
                    return NotificationType.Success;
            }
        }

        public static NotificationType toNotificationType(this RemoteConnectionCode code)
        {
            switch (code)
            {

                case RemoteConnectionCode.Connected:
                case RemoteConnectionCode.InitializationPending:
                    return NotificationType.Success;
                case RemoteConnectionCode.NotConnected:
                case RemoteConnectionCode.Disconnected:
                case RemoteConnectionCode.RemoteRmepVersionMismatch:
                case RemoteConnectionCode.RemoteRmepMoreThanOneSession:
                case RemoteConnectionCode.RemoteRmepNotInitialized:
                    return NotificationType.Error;
                    // MEHostNotFound has no case here and becomes a Warning, so its message hides
                    // itself after 20 seconds.
                    default: return NotificationType.Warning;
            }
        }
    }
}
