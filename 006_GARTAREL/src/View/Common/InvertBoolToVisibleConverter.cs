using System;
using System.Windows;
using System.Windows.Data;

namespace GARTAREL.View.Common
{
    /// <summary>
    /// false → Visible, true → Collapsed (resource "invertBoolToVisibleConverter" of the application styles).
    /// </summary>
    public class InvertBoolToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (value is bool && (bool)value) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(value is Visibility && (Visibility)value == Visibility.Visible);
        }
    }
}
