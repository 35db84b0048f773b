/*
 * Code-behind for the SIP connection settings view: it creates a ConnectionViewModel as its
 * DataContext and wires the model's callbacks to modal warnings, popups and exception handling.
 * When settings are applied, the registration flag is pushed into the application settings
 * service, and the result reports whether errors were shown. A button handler opens the server
 * certificate in the system certificate dialog. Three one-way value converters turn registration
 * state, reason codes and a secure flag into localized display text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Security.Cryptography.X509Certificates;
using Shared.View.ViewModel.Management.Communications;
using Shared.Logger;
using Shared.Model.Common;
using Shared.Model;
using GARTAREL.Extension;

namespace GARTAREL.View.Management.Communications
{
	public partial class Connection : UserControl
	{
		#region Construction

		public Connection()
		{
			InitializeComponent();

			InitializeModel();
		}

		void InitializeModel()
		{
			// Assigning Model sets DataContext, so the XAML bindings see this instance; the model
			// starts with registration enabled and IsChanged false.
			Model = new ConnectionViewModel()
			{
				OnValidationError = HandleValidationError,
				OnValidationException = exception => exception.HandleException(this),
				OnControllerException = exception => exception.HandleException(this),
				OnSettingsApplied = HandleSettingsApplied,
				IsRegistrationEnabled = true,
				IsChanged = false
			};

			// Runs before each Save execution, so every save proceeds with IsRegistrationEnabled
			// set to true whatever the view showed before.
			Model.Save.PreExecute += () =>
			{
				Model.IsRegistrationEnabled = true; // workaround
			};
		}
		#endregion

		ConnectionViewModel Model
		{
			// Gives null if DataContext has been replaced by something other than a
			// ConnectionViewModel.
			get { return DataContext as ConnectionViewModel; }
			// A null assignment is ignored and the current DataContext stays in place.
			set { if (value != null)DataContext = value; }
		}

		/// <summary>
		/// The error details are not used; any validation error shows the same modal field warning
		/// over the management window.
		/// </summary>
		static void HandleValidationError(ConnectionViewModel.ValidationError error)
		{
			GARTAREL.Controller.Manager.WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, GARTAREL.Controller.GARTARELApplication.Current.ManagementWindow);
		}

		/// <summary>
		/// The registration flag is copied to the settings service first, whatever the errors; the
		/// result is false when errors were shown as a popup and true otherwise.
		/// </summary>
		bool HandleSettingsApplied(IErrorsContainer error)
		{
			GARTAREL.Controller.GARTARELApplication.SettingsService.SIPRegistrationEnabled = Model.IsRegistrationEnabled;

			if (GARTAREL.Controller.Manager.WarningManager.HasShowedErrors(error))
			{
				GARTAREL.Controller.Manager.WarningManager.ShowWarningAsPopup(error);
				return false;
			}
			return true;
		}

		private void OnViewCertClick(object sender, RoutedEventArgs e)
		{
			// With no certificate or no X509 data, the click does nothing.
			Certificate certificate = Shared.Model.ServiceFactory.getSIPSettingsService().ServerCertificate;
			if (certificate != null && certificate.X509 != null)
			{
				try
				{
					// The dialog's owner is this control's native window; outside an HwndSource,
					// IntPtr.Zero opens the dialog without an owner.
					HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
					X509Certificate2UI.DisplayCertificate(certificate.X509, source != null ? source.Handle : IntPtr.Zero);
				}
				catch
				{
					// Any exception while opening the dialog is reported as an invalid certificate
					// warning.
					GARTAREL.Controller.Manager.WarningManager.ShowWarning(ControllerErrorCode.InvalidCertificate, this);
				}
			}
		}
	}

	/// <summary>
	/// A SIPRegistrationState becomes its localized message; any other value, including null,
	/// passes through unchanged, and ConvertBack throws.
	/// </summary>
	public class RegistrationStateConverter : System.Windows.Data.IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is SIPRegistrationState)
			{
				SIPRegistrationState state = (SIPRegistrationState)value;
				return state.getLocalizedMessage();
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// A SIPRegistrationReasonCode becomes its localized message; other values pass through
	/// unchanged, and ConvertBack throws.
	/// </summary>
	public class RegistrationReasonConverter : System.Windows.Data.IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is SIPRegistrationReasonCode)
			{
				SIPRegistrationReasonCode state = (SIPRegistrationReasonCode)value;
				return state.getLocalizedMessage();
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Maps true to the secured text and false to the unsecured text; non-boolean values pass
	/// through, and ConvertBack throws.
	/// </summary>
	public class ConnectionSecurityConverter : System.Windows.Data.IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is Boolean)
			{
				bool isSecure = (bool)value;
				if (!isSecure) return Properties.Resources.SIPSettings_ConnectionUnsecured;
				return Properties.Resources.SIPSettings_ConnectionSecured;
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
