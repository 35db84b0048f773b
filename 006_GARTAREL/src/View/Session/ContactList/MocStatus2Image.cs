/*
 * Maps an ExtStatus value to a pack URI of a status icon. Many statuses fold onto green, red,
 * yellow, gray and a do-not-disturb icon, from the same image set the availability converter uses.
 * A value that is not an ExtStatus, or any exception, gives null. ConvertBack throws, so only
 * one-way bindings work.
 */
using GARTAREL.Controller;
using GARTAREL.Properties;

namespace GARTAREL.View.Session.ContactList
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class MocStatus2Image : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays null unless the value is an ExtStatus, and the empty catch below also leaves
            // it null.
            Uri result = null;

            try
            {
                if (value is ExtStatus)
                {
                    ExtStatus extStatus = (ExtStatus) value;
                    switch (extStatus)
                    {
                        // OnThePhone and MayBeAvailable are shown green like Online, so the icon
                        // does not mark a contact who is on a call.
                        case ExtStatus.Online:
                        case ExtStatus.OnThePhone:
                        case ExtStatus.MayBeAvailable:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-green.png", UriKind.RelativeOrAbsolute);
                            break;
                        case ExtStatus.Busy:
                        case ExtStatus.InAMeeting:
                        case ExtStatus.InAConference:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-red.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Every absence-like status, including AllowUrgentInterruptions, shares
                        // the yellow icon.
                        case ExtStatus.Away:
                        case ExtStatus.AllowUrgentInterruptions:
                        case ExtStatus.BeRightBack:
                        case ExtStatus.Idle:
                        case ExtStatus.OutToLunch:
                        case ExtStatus.OutOfOffice:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-yellow.png", UriKind.RelativeOrAbsolute);
                            break;
                        // Unknown is listed explicitly but gets the same gray icon as the default
                        // branch, so restyling it means changing both places.
                        case ExtStatus.Unknown:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-gray.png", UriKind.RelativeOrAbsolute);
                            break;
                        case ExtStatus.DoNotDisturb:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-dnd.png", UriKind.RelativeOrAbsolute);
                            break;
                        default:
                            result = new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/status-gray.png", UriKind.RelativeOrAbsolute);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // There is no reverse mapping, so a two-way binding throws NotImplementedException on
            // write-back.
            throw(new NotImplementedException());
        }
    }
}
