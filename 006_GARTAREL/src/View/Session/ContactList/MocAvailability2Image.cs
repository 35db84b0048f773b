/*
 * Maps an ExtAvailability value to a pack URI of a status icon for one-way WPF data binding, and
 * several states share one color. ConvertBack throws, so two-way bindings cannot use it. No state
 * is kept between calls.
 */
using GARTAREL.Controller;
using GARTAREL.Properties;

namespace GARTAREL.View.Session.ContactList
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class MocAvailability2Image : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays null when the value is not an ExtAvailability, including null, so the binding
            // gets no image.
            Uri result = null;

            try
            {
                if (value is ExtAvailability)
                {
                    ExtAvailability extStatus = (ExtAvailability) value;
                    switch (extStatus)
                    {
                        case ExtAvailability.Available:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-green.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Away and BeRightBack share the yellow icon, while the text converter for
                        // the same enum gives them separate strings.
                        case ExtAvailability.Away:
                        case ExtAvailability.BeRightBack:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow.png", UriKind.RelativeOrAbsolute);
                            break;
                        case ExtAvailability.Offline:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow-dim.png", UriKind.RelativeOrAbsolute);
                            break;
                        case ExtAvailability.Busy:
                        case ExtAvailability.InAMeeting:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-red.png", UriKind.RelativeOrAbsolute);
                            break;
                        case ExtAvailability.BusyIdle:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow-red.png", UriKind.RelativeOrAbsolute);
                            break;
                        case ExtAvailability.DoNotDisturb:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-dnd.png", UriKind.RelativeOrAbsolute);
                            break;
                        case ExtAvailability.Inactive:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-green-yellow.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Unknown and every value without a case above fall back to the gray icon.
                        default://Unknown
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-gray.png", UriKind.RelativeOrAbsolute);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            // The empty catch swallows any exception raised while building the Uri, so a failure
            // also returns null.
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // There is no reverse mapping from an image back to an availability value.
            throw(new NotImplementedException());
        }
    }
}
