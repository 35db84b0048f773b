/*
 * Turns an ExtAvailability value into a localized display string from the project's resource
 * table, for one-way WPF binding in the contact list. Convert starts from the presence-unknown
 * text and overwrites it only for a value that has a case below. ConvertBack throws.
 */
using GARTAREL.Controller;
using GARTAREL.Properties;

namespace GARTAREL.View.Session.ContactList
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class MocAvailability2String : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This default is kept when the value is null, is not an ExtAvailability, is Unknown,
            // or has no case below.
            string mocGroup = Resources.MocStatus_PresenceUnknown;

            if (value is ExtAvailability)
            {
                switch ((ExtAvailability) value)
                {
                    // Unknown leaves the default text in place, so it reads the same as an
                    // unrecognized value.
                    case ExtAvailability.Unknown:
                        break;
                    case ExtAvailability.Available:
                        mocGroup = Resources.MocStatus_Available;
                        break;
                    // BeRightBack and Away get separate strings here, unlike the image converter,
                    // which shows both with one yellow icon.
                    case ExtAvailability.BeRightBack:
                        mocGroup = Resources.MocStatus_BeRightBack;
                        break;
                    case ExtAvailability.Away:
                        mocGroup = Resources.MocStatus_Away;
                        break;
                    case ExtAvailability.Offline:
                        mocGroup = Resources.MocStatus_Offline;
                        break;
                    case ExtAvailability.Busy:
                        mocGroup = Resources.MocStatus_Busy;
                        break;
                    case ExtAvailability.InAMeeting:
                        mocGroup = Resources.MocStatus_InAMeeting;
                        break;
                    case ExtAvailability.BusyIdle:
                        mocGroup = Resources.MocStatus_BusyIdle;
                        break;
                    case ExtAvailability.DoNotDisturb:
                        mocGroup = Resources.MocStatus_DoNotDisturb;
                        break;
                    case ExtAvailability.Inactive:
                        mocGroup = Resources.MocStatus_Inactive;
                        break;
                }
            }

            return mocGroup;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Display text is not parsed back into an availability, so two-way bindings are not
            // supported.
            throw(new NotImplementedException());
        }
    }
}
