using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.Properties;
using GARTAREL.Settings;
using GARTAREL.Shared;
using GARTAREL.Shared.Common;
using GARTAREL.Shared.Events;
using GARTAREL.Shared.Events.Settings;
using GARTAREL.Shared.Extension;
using GARTAREL.Shared.Interface;
using GARTAREL.Shared.Model;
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
	public class UserCredentials : Window, IUserCredentialsDialog, IComponentConnector
	{
		public static readonly DependencyProperty NotificationIconProperty = DependencyProperty.Register("NotificationIcon", typeof(Uri), typeof(UserCredentials), new PropertyMetadata(null));

		private bool IsOperationFailed;

		private bool IsForceClose;

		private IValidationController Validator;

		internal TextBlock NotificationMessage;

		internal TextBlock NotificationErrorMessage;

		internal TextBox userSignAddress;

		internal TextBox userName;

		internal PasswordBox userPass;

		internal CheckBox chkSavePassword;

		internal TextBlock State;

		internal System.Windows.Controls.Button btnSignIn;

		internal System.Windows.Controls.Button Cansel;

		private bool _contentLoaded;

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
				Validator.AbortValidationProcess();
				IsForceClose = true;
				base.DialogResult = true;
			}).AsyncCall();
		}
		private void OnUserCredentialsClosing(object sender, CancelEventArgs e)
		{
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
			NotificationType type = IsOperationFailed ? NotificationType.TypeWarning : NotificationType.TypeMessage;
			string text = IsOperationFailed ? string.Format(CultureInfo.CurrentCulture, GARTAREL.Properties.Resources.Warning_AuthorizationFailed, GARTARELApplicationProperties.ApplicationTitle) : GARTAREL.Properties.Resources.Warning_AuthorizationRequired;
			Uri uri = new Notification2Image().Convert(type, null, null, null) as Uri;
			if (uri != null)
			{
				NotificationIcon = uri;
			}
			NotificationMessage.Text = text;
		}

		private void UpdateOkButton()
		{
			btnSignIn.IsEnabled = (Validator != null && !Validator.IsValidationInProgress && userName.Text.Length > 0);
		}

		private void Initialize(string username, string sipAor, IValidationController validator, bool isSavePasswordAllowed)
		{
			Validator = validator;
			userSignAddress.Text = sipAor.toContactView().ShortUrl;
			chkSavePassword.IsChecked = isSavePasswordAllowed;
			chkSavePassword.IsEnabled = isSavePasswordAllowed;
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
			Validator.OnCompleted.EventHandler = (CustomEventHandler<RunWorkerCompletedEventArgs>)Delegate.Remove(Validator.OnCompleted.EventHandler, new CustomEventHandler<RunWorkerCompletedEventArgs>(OnValidationCompleted));
		}

		private void OnValidationCompleted(RunWorkerCompletedEventArgs e)
		{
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
			if (validator == null)
			{
				return false;
			}
			if (parentHwnd != IntPtr.Zero)
			{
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
			return DialogResult.GetValueOrDefault(false);
		}

		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/GARTAREL;component/view/logon/usercredentials.xaml", UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				NotificationMessage = (TextBlock)target;
				break;
			case 2:
				NotificationErrorMessage = (TextBlock)target;
				break;
			case 3:
				userSignAddress = (TextBox)target;
				break;
			case 4:
				userName = (TextBox)target;
				userName.TextChanged += OnUserNameTextChanged;
				break;
			case 5:
				userPass = (PasswordBox)target;
				break;
			case 6:
				chkSavePassword = (CheckBox)target;
				break;
			case 7:
				State = (TextBlock)target;
				break;
			case 8:
				btnSignIn = (System.Windows.Controls.Button)target;
				btnSignIn.Click += OnSigninPressed;
				break;
			case 9:
				Cansel = (System.Windows.Controls.Button)target;
				Cansel.Click += OnCancelPressed;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
