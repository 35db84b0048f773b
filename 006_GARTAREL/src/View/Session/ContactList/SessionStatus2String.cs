/*
 * Turns a SessionStatus into a short localized label for the call states listed below, and into an
 * empty string for every other state. Conversion is one-way, and ConvertBack throws.
 */
using GARTAREL.Properties;
using Shared.Model.Session2;

namespace GARTAREL.View.Session.ContactList
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class SessionStatus2String : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An empty string, not null, so a value that is not a SessionStatus, including null,
            // gives an empty label in the bound text.
            string result = "";
            if (value is SessionStatus)
            {
                switch ((SessionStatus)value)
                {
                    case SessionStatus.Hold:
                        result = Resources.SessionStatus_Hold;
                        break;
                    case SessionStatus.Calling:
                        result = Resources.SessionStatus_Calling;
                        break;
                    case SessionStatus.Connecting:
                        result = Resources.SessionStatus_Connecting;
                        break;
                    case SessionStatus.Ringing:
                        result = Resources.SessionStatus_Ringing;
                        break;
                    case SessionStatus.RemoteHold:
                        result = Resources.SessionStatus_RemoteHold;
                        break;
                    // Every status not listed above gets no text, and this resets result to the
                    // same empty string it started with.
                    default:
                        result = "";
                        break;
                }
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A label cannot be turned back into a session status.
            throw(new NotImplementedException());
        }

        #endregion
    }
}
