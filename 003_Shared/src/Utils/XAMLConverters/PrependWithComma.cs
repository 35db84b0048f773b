/*
 * WPF one-way value converter that shows a bound value prefixed with a comma and a space.
 */
using System;
using System.Windows.Data;

namespace Shared.Utils.XAMLConverters
{
    public class PrependWithComma : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value!=null)
            {
                // A non-string value gives null from "as", and concatenation treats that as empty,
                // so the integer 5 becomes just ", ".
                return ", " + (value as string);
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
