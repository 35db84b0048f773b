/*
 * Exposes application settings as static properties backed by a key-value Storage. Getters convert
 * the stored value with toInt or toBool and use a built-in default when the conversion yields
 * null. Setters write the value under the same key. Some properties have no stored value and only
 * return resource strings, turned into file paths where needed. Two of the boolean settings have
 * no default and hand back null, so callers must treat an unset value themselves.
 */
using Shared.Extension;

using GARTAREL.Properties;

namespace GARTAREL.Controller.Settings
{
    public static class Preferences
    {
        #region names

        /// <summary>
        /// Storage keys. The general settings share the "GeneralPreferences." prefix; the
        /// confirmation, first-start and full-screen keys below are stored without it.
        /// </summary>
        const string ANSWER_MODE = "GeneralPreferences.AnswerMode";
        const string RING_TIMEOUT = "GeneralPreferences.RingTimeout";
        const string BUSY_TIMEOUT = "GeneralPreferences.BusyTimeout";
        const string RING_TONE = "GeneralPreferences.Ringtone";
        const string IS_PIP_ON = "GeneralPreferences.IsPipOn";
        const string NUMBER_CALL_HISTORY = "GeneralPreferences.NumberCallHistory";
        const string IS_TOP_DURING_CALL = "GeneralPreferences.IsTopDuringCall";
        const string IS_AUTORUN = "GeneralPreferences.IsAutoRun";
        const string IS_FIREWALLTRAVERSAL_ENABLED = "GeneralPreferences.FirewallTraversalEnabled";
        const string IS_SIPREGISTRATION_ENABLED = "GeneralPreferences.SIPRegistrationEnabled";
        const string CONFIRM_REMOVE_GROUP = "ConfirmRemoveGroup";
        const string CONFIRM_REMOVE_CONTACT = "ConfirmRemoveContact";
        const string CONFIRM_REMOVECALL_HISTORY = "ConfirmRemoveCallHistory";
        const string CONFIRM_CLEARCALL_HISTORY = "ConfirmClearCallHistory";
        const string CONFIRM_EXIT_FROM_TRAY = "ConfirmExitFromTray";
        const string FIRST_START = "FirstStart";
        const string FULL_SCREEN_HIDE_INTERVAL = "FullScreenHideInterval";
                
        #endregion

        #region defs

        /// <summary>
        /// Defaults read from string resources; the ringtone and beep values are turned into paths
        /// through toPath when they are exposed.
        /// </summary>
        static readonly string defRingtone = Resources.GeneralPref_defRingtone;
        static readonly string defOutRingtone = Resources.GeneralPref_defOutRingtone;
        static readonly string defKeypadBeep = Resources.GeneralPref_defKeypadBeep;
        /// <summary>
        /// Fallbacks that the getters return when the stored value converts to null.
        /// </summary>
        const int defAnswerMode = 0;
        const int defRingTimeout = 0; // 0 sec;
        const int defBusyTimeout = 30; // 30 sec;
        const int defNumberCallHistory = 50; // contacts
        const bool defAutoRun = true;
        const bool defTopDuringCall = false;
        const bool defIsPipOn = false;

        /// <summary>
        /// Help locations come from the brand resources; only the help file name goes through
        /// toPath, and the URLs are returned unchanged.
        /// </summary>
        static readonly string defHelpFileName = GARTARELBrand.Properties.BrandResources.GeneralPref_defHelpFileName;
        static readonly string defHelpManagementAudio = GARTARELBrand.Properties.BrandResources.GeneralPref_ManagementAudioHelpUrl;
        static readonly string defHelpManagementAbout = GARTARELBrand.Properties.BrandResources.GeneralPref_ManagementAboutHelpUrl;
        static readonly string defHelpManagementVideo = GARTARELBrand.Properties.BrandResources.GeneralPref_ManagementVideoHelpUrl;
        static readonly string defHelpSessionAudio = GARTARELBrand.Properties.BrandResources.GeneralPref_SessionAudioHelpUrl;
        static readonly string defHelpSessionVideo = GARTARELBrand.Properties.BrandResources.GeneralPref_SessionVideoHelpUrl;
        static readonly string defHelpUrl = GARTARELBrand.Properties.BrandResources.GeneralPref_defHelpUrl;
        #endregion

        #region Public Properties

        /// <summary>
        /// Example: with the key unset, toInt() yields null and the getter returns 0; after
        /// AnswerMode = 2 it returns 2.
        /// </summary>
        public static int AnswerMode
        { 
            get { return Storage.GetValue(ANSWER_MODE).toInt() ?? defAnswerMode; }
            set { Storage.SetValue(ANSWER_MODE, value); } 
        }
        public static int RingTimeout
        { 
            get { return Storage.GetValue(RING_TIMEOUT).toInt() ?? defRingTimeout; } 
            set { Storage.SetValue(RING_TIMEOUT, value); } 
        }
        public static int BusyTimeout 
        { 
            get { return Storage.GetValue(BUSY_TIMEOUT).toInt() ?? defBusyTimeout; } 
            set { Storage.SetValue(BUSY_TIMEOUT, value); } 
        }     
        /// <summary>
        /// A stored path is returned only when it is non-null and UriExtension.CreateLocalUri
        /// accepts it; otherwise the default ringtone resource is resolved through toPath. Setting
        /// an unusable path therefore still reads back as the default.
        /// </summary>
        public static string Ringtone
        {
            get
            {
                string path = Storage.GetValue(RING_TONE).toString();
                return (path == null || UriExtension.CreateLocalUri(path) == null) ?

                    defRingtone.toPath() : path;
            }
            set { Storage.SetValue(RING_TONE, value); }
        }
        
        /// <summary>
        /// These have no setter or storage key; they always resolve the resource default.
        /// </summary>
        public static string OutRingtone { get { return defOutRingtone.toPath(); } }
        public static string KeypadBeep { get { return defKeypadBeep.toPath(); } }
        
        public static bool IsPipOn
        {     
            get { return Storage.GetValue(IS_PIP_ON).toBool()??defIsPipOn; } 
            set { Storage.SetValue(IS_PIP_ON, value); } 
        }
        public static int NumberCallHistory
        { 
            get { return Storage.GetValue(NUMBER_CALL_HISTORY).toInt() ?? defNumberCallHistory; } 
            set { Storage.SetValue(NUMBER_CALL_HISTORY, value); } 
        }        
        public static bool IsTopDuringCall
        { 
            get { return Storage.GetValue(IS_TOP_DURING_CALL).toBool()??defTopDuringCall;} 
            set { Storage.SetValue(IS_TOP_DURING_CALL, value); } 
        }   
        public static bool IsAutoRun 
        {
            get { return Storage.GetValue(IS_AUTORUN).toBool()??defAutoRun; }
            set { Storage.SetValue(IS_AUTORUN, value); }
        }
        /// <summary>
        /// Unlike the other flags, this returns null when toBool yields null instead of using a
        /// default, and the setter can store null.
        /// </summary>
        public static bool? IsFirewallTraversalEnabled
        {
            get { return Storage.GetValue(IS_FIREWALLTRAVERSAL_ENABLED).toBool(); }
            set { Storage.SetValue(IS_FIREWALLTRAVERSAL_ENABLED, value); }
        }
        public static bool? IsSIPRegistrationEnabled
        {
            get { return Storage.GetValue(IS_SIPREGISTRATION_ENABLED).toBool(); }
            set { Storage.SetValue(IS_SIPREGISTRATION_ENABLED, value); }
        }
        /// <summary>
        /// The confirmation flags default to true, so the prompts stay on until a false value is
        /// stored.
        /// </summary>
        public static bool ConfirmRemoveGroup
        {
            get { return Storage.GetValue(CONFIRM_REMOVE_GROUP).toBool()??true;}
            set { Storage.SetValue(CONFIRM_REMOVE_GROUP, value); }
        }
        public static bool ConfirmRemoveContact
        {
            get { return Storage.GetValue(CONFIRM_REMOVE_CONTACT).toBool()??true; }
            set { Storage.SetValue(CONFIRM_REMOVE_CONTACT, value); }
        }
        public static bool ConfirmRemoveCallHistory
        {
            get { return Storage.GetValue(CONFIRM_REMOVECALL_HISTORY).toBool()??true; }
            set { Storage.SetValue(CONFIRM_REMOVECALL_HISTORY, value); }
        }
        public static bool ConfirmClearCallHistory
        {
            get { return Storage.GetValue(CONFIRM_CLEARCALL_HISTORY).toBool()??true; }
            set { Storage.SetValue(CONFIRM_CLEARCALL_HISTORY, value); }
        }
        public static bool ConfirmExitFromTray
        {
            get { return Storage.GetValue(CONFIRM_EXIT_FROM_TRAY).toBool()??true; }
            set { Storage.SetValue(CONFIRM_EXIT_FROM_TRAY, value); }
        }
        
        /// <summary>
        /// Reads as true until false is stored under FirstStart.
        /// </summary>
        public static bool IsFirstStart
        {
            get { return Storage.GetValue(FIRST_START).toBool()??true; }
            set { Storage.SetValue(FIRST_START, value); }
        }
        public static string HelpFilePath { get { return defHelpFileName.toPath(); } }
        public static string HelpManagementAudio { get { return defHelpManagementAudio; } }
        public static string HelpManagementVideo { get { return defHelpManagementVideo; } }
        public static string HelpManagementAbout { get { return defHelpManagementAbout; } }
        public static string HelpSessionAudio { get { return defHelpSessionAudio; } }
        public static string HelpSessionVideo { get { return defHelpSessionVideo; } }
        public static string HelpUrl { get { return defHelpUrl; } }
        
        /// <summary>
        /// Used when the stored value converts to null.
        /// </summary>
        const int defaultFullScreenHideInterval = 5000;
        public static int FullScreenHideInterval
        {
            get { return Storage.GetValue(FULL_SCREEN_HIDE_INTERVAL).toInt() ?? defaultFullScreenHideInterval; }
            set { Storage.SetValue(FULL_SCREEN_HIDE_INTERVAL, value); }
        }
        
        #endregion
    }
}
