/*
 * Process-wide static settings bag holding names, brand strings, mutex names, profile identifiers,
 * an icon, a server profile and feature switches, with no logic, storage or validation of its own.
 * Every value is shared across the AppDomain and stays null or false until some code assigns it.
 * In the shown code, ObrotroConversationToolbar calls GARTARELApplication.InitializeProperties and
 * then reads PreferencesProfile and PluginLFProfile, so these properties must be filled before
 * such readers run.
 */
using System.Security;

namespace GARTAREL.Controller
{
    public static class GARTARELApplicationProperties
    {
        public static string MediaEngineProfile { get; set; }
        public static string PreferencesProfile { get; set; }
        public static string ApplicationMutex { get; set; }
        public static string ApplicationBrand { get; set; }
        public static string CompanyBrand { get; set; }
        public static string PluginProfile { get; set; }
        public static string ApplicationMutexActivate { get; set; }
        public static LocalFactoryProfiles PluginLFProfile { get; set; }
        public static string ApplicationTitle { get; set; }
        public static System.Windows.Media.ImageSource ApplicationIcon { get; set; }
        public static ServerProfile ServerProfile { get; set; }
        public static bool IsLyncServerProfile { get; set; }
        public static bool IsFarEndCameraControlEnable { get; set; }
        public static bool IsDataSharingEnable { get; set; }
        public static bool EnableAudioCalls { get; set; }
        public static bool EnableSessionSettings { get; set; }
        public static bool EnableSessionHold { get; set; }
        public static bool EnableSessionHealth { get; set; }
        public static bool IsTabEnabled { get; set; }


        public static string ApplicationRegisteredMutex { get; set; }
        public static string ApplicationHasInboundPopupMutex { get; set; }
    }    
}
