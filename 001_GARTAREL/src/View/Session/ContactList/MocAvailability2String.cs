namespace GARTAREL.View.Session.ContactList {
    using System;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Convert the Availability to an String to be used bt a control. This can be directly assigned to a property of TextBlock at WPF by a behavior.
    /// </summary>
    public class MocAvailability2String : IValueConverter {

        /// <summary>
        /// Converts an extended GARTAREL availability to a string. 
        /// </summary>
        /// <param name="value">The ExtAvailability to be converted.</param>
        /// <param name="targetType">Target of the conversion.</param>
        /// <param name="parameter">Parameter send from the source.</param>
        /// <param name="culture">Culture setup for the conversion.</param>
        /// <returns>Return a string object that contains the description of the availability.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // This text is returned for null, for non-ExtAvailability values, for Unknown and for
            // any unlisted member.
            string avail = "Presence Unknown";
            if (value is GARTAREL.Controller.ExtAvailability) {
                // These labels are literals rather than Resources entries, so they are not
                // localized. The culture argument is ignored.
                switch ((GARTAREL.Controller.ExtAvailability)value) {
                    case GARTAREL.Controller.ExtAvailability.Available:
                        avail = "Available";
                        break;
                    // Away and BeRightBack share an icon but get distinct text here.
                    case GARTAREL.Controller.ExtAvailability.BeRightBack:
                        avail = "Be Right Back";
                        break;
                    case GARTAREL.Controller.ExtAvailability.Away:
                        avail = "Away";
                        break;
                    case GARTAREL.Controller.ExtAvailability.Offline:
                        avail = "Offline";
                        break;
                    case GARTAREL.Controller.ExtAvailability.Busy:
                        avail = "Busy";
                        break;
                    case GARTAREL.Controller.ExtAvailability.InAMeeting:
                        avail = "In A Meeting";
                        break;
                    case GARTAREL.Controller.ExtAvailability.BusyIdle:
                        avail = "Busy-Idle";
                        break;
                    case GARTAREL.Controller.ExtAvailability.DoNotDisturb:
                        avail = "Do not disturb";
                        break;
                    case GARTAREL.Controller.ExtAvailability.Inactive:
                        avail = "Inactive";
                        break;
                    case GARTAREL.Controller.ExtAvailability.Unknown:
                    default:
                        break;
                }
            }
        return avail;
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
