/*
 * Formats a bound value with the binding's ConverterParameter as the format string, e.g. parameter
 * "({0})" and value 5 give "(5)"; a null value becomes "" and a missing parameter means "{0}".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GARTAREL.View.CallHistory
{
	public class StringFormatConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return string.Format(culture, (parameter as string) ?? "{0}", value ?? "");
		}

		/// <summary>
		/// Only one-way bindings can use this converter, since converting back throws.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
