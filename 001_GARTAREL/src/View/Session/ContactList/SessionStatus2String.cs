namespace GARTAREL.View.Session.ContactList {
    using System;
    using System.Linq;
    using System.Windows.Data;
using GARTAREL.Properties;
    using Shared.Model.Session2;

    /// <summary>
    /// Convert the SessionStatus to a string to be used bt a control. This can be directly assigned to a property of TextBlock at WPF by a behavior.
    /// </summary>
    public class SessionStatus2String : IValueConverter {

        /// <summary>
        /// Converts a session status to a string. 
        /// </summary>
        /// <param name="value">The SessionStatus to be converted.</param>
        /// <param name="targetType">Target of the conversion.</param>
        /// <param name="parameter">Parameter send from the source.</param>
        /// <param name="culture">Culture setup for the conversion.</param>
        /// <returns>Return a string object that contains the description o the participant.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Non-SessionStatus values, including null, produce empty text, so a bound TextBlock
            // shows nothing.
            string status = "";
            if (value is SessionStatus) {
                switch ((SessionStatus)value) {
                    // Connected and disconnected produce no label; only hold and in-progress
                    // states show text.
                    case SessionStatus.connected:
                    case SessionStatus.disconnected:
                        status = "";
                        break;
                    case SessionStatus.hold:
                        status = Resources.SessionStatus_Hold;
                        break;
                    case SessionStatus.inviting:
                        status = Resources.SessionStatus_Calling;
                        break;
                    case SessionStatus.connecting:
                        status = Resources.SessionStatus_Connecting;
                        break;
                    // remoteUserMakingNewSession is shown as ringing.
                    case SessionStatus.remoteUserMakingNewSession:
                        status = Resources.SessionStatus_Ringing;
                        break;
                    case SessionStatus.remoteUserHold:
                        status = Resources.SessionStatus_RemoteHold;
                        break;
                    // Any other status produces empty text rather than an error.
                    default:
                        status = "";
                        break;
                }
            }

            return status;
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
