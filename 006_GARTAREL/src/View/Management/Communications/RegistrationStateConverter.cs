/*
 * Turns a SIPRegistrationState into its localized text through the getLocalizedMessage extension.
 * Any other value, including null, is returned unchanged.
 */
using System;
using System.Windows.Data;
using GARTAREL.Extension;
using Shared.Model;

namespace GARTAREL.View.Management.Communications
{
    public class RegistrationStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is SIPRegistrationState)
            {
                var state = (SIPRegistrationState)value;
                return state.getLocalizedMessage();
            }

            return value;
        }

        /// <summary>
        /// Display only; ConvertBack throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
