/*
 * Combines several bound values into one bool for a WPF MultiBinding. The result is false as soon
 * as any value is a bool false, and true otherwise, including for an empty array or when no value
 * is a bool.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GARTAREL.View.Management.Communications
{
    public class AndConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool returnValue = true;
            foreach (object value in values)
            {
                // Non-bool values, such as an unset binding value, are skipped rather than counted
                // as false.
                if (value is bool)
                {
                    if (!(bool)value)
                    {
                        returnValue = false;
                        break;
                    }
                }
            }
            return returnValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[0];
        }
    }
}
