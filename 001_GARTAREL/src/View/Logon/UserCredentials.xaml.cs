using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller;
using GARTAREL.Properties;
using GARTARELBrand.Themes;
using Shared.Events;
using Shared.Model;
using System.Windows.Interop;
using Shared.Common;

namespace GARTAREL.View.Logon
{
    /// <summary>
    /// Represents a Sign-in dialog that can be displayed every time to the end-user 
    /// when "strong validation" for user credentials is on.
    /// </summary>
    public partial class UserCredentials
    {

        #region Fields

        
        /// <summary>
        /// Identifies the NotificationIcon dependency property.
        /// </summary>
        public static readonly DependencyProperty NotificationIconProperty =
            DependencyProperty.Register("NotificationIcon", typeof(Uri), typeof(UserCredentials), new PropertyMetadata(null));

        /// <summary>
        /// Indicates whether the validation operation has failed for the username / 
        /// password credentials.
        /// </summary>
        private bool IsOperationFailed;

        /// <summary>
        /// Indicates whether it's time to close the dialog now.
        /// </summary>
        private bool IsForceClose;

        /// <summary>
        /// Validating user credentials logic
        /// </summary>
        private IValidationController Validator;

        #endregion
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="UserCredentials"/> dialog.
        /// </summary>
        public UserCredentials()
        {
            InitializeComponent();

            // Closing may be vetoed while validation runs; Closed removes the validator
            // subscription.
            Closing += OnUserCredentialsClosing;
            Closed += OnUserCredentialsClosed;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the icon Uri to be displayed in the notification area.
        /// </summary>
        public Uri NotificationIcon
        {
            get { return (Uri)GetValue(NotificationIconProperty); }
            set { SetValue(NotificationIconProperty, value); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Aborts validation and closes the dialog box with a successful result.
        /// </summary>
        /// <remarks>This method can be used to force the controls of the dialog box to be
        /// closed when the application is shutting down so the controls do not take
        /// up focus unnecessarily.</remarks>
        public void ForceClose()
        {
            // IsForceClose must be set before DialogResult, because setting DialogResult closes
            // the window and raises Closing, which would otherwise cancel while validation is
            // still in progress.
            DispatcherCall forceclose = new DispatcherCall(() =>
            {
                Validator.AbortValidationProcess();
                IsForceClose = true;
                // We do not use the Close() method here because we do not want
                // this method to assume we are cancelling the UI.
                DialogResult = true;
            });

            forceclose.AsyncCall();
        }

        private void OnUserCredentialsClosing(object sender, CancelEventArgs e)
        {
            // Closing is blocked during validation unless ForceClose asked for it; Cancel aborts
            // the validation instead of closing.
            e.Cancel = Validator.IsValidationInProgress && !IsForceClose;
        }

        private void OnUserCredentialsClosed(object sender, EventArgs e)
        {
            Shutdown();
        }

        #endregion

        #region UI event handlers

        /// <summary>
        /// Handles the user's request to proceed with validating the username and the password.
        /// </summary>
        private void OnSigninPressed(object sender, RoutedEventArgs e)
        {
            // The failure flag is reset right after validation starts, so the view shows the
            // authorization-required message until OnValidationCompleted decides the outcome.
            Validator.ValidateRegistrationCredentials(userName.Text, userPass.Password);

            IsOperationFailed = false;
            UpdateView();
        }

        /// <summary>
        /// Handles the user's request to cancel out of the strong validation dialog.
        /// </summary>
        private void OnCancelPressed(object sender, RoutedEventArgs e)
        {
            // While the validation process is in progress, cancelling aborts it instead of closing the dialog
            if (Validator.IsValidationInProgress)
            {
                Validator.AbortValidationProcess();
                return;
            }

            // No further validation necessary, close the dialog.
            DialogResult = false;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Updates all of the user interface's controls and notification messages
        /// to the latest state.
        /// </summary>
        private void UpdateView()
        {
            // Show the state indicator animation when validating
            State.Visibility = SIPRegistrationManager.Instance.IsValidationInProgress
                 ? Visibility.Visible : Visibility.Hidden;

            // Sign-in stays disabled while validation runs so it cannot be started twice;
            // OnValidationCompleted enables it again.
            btnSignIn.IsEnabled = !SIPRegistrationManager.Instance.IsValidationInProgress;

            // Set notification icon and text
            NotificationType notificationType = IsOperationFailed
                                                    ? NotificationType.Error
                                                    : NotificationType.Information;

            string message = IsOperationFailed
               ? String.Format(Properties.Resources.Warning_AuthorizationFailed, GARTARELApplicationProperties.ApplicationTitle)
               : Properties.Resources.Warning_AuthorizationRequired;

            var notification2Image = new Notification2Image();
            var icon = (Uri)notification2Image.Convert(notificationType, null, null, null);
            // A null converter result keeps the icon that was shown before.
            if (icon != null) NotificationIcon = icon;

            NotificationMessage.Text = message;
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        /// <param name="userName">The username supplied to the logon dialog.</param>
        /// <param name="sipAor">The SIP Uri supplied to the logon dialog. </param>
        /// <param name="validator">The validation logic to be implemented.</param>
        private void Initialize(string userName, string sipAor, IValidationController validator)
        {
            Validator = validator;

            this.userName.Text = userName;
            this.userSignAddress.Text = sipAor.toContactView().ShortUrl;

            // Subscribed here and removed in Shutdown when the dialog closes, so completion events
            // stop reaching a closed dialog.
            Validator.OnCompleted.EventHandler += OnValidationCompleted;
            // Lets the validator close this dialog through ForceClose.
            Validator.ForceCloseValidationDialogCallback(ForceClose);

            IsOperationFailed = false;

            UpdateView();
        }

        /// <summary>
        /// Release held resources.
        /// </summary>
        private void Shutdown()
        {
            Validator.OnCompleted.EventHandler -= OnValidationCompleted;
        }

        /// <summary>
        /// Handles the event that fires when the strong validation process has completed.
        /// </summary>
        private void OnValidationCompleted(RunWorkerCompletedEventArgs e)
        {
            btnSignIn.IsEnabled = true;
            // A cancelled run is not shown as a failure; the dialog stays open with the default
            // message.
            if (e.Cancelled)
            {
                IsOperationFailed = false;
                UpdateView();
                return;
            }

            // An error or a false result counts as a failed sign-in and clears the password for
            // retyping. When there is no error, e.Result must be a bool.
            if (e.Error != null || !((bool)e.Result))
            {
                IsOperationFailed = true;
                userPass.Password = string.Empty;
                UpdateView();
                return;
            }

            IsOperationFailed = false;
            DialogResult = true;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Displays the dialog to the user.
        /// </summary>
        /// <param name="userName">The username presently in use.</param>
        /// <param name="sipAor">The SIP Uri presently in use.</param>
        /// <param name="validator">The validation logic to be implemented.</param>
        /// <param name="parentHwnd">The parent window.</param>
        /// <returns>True if the dialog was successful or false if not.</returns>
        public static bool ShowDlg(
            string userName,
            string sipAor,
            IValidationController validator,
            IntPtr parentHwnd)
        {
            // Without a validator the dialog is never shown and the result is false.
            if (validator == null) return false;

            UserCredentials dlg = new UserCredentials();

            if (parentHwnd != IntPtr.Zero)
            {
                // Setting Owner ties the WPF dialog to the native parent window; the helper is not
                // needed afterwards.
                WindowInteropHelper wih = new WindowInteropHelper(dlg) {Owner = parentHwnd};
            }

            dlg.Initialize(userName, sipAor, validator);
            dlg.ShowDialog();

            // A dialog closed without a DialogResult counts as false.
            return dlg.DialogResult.GetValueOrDefault(false);
        }

        #endregion
    }
}
