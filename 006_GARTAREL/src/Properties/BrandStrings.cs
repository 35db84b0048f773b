/*
 * Resolves branded display strings by key. Each static property asks GetString for the resource
 * whose name matches the property. GetString tries three resource sources in order: an optional
 * brand assembly, then BrandResources, then Resources, all using Resources.Culture. The brand
 * source is built lazily once through BrandResourceManager and CreateBrandResourceManager. It
 * stays null when LocalFactory reports no brand assembly or that assembly lacks the resource set.
 * Any value found has its {{name}} placeholders filled by ExpandParameters, which looks each name
 * up through GetString again, so one string can embed another.
 */
using System.Resources;
using System.Text.RegularExpressions;
using GARTAREL.Controller;

namespace GARTAREL.Properties
{
    /// <summary>
    /// Provides static methods that expose resources and resource values used throughout the GARTAREL codebase.
    /// </summary>
    public class BrandStrings
    {
        /// <summary>
        /// Matches a placeholder made of two opening braces, an identifier that starts with a
        /// letter or underscore and continues with letters, digits or underscores, then two closing
        /// braces; group 1 captures the bare name. For example, {{app_2}} matches, while {{2app}}
        /// and {{ app }} do not.
        /// </summary>
        public const string ParameterRegex = "{{([a-zA-Z_][a-zA-Z0-9_]*)}}";
        /// <summary>
        /// Each property below passes a literal key equal to its own name to GetString and re-reads
        /// it on every access, so a change to Resources.Culture shows on the next get; the result
        /// is null when no source defines the key.
        /// </summary>
        public static string ApplicationTitle
        {
            get { return GetString("ApplicationTitle"); }
        }

        public static string DualVideoWindowTitle
        {
            get { return GetString("DualVideoWindowTitle"); }
        }

        public static string Environment_ProgInfo_Name
        {
            get { return GetString("Environment_ProgInfo_Name"); }
        }

        public static string Environment_ProgInfo_Name_Local
        {
            get { return GetString("Environment_ProgInfo_Name_Local"); }
        }

        public static string CriticalErrorFormat
        {
            get { return GetString("CriticalErrorFormat"); }
        }

        public static string Warning_NoRemoteConnection
        {
            get { return GetString("Warning_NoRemoteConnection"); }
        }
        
        public static string Tab_LicenseAbsent
        {
            get { return GetString("Tab_LicenseAbsent"); }
        }

        public static string Tab_LicenseExpired
        {
            get { return GetString("Tab_LicenseExpired"); }
        }


        public static string Tab_InitializationMessage
        {
            get { return GetString("Tab_InitializationMessage"); }
        }

        public static string GeneralPref_defHelpFileName
        {
            get { return GetString("GeneralPref_defHelpFileName"); }
        }
        public static string GeneralPref_ManagementAudioHelpUrl
        {
            get { return GetString("GeneralPref_ManagementAudioHelpUrl"); }
        }
        public static string GeneralPref_ManagementAboutHelpUrl
        {
            get { return GetString("GeneralPref_ManagementAboutHelpUrl"); }
        }
        public static string GeneralPref_ManagementVideoHelpUrl
        {
            get { return GetString("GeneralPref_ManagementVideoHelpUrl"); }
        }
        public static string GeneralPref_SessionAudioHelpUrl
        {
            get { return GetString("GeneralPref_SessionAudioHelpUrl"); }
        }
        public static string GeneralPref_SessionVideoHelpUrl
        {
            get { return GetString("GeneralPref_SessionVideoHelpUrl"); }
        }

        public static string GeneralPref_defHelpUrl
        {
            get { return GetString("GeneralPref_defHelpUrl"); }
        }

        public static string Error_ContactAddress
        {
            get { return GetString("Error_ContactAddress"); }
        }

        public static string Tab_RemoteNotConnected
        {
            get { return GetString("Tab_RemoteNotConnected"); }
        }

        public static string Tab_RemoteDisconnected
        {
            get { return GetString("Tab_RemoteDisconnected"); }
        }

        public static string Tab_RemoteRmepMismatch
        {
            get { return GetString("Tab_RemoteRmepMismatch"); }
        }

        public static string Tab_RemoteInitializationPending
        {
            get { return GetString("Tab_RemoteInitializationPending"); }
        }

        public static string Tab_RemoteMoreThanOneSession
        {
            get { return GetString("Tab_RemoteMoreThanOneSession"); }
        }

        public static string Tab_RemoteNotInitialized
        {
            get { return GetString("Tab_RemoteNotInitialized"); }
        }

        public static string Tab_MEHostNotFound
        {
            get { return GetString("Tab_MEHostNotFound"); }
        }

        public static string Tab_SelectedVideoContacts
        {
            get { return GetString("Tab_SelectedVideoContacts");  }
        }

        public static string Tab_SelectedContacts
        {
            get { return GetString("Tab_SelectedContacts"); }
        }

        public static string Tab_EnterAddressMessage
        {
            get { return GetString("Tab_EnterAddressMessage"); }
        }
        

        public static string Notification_Title
        {
            get { return GetString("Notification_Title"); }
        }

        public static string NotificationWindowTitle
        {
            get { return GetString("NotificationWindowTitle"); }
        }

        public static string Notification_UserItemAccept
        {
            get { return GetString("Notification_UserItemAccept"); }
        }

        public static string Notification_UserItemAnswer
        {
            get { return GetString("Notification_UserItemAnswer"); }
        }

        public static string Notification_UserItemIgnore
        {
            get { return GetString("Notification_UserItemIgnore");}
        }

        public static string Notification_UserItemMerge
        {
            get { return GetString("Notification_UserItemMerge"); }
        }

        public static string Notification_UserItemRedirect
        {
            get { return GetString("Notification_UserItemRedirect"); }
        }

        public static string Notification_UserItemRedirectIM
        {
            get { return GetString("Notification_UserItemRedirectIM"); }
        }

        public static string Notification_UserItemRedirectMessage
        {
            get { return GetString("Notification_UserItemRedirectMessage"); }
        }

        public static string Notification_UserItemVideoCallMessage
        {
            get { return GetString( "Notification_UserItemVideoCallMessage"); }
        }

        public static string Notification_UserItemAudioCallMessage
        {
            get { return GetString("Notification_UserItemAudioCallMessage"); }
        }

        public static string Notification_UserItemConferenceCallMessage
        {
            get { return GetString("Notification_UserItemConferenceCallMessage"); }
        }

        public static string Notification_UserItemJoinFrom
        {
            get { return GetString("Notification_UserItemJoinFrom"); }
        }

        public static string Notification_UserItemJoinFromComputer
        {
            get { return GetString("Notification_UserItemJoinFromComputer"); }
        }

        public static string Notification_UserItemJoinFromDoNotDisturb
        {
            get { return GetString("Notification_UserItemJoinFromDoNotDisturb"); }
        }

        public static string NetworkInfo_Statistic
        {
            get { return GetString("NetworkInfo_Statistic"); }
        }

        public static string NetworkInfo_Statistics_NoDataSharing
        {
            get
            {
                return GetString("NetworkInfo_Statistics_NoDataSharing");
            }
        }

        public static string Invite_Title
        {
            get { return GetString("Invite_Title"); }
        }

        public static string Invite_TopHeader
        {
            get { return GetString("Invite_TopHeader"); }
        }

        public static string Invite_SearchLabel
        {
            get { return GetString("Invite_SearchLabel"); }
        }

        public static string LeaveMessageWindow_DefaultTextMessage
        {
            get { return GetString("LeaveMessageWindow_DefaultTextMessage"); }
        }

        public static string ApplicationTitleTabPanel
        {
            get { return GetString("ApplicationTitleTabPanel"); }
        }

        public static string Tab_LicenseExpired_Message
        {
            get { return GetString("Tab_LicenseExpired_Message"); }
        }

        public static string WarningSipRegistrationWindow_Message
        {
            get { return GetString("WarningSipRegistrationWindow_Message"); }
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <returns></returns>
        public static string GetString(string resourceName)
        {
            string overriddenValue = null;
            // The brand assembly's strings take priority over every other source; the
            // null-conditional yields null when BrandResourceManager is null, which lets the
            // lookup fall through to the next source.
            overriddenValue = BrandResourceManager?.GetString(resourceName, Resources.Culture);
            if(overriddenValue == null)
            {
                // Second source, used when the brand assembly is absent or does not define this
                // key.
                overriddenValue = BrandResources.ResourceManager.GetString(resourceName, Resources.Culture);
            }
            if (overriddenValue == null)
            {
                // Last fallback; if this also returns null, GetString returns null without any
                // expansion.
                overriddenValue = Resources.ResourceManager.GetString(resourceName, Resources.Culture);
            }


            if (overriddenValue != null)
            {
                // Placeholders are resolved by calling GetString again, so a nested key goes
                // through the same three-source lookup and has its own placeholders expanded
                // before insertion. Example: if Notification_Title is "{{ApplicationTitle}} alert"
                // and ApplicationTitle is "Main", the result is "Main alert".
                overriddenValue = ExpandParameters(overriddenValue, name => BrandStrings.GetString(name));
            }

            return overriddenValue;
        }

        /// <summary>
        /// Cached brand manager. Null is a valid cached result meaning there is no brand, which is
        /// why creation is tracked by the separate flag below instead of by a null check.
        /// </summary>
        private static ResourceManager brandResourceManager;
        private static bool isBrandResourceManagerCreated;

        /// <summary>
        /// GARTARELBrand.Properties.BrandResources of the brand assembly, null if there is no brand.
        /// </summary>
        private static ResourceManager BrandResourceManager
        {
            get
            {
                if (!isBrandResourceManagerCreated)
                {
                    // The flag is set before creation, so a null result is remembered and the
                    // brand assembly is probed only once.
                    isBrandResourceManagerCreated = true;
                    brandResourceManager = CreateBrandResourceManager("GARTARELBrand.Properties.BrandResources");
                }
                return brandResourceManager;
            }
        }

        /// <summary>
        /// A resource manager over the brand assembly's resources of this name, null if the brand or the resources are absent.
        /// </summary>
        internal static ResourceManager CreateBrandResourceManager(string baseName)
        {
            var brandAssembly = LocalFactory.BrandAssembly;
            // Checking the manifest for "<baseName>.resources" first means a brand assembly
            // without that resource set yields null rather than a manager over resources that are
            // not there, and GetString then falls back to the built-in sources.
            if (brandAssembly == null || brandAssembly.GetManifestResourceInfo(baseName + ".resources") == null)
            {
                return null;
            }
            return new ResourceManager(baseName, brandAssembly);
        }

        public static string ExpandParameters(string value, System.Func<string, string> lookup)
        {
            // Matches are collected from the incoming string once, so text inserted by a
            // replacement is not scanned again within this call.
            MatchCollection parameterMatches = Regex.Matches(value, ParameterRegex);
            foreach (Match m in parameterMatches)
            {
                if (m.Groups.Count > 1)
                {
                    string replacementName = m.Groups[0].Value;
                    string parameterName = m.Groups[1].Value;
                    string parameterValue = lookup(parameterName);

                    // When lookup returns null, the placeholder stays in the text unchanged.
                    // Replace swaps every occurrence of the full {{name}} text, so a placeholder
                    // repeated in the string is fully replaced on its first match, and its later
                    // matches find nothing left.
                    if (parameterValue != null)
                    {
                        value = value.Replace(replacementName, parameterValue);
                    }
                }
            }

            return value;
        }
    }
}
