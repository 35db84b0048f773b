/*
 * Converts a bool into the localized "connection secured" or "connection unsecured" text for
 * display. Non-bool values, including null, pass through unchanged.
 */
using System;
using System.Windows.Data;
using GARTAREL.Properties;

namespace GARTAREL.View.Management.Communications
{
    public class ConnectionSecurityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                var isSecured = (bool)value;
                
                if (!isSecured)
                {
                    return Resources.SIPSettings_ConnectionUnsecured;
                }
                
                return Resources.SIPSettings_ConnectionSecured;
            }

            return value;
        }

        /// <summary>
        /// The binding is display only; ConvertBack always throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
