namespace GARTAREL.View.Session.ContactList {
    using System;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Convert the ExtStatus to an image to be used bt a control. This can be directly assigned to a property of Image at WPF by a behavior.
    /// </summary>
    public class MocStatus2Image : IValueConverter {

        /// <summary>
        /// Converts an extended GARTAREL status to an image. 
        /// </summary>
        /// <param name="value">The ExtStatus to be converted.</param>
        /// <param name="targetType">Target of the conversion.</param>
        /// <param name="parameter">Parameter send from the source.</param>
        /// <param name="culture">Culture setup for the conversion.</param>
        /// <returns>Return the Uri of the image to be used by the client.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Stays null when the value is not an ExtStatus, including null.
            Uri image = null;

            // Any exception is swallowed, and the current value of image is returned.
            try {
                if (value is GARTAREL.Controller.ExtStatus) {
                    GARTAREL.Controller.ExtStatus status = (GARTAREL.Controller.ExtStatus)value;

                    // OnThePhone and MayBeAvailable show green, the same as Online.
                    switch (status) {
                        case GARTAREL.Controller.ExtStatus.Online:
                        case GARTAREL.Controller.ExtStatus.OnThePhone:
                        case GARTAREL.Controller.ExtStatus.MayBeAvailable:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-green.png", UriKind.RelativeOrAbsolute);
                            break;
                        case GARTAREL.Controller.ExtStatus.Busy:
                        case GARTAREL.Controller.ExtStatus.InAMeeting:
                        // InAConference is grouped with Busy and InAMeeting under red.
                        case GARTAREL.Controller.ExtStatus.InAConference:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-red.png", UriKind.RelativeOrAbsolute);
                            break;
                        case GARTAREL.Controller.ExtStatus.BeRightBack:
                        case GARTAREL.Controller.ExtStatus.Idle:
                        case GARTAREL.Controller.ExtStatus.Away:
                        case GARTAREL.Controller.ExtStatus.OutToLunch:
                        case GARTAREL.Controller.ExtStatus.OutOfOffice:
                        // AllowUrgentInterruptions shows yellow, not the do-not-disturb icon.
                        case GARTAREL.Controller.ExtStatus.AllowUrgentInterruptions:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Unknown and the default branch give the same gray icon. Offline,
                        // Invisible and Custom are not listed, so they also get gray.
                        case GARTAREL.Controller.ExtStatus.Unknown:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-gray.png", UriKind.RelativeOrAbsolute);
                            break;
                        case GARTAREL.Controller.ExtStatus.DoNotDisturb:
                            image = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-dnd.png", UriKind.RelativeOrAbsolute);
                            break;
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
            // This converter is one-way only; conversion back always throws.
            throw new NotImplementedException();
        }
    }
}
