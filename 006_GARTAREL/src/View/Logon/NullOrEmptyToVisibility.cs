/*
 * Turns a bound value into Visible only for a non-empty string; null, empty strings and non-string
 * values all give Collapsed, which also frees the element's layout space.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace GARTAREL.View.Logon
{
	public class NullOrEmptyToVisibility : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is string)
			{
				string text = value as string;
				return string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
			}
			return Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
