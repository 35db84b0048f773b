/*
 * Exposes the application's settings as static properties, each reading and writing one key
 * through Storage. Getters turn the stored value with toInt or toBool and, when that yields null,
 * fall back to a fixed default, so a missing or unreadable entry never reaches callers, apart from
 * the two nullable bool settings that pass null through. Setters write the value as given, with no
 * range check. The sound and help properties are read-only and are built from resource strings
 * rather than from Storage. CallHistoryWindow reads and writes the confirmation flags to remember
 * a user's "don't ask again" choice.
 */
using GARTAREL.Properties;
using Shared.Extension;

namespace GARTAREL.Controller.Settings
{
	public static class Preferences
	{
		private const string ANSWER_MODE = "GeneralPreferences.AnswerMode";
		private const string RING_TIMEOUT = "GeneralPreferences.RingTimeout";
		private const string BUSY_TIMEOUT = "GeneralPreferences.BusyTimeout";
		private const string RING_TONE = "GeneralPreferences.Ringtone";
		private const string IS_PIP_ON = "GeneralPreferences.IsPipOn";
		private const string NUMBER_CALL_HISTORY = "GeneralPreferences.NumberCallHistory";
		private const string IS_TOP_DURING_CALL = "GeneralPreferences.IsTopDuringCall";
		private const string IS_AUTORUN = "GeneralPreferences.IsAutoRun";

		private const string IS_FIREWALLTRAVERSAL_ENABLED = "GeneralPreferences.FirewallTraversalEnabled";
		private const string IS_SIPREGISTRATION_ENABLED = "GeneralPreferences.SIPRegistrationEnabled";

		private const string CONFIRM_REMOVE_GROUP = "ConfirmRemoveGroup";
		private const string CONFIRM_REMOVE_CONTACT = "ConfirmRemoveContact";
		private const string CONFIRM_REMOVECALL_HISTORY = "ConfirmRemoveCallHistory";
		private const string CONFIRM_CLEARCALL_HISTORY = "ConfirmClearCallHistory";
		private const string CONFIRM_EXIT_FROM_TRAY = "ConfirmExitFromTray";
		private const string FIRST_START = "FirstStart";

		/// <summary>
		/// The default sound names come from resources and are turned into usable paths by toPath
		/// only when a getter runs.
		/// </summary>
		private static readonly string defRingtone = Resources.GeneralPref_defRingtone;

		private static readonly string defOutRingtone = Resources.GeneralPref_defOutRingtone;

		private static readonly string defKeypadBeep = Resources.GeneralPref_defKeypadBeep;

		/// <summary>
		/// The help defaults are brand resource strings; only the help file name goes through
		/// toPath, while the URL-like entries are returned as stored.
		/// </summary>
		private static readonly string defHelpFileName = GARTAREL.Properties.BrandStrings.GeneralPref_defHelpFileName;

		private static readonly string defHelpManagementAudio = GARTAREL.Properties.BrandStrings.GeneralPref_ManagementAudioHelpUrl;

		private static readonly string defHelpManagementAbout = GARTAREL.Properties.BrandStrings.GeneralPref_ManagementAboutHelpUrl;

		private static readonly string defHelpManagementVideo = GARTAREL.Properties.BrandStrings.GeneralPref_ManagementVideoHelpUrl;

		private static readonly string defHelpSessionAudio = GARTAREL.Properties.BrandStrings.GeneralPref_SessionAudioHelpUrl;

		private static readonly string defHelpSessionVideo = GARTAREL.Properties.BrandStrings.GeneralPref_SessionVideoHelpUrl;

		private static readonly string defHelpUrl = GARTAREL.Properties.BrandStrings.GeneralPref_defHelpUrl;

		
		private const string FULL_SCREEN_HIDE_INTERVAL = "FullScreenHideInterval";

		private const int defAnswerMode = 0;

		private const int defRingTimeout = 0;

		private const int defBusyTimeout = 30;

		private const int defNumberCallHistory = 50;

		private const bool defAutoRun = true;

		private const bool defTopDuringCall = false;

		private const bool defIsPipOn = false;

		/// <summary>
		/// Falls back to 0 when no value is stored or it does not convert to an int.
		/// </summary>
		public static int AnswerMode
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.AnswerMode").toInt() ?? 0;
			}
			set
			{
				Storage.SetValue("GeneralPreferences.AnswerMode", value);
			}
		}

		public static int RingTimeout
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.RingTimeout").toInt() ?? 0;
			}
			set
			{
				Storage.SetValue("GeneralPreferences.RingTimeout", value);
			}
		}

		/// <summary>
		/// With nothing stored, the getter returns 30 rather than 0.
		/// </summary>
		public static int BusyTimeout
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.BusyTimeout").toInt() ?? 30;
			}
			set
			{
				Storage.SetValue("GeneralPreferences.BusyTimeout", value);
			}
		}

		/// <summary>
		/// The stored value is checked when read, not when written, so a bad entry set here is
		/// replaced on the next read by the default.
		/// </summary>
		public static string Ringtone
		{
			get
			{
				string text = Storage.GetValue("GeneralPreferences.Ringtone").toString();
				// The stored text wins only if it is non-null and CreateLocalUri gives a non-null
				// result for it; otherwise the default ringtone is turned into a path, so callers
				// always get a value.
				return (text != null && text.CreateLocalUri() != null) ? text : defRingtone.toPath();
			}
			set
			{
				Storage.SetValue("GeneralPreferences.Ringtone", value);
			}
		}

		/// <summary>
		/// Read-only: always the resource default turned into a path, never a stored choice.
		/// </summary>
		public static string OutRingtone
		{
			get
			{
				return defOutRingtone.toPath();
			}
		}

		public static string KeypadBeep
		{
			get
			{
				return defKeypadBeep.toPath();
			}
		}


		public static bool IsPipOn
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.IsPipOn").toBool() ?? false;
			}
			set
			{
				Storage.SetValue("GeneralPreferences.IsPipOn", value);
			}
		}

		/// <summary>
		/// Falls back to 50 entries when nothing usable is stored.
		/// </summary>
		public static int NumberCallHistory
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.NumberCallHistory").toInt() ?? 50;
			}
			set
			{
				Storage.SetValue("GeneralPreferences.NumberCallHistory", value);
			}
		}

		public static bool IsTopDuringCall
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.IsTopDuringCall").toBool() ?? false;
			}
			set
			{
				Storage.SetValue("GeneralPreferences.IsTopDuringCall", value);
			}
		}

		/// <summary>
		/// Unlike the other bool settings in this group, an absent value reads as true.
		/// </summary>
		public static bool IsAutoRun
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.IsAutoRun").toBool() ?? true;
			}
			set
			{
				Storage.SetValue("GeneralPreferences.IsAutoRun", value);
			}
		}
	
		/// <summary>
		/// Returns bool? with no fallback, so callers see null when nothing is stored and must
		/// treat that as a third state.
		/// </summary>
		public static bool? IsFirewallTraversalEnabled
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.FirewallTraversalEnabled").toBool();
			}
			set
			{
				Storage.SetValue("GeneralPreferences.FirewallTraversalEnabled", value);
			}
		}

		public static bool? IsSIPRegistrationEnabled
		{
			get
			{
				return Storage.GetValue("GeneralPreferences.SIPRegistrationEnabled").toBool();
			}
			set
			{
				Storage.SetValue("GeneralPreferences.SIPRegistrationEnabled", value);
			}
		}

		/// <summary>
		/// Every Confirm* setting reads as true until something stores false, so confirmations are
		/// shown by default.
		/// </summary>
		public static bool ConfirmRemoveGroup
		{
			get
			{
				return Storage.GetValue("ConfirmRemoveGroup").toBool() ?? true;
			}
			set
			{
				Storage.SetValue("ConfirmRemoveGroup", value);
			}
		}

		public static bool ConfirmRemoveContact
		{
			get
			{
				return Storage.GetValue("ConfirmRemoveContact").toBool() ?? true;
			}
			set
			{
				Storage.SetValue("ConfirmRemoveContact", value);
			}
		}

		public static bool ConfirmRemoveCallHistory
		{
			get
			{
				return Storage.GetValue("ConfirmRemoveCallHistory").toBool() ?? true;
			}
			set
			{
				Storage.SetValue("ConfirmRemoveCallHistory", value);
			}
		}

		public static bool ConfirmClearCallHistory
		{
			get
			{
				return Storage.GetValue("ConfirmClearCallHistory").toBool() ?? true;
			}
			set
			{
				Storage.SetValue("ConfirmClearCallHistory", value);
			}
		}

		public static bool ConfirmExitFromTray
		{
			get
			{
				return Storage.GetValue("ConfirmExitFromTray").toBool() ?? true;
			}
			set
			{
				Storage.SetValue("ConfirmExitFromTray", value);
			}
		}

		/// <summary>
		/// Reads as true until some caller stores false, so an empty store counts as a first start.
		/// </summary>
		public static bool IsFirstStart
		{
			get
			{
				return Storage.GetValue("FirstStart").toBool() ?? true;
			}
			set
			{
				Storage.SetValue("FirstStart", value);
			}
		}

		/// <summary>
		/// The only help property that goes through toPath; the others return their resource string
		/// unchanged.
		/// </summary>
		public static string HelpFilePath
		{
			get
			{
				return defHelpFileName.toPath();
			}
		}

		public static string HelpManagementAudio
		{
			get
			{
				return defHelpManagementAudio;
			}
		}

		public static string HelpManagementVideo
		{
			get
			{
				return defHelpManagementVideo;
			}
		}

		public static string HelpManagementAbout
		{
			get
			{
				return defHelpManagementAbout;
			}
		}

		public static string HelpSessionAudio
		{
			get
			{
				return defHelpSessionAudio;
			}
		}

		public static string HelpSessionVideo
		{
			get
			{
				return defHelpSessionVideo;
			}
		}

		public static string HelpUrl
		{
			get
			{
				return defHelpUrl;
			}
		}

		public static int FullScreenHideInterval
		{
			get
			{
				// The fallback here is 5000 when nothing usable is stored.
				return Storage.GetValue("FullScreenHideInterval").toInt() ?? 5000;
			}
			set
			{
				Storage.SetValue("FullScreenHideInterval", value);
			}
		}
	}
}
