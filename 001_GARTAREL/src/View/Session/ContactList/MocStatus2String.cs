/*
 * Turns an ExtStatus presence value into display text taken from the application's localized
 * resource strings, for use in a WPF binding. Convert starts from a fallback string, swaps it for
 * the matching resource when the bound value is an ExtStatus, and returns it. Nothing is kept
 * between calls, so one converter instance can serve many bindings.
 */
namespace GARTAREL.View.Session.ContactList {
    using System;
    using System.Linq;
    using System.Windows.Data;
    using GARTAREL.Properties;

    /// <summary>
    /// Convert the ExtStatus to a string to be used bt a control. This can be directly assigned to a property of TextBlock at WPF by a behavior.
    /// </summary>
    public class MocStatus2String : IValueConverter {

        /// <summary>
        /// Converts an extended GARTAREL status to a string. 
        /// </summary>
        /// <param name="value">The ExtStatus to be converted.</param>
        /// <param name="targetType">Target of the conversion.</param>
        /// <param name="parameter">Parameter send from the source.</param>
        /// <param name="culture">Culture setup for the conversion.</param>
        /// <returns>Return a string object that contains the description of the status.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The fallback applies when the value is not an ExtStatus at all, for example a null
            // or an object of another type. It is a different resource from the Unknown case
            // below, so those two situations can read differently on screen.
            string status = Resources.MocStatus_AvailabilityOffline;
            if (value is GARTAREL.Controller.ExtStatus) {
                switch ((GARTAREL.Controller.ExtStatus)value) {
                    // Each case reads a property of the generated Resources class, so the text
                    // follows that class's resource culture. The culture argument of Convert is
                    // never read here.
                    case GARTAREL.Controller.ExtStatus.AllowUrgentInterruptions:
                        status = Resources.MocStatus_AllowUrgentInterruptions;
                        break;
                    case GARTAREL.Controller.ExtStatus.Away:
                        status = Resources.MocStatus_Away;
                        break;
                    case GARTAREL.Controller.ExtStatus.BeRightBack:
                        status = Resources.MocStatus_BeRightBack;
                        break;
                    case GARTAREL.Controller.ExtStatus.Busy:
                        status = Resources.MocStatus_Busy;
                        break;
                    // A Custom status always shows the same generic resource text. No custom
                    // wording from the contact reaches this converter.
                    case GARTAREL.Controller.ExtStatus.Custom:
                        status = Resources.MocStatus_Custom;
                        break;
                    case GARTAREL.Controller.ExtStatus.DoNotDisturb:
                        status = Resources.MocStatus_DoNotDisturb;
                        break;
                    case GARTAREL.Controller.ExtStatus.Idle:
                        status = Resources.MocStatus_Idle;
                        break;
                    case GARTAREL.Controller.ExtStatus.InAConference:
                        status = Resources.MocStatus_InAConference;
                        break;
                    case GARTAREL.Controller.ExtStatus.InAMeeting:
                        status = Resources.MocStatus_InAMeeting;
                        break;
                    case GARTAREL.Controller.ExtStatus.Invisible:
                        status = Resources.MocStatus_Invisible;
                        break;
                    case GARTAREL.Controller.ExtStatus.MayBeAvailable:
                        status = Resources.MocStatus_MayBeAvailable;
                        break;
                    case GARTAREL.Controller.ExtStatus.Offline:
                        status = Resources.MocStatus_Offline;
                        break;
                    case GARTAREL.Controller.ExtStatus.Online:
                        status = Resources.MocStatus_Online;
                        break;
                    case GARTAREL.Controller.ExtStatus.OnThePhone:
                        status = Resources.MocStatus_OnThePhone;
                        break;
                    case GARTAREL.Controller.ExtStatus.OutOfOffice:
                        status = Resources.MocStatus_OutOfOffice;
                        break;
                    case GARTAREL.Controller.ExtStatus.OutToLunch:
                        status = Resources.MocStatus_OutToLunch;
                        break;
                    // Unknown and any value without its own case land here. That includes an
                    // integer cast to ExtStatus that matches no named member, and those values get
                    // the Unknown text.
                    case GARTAREL.Controller.ExtStatus.Unknown:
                    default:
                        status = Resources.MocStatus_AvailabilityUnknown;
                        break;
                }
            }

            // The result is always a non-null string, one of the resource values above.
            return status;
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Writing back through this converter throws, so it only works in bindings that flow
            // from source to target.
            throw new NotImplementedException();
        }
    }
}
