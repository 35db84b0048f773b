/*
 * Modal sign-in dialog that collects a user name and password and hands them to an
 * IValidationController. ShowDlg is the entry point: it sets the native owner, lets Initialize
 * hook the validator's completion event and force-close callback, then blocks in ShowDialog and
 * returns the dialog result. Sign-in starts validation; OnValidationCompleted then closes with
 * success, shows a failure warning and clears the password, or returns to the neutral prompt when
 * validation was cancelled. While validation runs, the window refuses to close unless ForceClose
 * was called, and the Closed handler unhooks the completion handler.
 */
using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.Properties;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Model;
using GARTAREL.View.Common;
using GARTARELBrand.Themes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Threading;

namespace GARTAREL.View.Logon
{
	public partial class UserCredentials : Window, IUserCredentialsDialog
	{
		public static readonly DependencyProperty NotificationIconProperty = DependencyProperty.Register("NotificationIcon", typeof(Uri), typeof(UserCredentials), new PropertyMetadata(null));

		/// <summary>
		/// True after a rejected sign-in; it picks the warning icon and message in UpdateView and
		/// is reset on each new attempt.
		/// </summary>
		private bool IsOperationFailed;

		/// <summary>
		/// Set only by ForceClose so that the Closing handler lets the window close even while
		/// validation is still running.
		/// </summary>
		private bool IsForceClose;

		private IValidationController Validator;

		public Uri NotificationIcon
		{
			get
			{
				return (Uri)GetValue(NotificationIconProperty);
			}
			set
			{
				SetValue(NotificationIconProperty, value);
			}
		}
		public UserCredentials()
		{
			InitializeComponent();
			Closing += OnUserCredentialsClosing;
			Closed += OnUserCredentialsClosed;
		}

		public void ForceClose()
		{
			((DispatcherCall)delegate
			{
				// IsForceClose has to be set before DialogResult, because setting DialogResult
				// raises Closing, which would cancel the close while validation is still in
				// progress.
				Validator.AbortValidationProcess();
				IsForceClose = true;
				base.DialogResult = true;
			}).AsyncCall();
		}
		private void OnUserCredentialsClosing(object sender, CancelEventArgs e)
		{
			// Closing is blocked only while validation runs and no force close was requested.
			e.Cancel = (Validator.IsValidationInProgress && !IsForceClose);
		}

		private void OnUserCredentialsClosed(object sender, EventArgs e)
		{
			Shutdown();
		}

		private void OnSigninPressed(object sender, RoutedEventArgs e)
		{
			Validator.ValidateRegistrationCredentials(userName.Text, userPass.Password, chkSavePassword.IsChecked.GetValueOrDefault(false));
			IsOperationFailed = false;
			UpdateView();
		}

		private void OnCancelPressed(object sender, RoutedEventArgs e)
		{
			// A first Cancel during validation only aborts it and keeps the dialog open; the next
			// press closes it with a false result.
			if (Validator.IsValidationInProgress)
			{
				Validator.AbortValidationProcess();
				return;
			}
			base.DialogResult = false;
		}

		private void OnUserNameTextChanged(object sender, TextChangedEventArgs e)
		{
			UpdateOkButton();
		}

		private void UpdateView()
		{
			State.Visibility = Validator.IsValidationInProgress ? Visibility.Visible : Visibility.Hidden;
			UpdateOkButton();
			NotificationType type = IsOperationFailed ? NotificationType.Warning : NotificationType.Information;
			// The failure text is a format resource filled with the application title; otherwise
			// the plain "authorization required" resource is used.
			string text = IsOperationFailed ? string.Format(CultureInfo.CurrentCulture, GARTAREL.Properties.Resources.Warning_AuthorizationFailed, GARTARELApplicationProperties.ApplicationTitle) : GARTAREL.Properties.Resources.Warning_AuthorizationRequired;
			Uri uri = new Notification2Image().Convert(type, null, null, null) as Uri;
			// If the converter gives no Uri, the previous icon stays in place.
			if (uri != null)
			{
				NotificationIcon = uri;
			}
			NotificationMessage.Text = text;
		}

		private void UpdateOkButton()
		{
			// Validator is null until Initialize runs, so the button stays disabled if the text
			// changes earlier; an empty user name also keeps it disabled.
			btnSignIn.IsEnabled = (Validator != null && !Validator.IsValidationInProgress && userName.Text.Length > 0);
		}

		private void Initialize(string username, string sipAor, IValidationController validator, bool isSavePasswordAllowed)
		{
			Validator = validator;
			userSignAddress.Text = sipAor.toContactView().ShortUrl;
			chkSavePassword.IsChecked = isSavePasswordAllowed;
			chkSavePassword.IsEnabled = isSavePasswordAllowed;
			// Adds OnValidationCompleted to the validator's handler chain; Shutdown removes it
			// again.
			Validator.OnCompleted.EventHandler = (CustomEventHandler<RunWorkerCompletedEventArgs>)Delegate.Combine(Validator.OnCompleted.EventHandler, new CustomEventHandler<RunWorkerCompletedEventArgs>(OnValidationCompleted));
			Validator.SetForceCloseDialogCallback(ForceClose);
			IsOperationFailed = false;
			UpdateView();
		}

		private void ApplyCallingPrompt()
		{
			NotificationErrorMessage.Text = GARTAREL.Properties.Resources.Warning_CallingRequireCredentials;
		}

		private void Shutdown()
		{
			// Removing a new delegate instance works because delegates with the same target and
			// method compare equal.
			Validator.OnCompleted.EventHandler = (CustomEventHandler<RunWorkerCompletedEventArgs>)Delegate.Remove(Validator.OnCompleted.EventHandler, new CustomEventHandler<RunWorkerCompletedEventArgs>(OnValidationCompleted));
		}

		private void OnValidationCompleted(RunWorkerCompletedEventArgs e)
		{
			// Enables the button right away; in the first two branches UpdateView then sets it
			// again from the current state.
			btnSignIn.IsEnabled = true;
			if (e.Cancelled)
			{
				IsOperationFailed = false;
				UpdateView();
			}
			else if (!(bool)e.Result)
			{
				IsOperationFailed = true;
				userPass.Password = string.Empty;
				UpdateView();
			}
			else
			{
				IsOperationFailed = false;
				base.DialogResult = true;
			}
		}

		public bool ShowDlg(string userName, string sipAor, bool isSavePasswordAllowed, IValidationController validator, IntPtr parentHwnd, bool isAdditionalPromptEnable)
		{
			// Without a validator the dialog is never shown and the call reports false.
			if (validator == null)
			{
				return false;
			}
			if (parentHwnd != IntPtr.Zero)
			{
				// Sets the native window handle as owner so the dialog stays attached to a non-WPF
				// parent window.
				new WindowInteropHelper(this)
				{
					Owner = parentHwnd
				};
			}
			Initialize(userName, sipAor, validator, isSavePasswordAllowed);
			if (isAdditionalPromptEnable)
			{
				ApplyCallingPrompt();
			}
			ShowDialog();
			// A null DialogResult, e.g. when the window closes without one being set, is reported
			// as false.
			return DialogResult.GetValueOrDefault(false);
		}
	}
}
