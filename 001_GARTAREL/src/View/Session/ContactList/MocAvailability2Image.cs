namespace GARTAREL.View.Session.ContactList {
    using System;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Convert the ExtAvailability to an image to be used bt a control. This can be directly assigned to a property of Image at WPF by a behavior.
    /// </summary>
    public class MocAvailability2Image : IValueConverter {

        /// <summary>
        /// Converts an extended GARTAREL availability to an image. 
        /// </summary>
        /// <param name="value">The ExtAvailability to be converted.</param>
        /// <param name="targetType">Target of the conversion.</param>
        /// <param name="parameter">Parameter send from the source.</param>
        /// <param name="culture">Culture setup for the conversion.</param>
        /// <returns>Return the Uri of the image to be used by the client.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Stays null when the value is not an ExtAvailability, including null, so a bound
            // Image shows nothing.
            Uri image = null;

            // Any exception is caught, and the method returns whatever image holds at that point,
            // null if the failure came before assignment.
            try {
                if (value is GARTAREL.Controller.ExtAvailability) {
                    GARTAREL.Controller.ExtAvailability status = (GARTAREL.Controller.ExtAvailability)value;

                    switch (status) {
                        case GARTAREL.Controller.ExtAvailability.Available:
                            // These pack URIs point into the GARTARELBrand assembly's resources. A
                            // renamed or missing image only shows up at runtime, when the image
                            // fails to load.
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-green.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Away and BeRightBack share the yellow icon. Offline gets a dimmed
                        // yellow, not gray.
                        case GARTAREL.Controller.ExtAvailability.Away:
                        case GARTAREL.Controller.ExtAvailability.BeRightBack:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow.png", UriKind.RelativeOrAbsolute);
                            break;
                        case GARTAREL.Controller.ExtAvailability.Offline:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow-dim.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Busy and InAMeeting share the red icon. BusyIdle has its own mixed icon.
                        case GARTAREL.Controller.ExtAvailability.Busy:
                        case GARTAREL.Controller.ExtAvailability.InAMeeting:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-red.png", UriKind.RelativeOrAbsolute);
                            break;
                        case GARTAREL.Controller.ExtAvailability.BusyIdle:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow-red.png", UriKind.RelativeOrAbsolute);
                            break;
                        case GARTAREL.Controller.ExtAvailability.DoNotDisturb:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-dnd.png", UriKind.RelativeOrAbsolute);
                            break;
                        case GARTAREL.Controller.ExtAvailability.Inactive:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-green-yellow.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Unknown and any unlisted value, including members added to the enum
                        // later, fall back to gray.
                        case GARTAREL.Controller.ExtAvailability.Unknown:
                        default:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-gray.png", UriKind.RelativeOrAbsolute);
                            break;
                    }
                }
            } catch (Exception e) { }

            return image;
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // ConvertBack throws, so bindings using this converter must be one-way.
            throw new NotImplementedException();
        }
    }
}
