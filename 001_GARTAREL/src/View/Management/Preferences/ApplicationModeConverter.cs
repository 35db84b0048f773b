/*
 * Converts a bool remote-mode flag into the localized Local or Remote label for display. Any value
 * that is not a bool passes through unchanged.
 */
using System;
using System.Windows.Data;

namespace GARTAREL.View.Management.Preferences
{
    public class ApplicationModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if( value is bool )
            {
                bool isRemote = (bool)value;

                if( !isRemote )
                    return Properties.Resources.ManagementTab_AboutGroup_AppMode_Local;
                else
                    return Properties.Resources.ManagementTab_AboutGroup_AppMode_Remote;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding can only be one-way, because converting back is refused.
            throw new NotSupportedException();
        }
    }
}
