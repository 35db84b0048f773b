/*
 * A WPF control that shows a device warning and exposes its notification type, title and message
 * as dependency properties for XAML binding. A companion value converter turns an enum value into
 * a Visibility by comparing it with an enum member named in the ConverterParameter. This lets the
 * markup show one element per notification type.
 */
using System.Windows;
using System.Windows.Controls;
using Shared.Model;

namespace GARTARELBrand.View.Management
{
	/// <summary>
	/// Interaction logic for DeviceWarningPanel.xaml
	/// </summary>
	public partial class DeviceWarningPanel : UserControl
	{
		public DeviceWarningPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Type of message.
		/// </summary>
		public NotificationType Type
		{
			get { return (NotificationType)GetValue(TypeProperty); }
			set { SetValue(TypeProperty, value); }
		}

		/// <summary>
		/// Defaults to Information, so a panel whose Type is never set shows as an informational
		/// message.
		/// </summary>
		public static readonly DependencyProperty TypeProperty =
			DependencyProperty.Register("Type", typeof(NotificationType), typeof(DeviceWarningPanel), new PropertyMetadata(NotificationType.Information));

		/// <summary>
		/// Title message text.
		/// </summary>
		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		/// <summary>
		/// Title and Message default to an empty string rather than null, so bindings read text
		/// before any value is set.
		/// </summary>
		public static readonly DependencyProperty TitleProperty =
			DependencyProperty.Register("Title", typeof(string), typeof(DeviceWarningPanel), new PropertyMetadata(string.Empty));

		
		/// <summary>
		/// Details text message.
		/// </summary>
		public string Message
		{
			get { return (string)GetValue(MessageProperty); }
			set { SetValue(MessageProperty, value); }
		}

		public static readonly DependencyProperty MessageProperty =
			DependencyProperty.Register("Message", typeof(string), typeof(DeviceWarningPanel), new PropertyMetadata(string.Empty));
	}

	public class NotificationTypeEnumVisibilityConverter : System.Windows.Data.IValueConverter
	{
		/// <summary>
		/// For example, value NotificationType.Information with parameter "Information" parses to
		/// an equal value and returns Visible, while any other defined value returns Collapsed. A
		/// non-string parameter, or a value that is not a defined member of its enum, returns
		/// UnsetValue so the binding falls back to its default.
		/// </summary>
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string valueStr = parameter as string;
			if (valueStr == null)
				return DependencyProperty.UnsetValue;

			if (!System.Enum.IsDefined(value.GetType(), value))
				return DependencyProperty.UnsetValue;

			// Enum.Parse throws when the parameter names no member of the value's enum type, so
			// every ConverterParameter in markup must be a valid member name.
			object parameterValue = System.Enum.Parse(value.GetType(), valueStr);

			return parameterValue.Equals(value) ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>
		/// The reverse direction ignores the incoming value and returns the enum member named by
		/// the parameter, parsed as the binding's target type.
		/// </summary>
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string parameterString = parameter as string;
			if (parameterString == null)
				return DependencyProperty.UnsetValue;

			return System.Enum.Parse(targetType, parameterString);
		}
	}
}
