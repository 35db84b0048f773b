using System;
using System.Windows.Data;
using Shared.Model;

namespace GARTAREL.View.Management.Preferences
{
    public class OptimizedModeConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if( value is EngineMode )
            {
                switch( (EngineMode)value )
                {
                    case EngineMode.Local:
                        return Properties.Resources.SIPSettings_ConnectionMode_Local;
                    case EngineMode.Remote_UnOptimized:
                        return Properties.Resources.SIPSettings_ConnectionMode_UnOptimized;
                    case EngineMode.Remote_Optimized:
                        return Properties.Resources.SIPSettings_ConnectionMode_Optimized;
                    case EngineMode.Remote_Unknown:
                        return Properties.Resources.SIPSettings_ConnectionMode_Optimized;
                    default:
                       return Properties.Resources.SIPSettings_ConnectionMode_Disabled;
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
