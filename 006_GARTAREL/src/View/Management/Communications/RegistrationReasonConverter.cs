/*
 * Turns a SIPRegistrationReasonCode into its localized text through the getLocalizedMessage
 * extension. Any other value, including null, is returned as is.
 */
using System;
using System.Windows.Data;
using GARTAREL.Extension;
using Shared.Model;

namespace GARTAREL.View.Management.Communications
{
    public class RegistrationReasonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is SIPRegistrationReasonCode)
            {
                var reason = (SIPRegistrationReasonCode)value;
                return reason.getLocalizedMessage();
            }

            return value;
        }

        /// <summary>
        /// The converter is one-way, so converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
