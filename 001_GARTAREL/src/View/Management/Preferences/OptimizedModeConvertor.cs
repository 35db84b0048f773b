/*
 * Maps an EngineMode value to the localized connection-mode label shown on the About page. Values
 * that are not an EngineMode pass through unchanged, and converting back is unsupported.
 */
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
                    case EngineMode.FullLocalModeOnly:
                        return Properties.Resources.SIPSettings_ConnectionMode_Local;
                    case EngineMode.ConstrainedLocalModeOnly:
                        return Properties.Resources.SIPSettings_ConnectionMode_UnOptimized;
                    case EngineMode.AutomaticRemoteMode:
                        return Properties.Resources.SIPSettings_ConnectionMode_Optimized;
                    // Default shares the Optimized label with AutomaticRemoteMode.
                    case EngineMode.Default:
                        return Properties.Resources.SIPSettings_ConnectionMode_Optimized;
                    // Every other mode, including Remote_Unknown (the AboutViewModel default),
                    // shows as Disabled.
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
