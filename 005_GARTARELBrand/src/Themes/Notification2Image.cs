/*
 * Turns a NotificationType into a pack URI for one of three notification images, for use in
 * one-way bindings. Error and Warning get their own images; Information and any other enum value
 * get the information image. A value that is not a NotificationType produces null.
 */
using System;
using Shared.Utils;
using System.Windows.Data;
using Shared.Model;


namespace GARTARELBrand.Themes
{
    /// <summary>
    /// Notification type to image converter.
    /// </summary>
    public class Notification2Image : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Uri source = null;
            // Any exception raised while building the URI is swallowed, and source is left null.
            try
            {
                if (value is NotificationType)
                {
                    NotificationType type = (NotificationType)value;
                    switch (type)
                    {
                        case NotificationType.Error:
                            source = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Notification/error.png", UriKind.RelativeOrAbsolute);
                            break;
                        case NotificationType.Warning:
                            source = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Notification/warning.png", UriKind.RelativeOrAbsolute);
                            break;
                        case NotificationType.Information:
                        default:
                            source = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Notification/information.png", UriKind.RelativeOrAbsolute);
                            break;
                    }
                }
            
            }
            catch (Exception) { }
            return source;
           
        }

        /// <summary>
        /// Binding back from an image to a notification type is not supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
