/*
 * Stores the application's user preferences as values under a per-instance key in the current
 * user's registry hive, and on first run can move an older profile tree into the new location.
 * Initialize must run before any other member, because it opens preferencesProfileRoot, the
 * writable key that SetValue, GetValue and DeleteValue all work against. Those three turn a dotted
 * name into a subkey path plus a value name. The nested static classes wrap fixed dotted names in
 * typed properties that convert the stored object with the toInt and toBool extensions.
 */
using Shared.Logger;
using Shared.Model.Common;
using System;
using Microsoft.Win32;
using GARTAREL.Extension;

namespace GARTAREL.Controller.Settings
{
    public static class Storage
    {
        private static string s_category = "GARTAREL.Controller.Settings.Storage";
        
        /// <summary>
        /// Set true at the end of Initialize whether or not a migration ran; nothing in this class
        /// reads it.
        /// </summary>
        public static bool IsInitialized { get; private set; }
        
        private static string parentRegistryPath = @"Software\";
        /// <summary>
        /// Last path segment of the older profile key; Initialize puts it in place of the tail of
        /// the preferences path to find that key, and UpgradeRegistry deletes the subtree with this
        /// name.
        /// </summary>
        private static string oldProfileName = @"C3Unified";

        /// <summary>
        /// Opened writable in Initialize, or created if absent; every value accessor resolves its
        /// subkeys below this key.
        /// </summary>
        private static RegistryKey preferencesProfileRoot;
        private static RegistryKey oldProfileRoot;

        /// <summary>
        /// Destination of the migration copy, assigned only in the migration branch of Initialize.
        /// </summary>
        private static RegistryKey profileRoot;

        /// <summary>
        /// Copies first and deletes second, so if the copy throws partway the old tree is still in
        /// place; parentDirectory must be the writable key that directly contains the key named by
        /// oldProfileName.
        /// </summary>
        private static void UpgradeRegistry(RegistryKey parentDirectory)
        {
            //make a recursive copy of old root to the new destination
            RecurseCopyKey(oldProfileRoot, profileRoot);

            parentDirectory.DeleteSubKeyTree(oldProfileName);
        }

        /// <summary>
        /// Depth-first copy: a key's values are written before its subkeys are visited, and
        /// CreateSubKey opens an existing destination subkey instead of failing, so same-named
        /// values are overwritten and other values are kept.
        /// </summary>
        private static void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {

            // Copy Registry Values
            foreach (var valueName in sourceKey.GetValueNames())
            {
                object objValue = sourceKey.GetValue(valueName);
                // Passing the kind keeps the stored type, so a DWORD stays a DWORD instead of
                // being re-inferred from the boxed object.
                RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            // For Each subKey 
            // Create a new subKey in destinationKey 
            // Call myself 
            foreach (var sName in sourceKey.GetSubKeyNames())
            {
                RegistryKey sourceSubKey = sourceKey.OpenSubKey(sName);
                RegistryKey destSubKey = destinationKey.CreateSubKey(sName);
                RecurseCopyKey(sourceSubKey, destSubKey);
            }
        }

        /// <summary>
        /// Example with instanceName A\B\P and brand B: the preferences path is Software\A\B\P, the
        /// engine key is Software\MediaEngine, and the old profile path is Software\A\ followed by
        /// oldProfileName. Migration runs only when the preferences or engine key is missing, the
        /// old key exists and the brand equals the literal tested below.
        /// </summary>
        public static void Initialize(string instanceName)
        {
            //Preferences Per Profile
            string prefRegistryPath = parentRegistryPath + instanceName;
            // Opened writable because SetValue and DeleteValue write through this key; the result
            // is null when the key is absent.
            preferencesProfileRoot = Registry.CurrentUser.OpenSubKey(prefRegistryPath, true);
            RegistryKey engineRoot = Registry.CurrentUser.OpenSubKey(parentRegistryPath + "MediaEngine", true);

            //get location of old profile (C3Unified)
            string oldRegistryPath = prefRegistryPath.Remove(prefRegistryPath.LastIndexOf(GARTARELApplicationProperties.ApplicationBrand)) + oldProfileName;
            oldProfileRoot = Registry.CurrentUser.OpenSubKey(oldRegistryPath, true);

            if (preferencesProfileRoot == null || engineRoot == null)
            {
                //Create Preferences key if one doesn't already exist.
                if (preferencesProfileRoot == null)
                {
                    preferencesProfileRoot = Registry.CurrentUser.CreateSubKey(prefRegistryPath);
                }

                // migrate registry from C3Unified to new product key
                if (oldProfileRoot != null && GARTARELApplicationProperties.ApplicationBrand == "C3UnifiedOCS") //just for futureproofing in case new brands are registered
                {
                    // Trimming the last segment twice gives both keys for the copy: Software\A\B\P
                    // becomes Software\A\B, the copy destination, and then Software\A, the parent
                    // from which the old subtree is deleted.
                    string profileRegistryPath = prefRegistryPath.Remove(prefRegistryPath.LastIndexOf('\\'));
                    profileRoot = Registry.CurrentUser.OpenSubKey(profileRegistryPath, true);
                    string parentRegistryDirectoryPath = profileRegistryPath.Remove(profileRegistryPath.LastIndexOf('\\'));
                    // profileRoot is assigned just above because UpgradeRegistry reads it from the
                    // static field, not from an argument.
                    UpgradeRegistry(Registry.CurrentUser.OpenSubKey(parentRegistryDirectoryPath, true));
                }
            }

            IsInitialized = true;
        }

        /// <summary>
        /// Splits at the last dot: Confirm.Width writes value Width under subkey Confirm, A.B.C
        /// writes C under A\B, and a name with no dot goes directly on the preferences key. Missing
        /// subkeys are created. The registry infers the kind from the object: an int becomes a
        /// DWORD, and a bool is stored as its string form.
        /// </summary>
        public static void SetValue(string pathAndName, object value)
        {
            Logger.ThreadDebug(s_category, "SetValue: \t" + pathAndName + "=" + value.toString());

            int ind = pathAndName.LastIndexOf(".");
            if (ind < 0)
            {
                preferencesProfileRoot.SetValue(pathAndName, value);
            }
            else
            {
                string name = pathAndName.Substring(ind + 1);
                string path = pathAndName.Substring(0, ind);
                path = path.Replace('.', '\\');
                RegistryKey key = preferencesProfileRoot.CreateSubKey(path);
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Resolves the name as SetValue does and returns the stored object, or null when the value
        /// is absent. Because CreateSubKey is used, reading a name whose subkey does not exist yet
        /// creates that empty subkey.
        /// </summary>
        public static object GetValue(string pathAndName)
        {
            object val = null;
            int ind = pathAndName.LastIndexOf(".");
            if (ind < 0)
            {
                val = preferencesProfileRoot.GetValue(pathAndName);
            }
            else
            {
                string name = pathAndName.Substring(ind + 1);
                string path = pathAndName.Substring(0, ind);
                path = path.Replace('.', '\\');
                RegistryKey key = preferencesProfileRoot.CreateSubKey(path);
                val = key.GetValue(name);
            }

            Logger.ThreadDebug(s_category, "GetValue: \t" + pathAndName + "=" + val.toString());
            return val;
        }

        /// <summary>
        /// The subkey is only opened here, not created, so a path that was never written leaves the
        /// registry unchanged; the false argument turns a missing value into a no-op.
        /// </summary>
        public static void DeleteValue(string pathAndName)
        {
            Logger.ThreadDebug(s_category, "DeleteValue: \t" + pathAndName);

            int ind = pathAndName.LastIndexOf(".");
            if (ind < 0)
            {
                preferencesProfileRoot.DeleteValue(pathAndName, false);
            }
            else
            {
                string name = pathAndName.Substring(ind + 1);
                string path = pathAndName.Substring(0, ind);
                path = path.Replace('.', '\\');
                RegistryKey key = preferencesProfileRoot.OpenSubKey(path, true);
                if (key != null)
                {
                    key.DeleteValue(name, false);
                }
            }
        }

        /// <summary>
        /// Confirm window geometry, one value each under the Confirm subkey; a getter yields null
        /// when the value is missing or its text does not parse as an integer, e.g. a stored DWORD
        /// 640 reads back as 640.
        /// </summary>
        public static class Confirm
        {
            const string WIDTH = "Confirm.Width";
            const string HEIGHT = "Confirm.Height";
            const string TOP = "Confirm.Top";
            const string LEFT = "Confirm.Left";

            public static int? Width
            {
                get { return GetValue(WIDTH).toInt(); }
                // A null assignment reaches RegistryKey.SetValue, which throws
                // ArgumentNullException for a null value.
                set { SetValue(WIDTH, value); }
            }

            public static int? Height
            {
                get { return GetValue(HEIGHT).toInt(); }
                set { SetValue(HEIGHT, value); }
            }

            public static int? Top
            {
                get { return GetValue(TOP).toInt(); }
                set { SetValue(TOP, value); }
            }

            public static int? Left
            {
                get { return GetValue(LEFT).toInt(); }
                set { SetValue(LEFT, value); }
            }
        }
        
        /// <summary>
        /// Same pattern, but the subkey is SessionWindow, so renaming the constants moves where
        /// values live.
        /// </summary>
        public static class Session
        {
            const string WIDTH = "SessionWindow.Width";
            const string HEIGHT = "SessionWindow.Height";
            const string TOP = "SessionWindow.Top";
            const string LEFT = "SessionWindow.Left";

            public static int? Width
            {
                get { return GetValue(WIDTH).toInt(); }
                set { SetValue(WIDTH, value); }
            }
            
            public static int? Height
            {
                get { return GetValue(HEIGHT).toInt(); }
                set { SetValue(HEIGHT, value); }
            }

            public static int? Top
            {
                get { return GetValue(TOP).toInt(); }
                set { SetValue(TOP, value); }
            }

            public static int? Left
            {
                get { return GetValue(LEFT).toInt(); }
                set { SetValue(LEFT, value); }
            }
        }

        public static class Warning
        {
            const string WIDTH = "WarningWindow.Width";
            const string HEIGHT = "WarningWindow.Height";
            const string TOP = "WarningWindow.Top";
            const string LEFT = "WarningWindow.Left";

            public static int? Width
            {
                get { return GetValue(WIDTH).toInt(); }
                set { SetValue(WIDTH, value); }
            }

            public static int? Height
            {
                get { return GetValue(HEIGHT).toInt(); }
                set { SetValue(HEIGHT, value); }
            }

            public static int? Top
            {
                get { return GetValue(TOP).toInt(); }
                set { SetValue(TOP, value); }
            }

            public static int? Left
            {
                get { return GetValue(LEFT).toInt(); }
                set { SetValue(LEFT, value); }
            }
        }

        public static class DualVideo
        {
            const string WIDTH = "DualVideoWindow.Width";
            const string HEIGHT = "DualVideoWindow.Height";
            const string TOP = "DualVideoWindow.Top";
            const string LEFT = "DualVideoWindow.Left";

            public static int? Width
            {
                get { return GetValue(WIDTH).toInt(); }
                set { SetValue(WIDTH, value); }
            }
            
            public static int? Height
            {
                get { return GetValue(HEIGHT).toInt(); }
                set { SetValue(HEIGHT, value); }
            }

            public static int? Top
            {
                get { return GetValue(TOP).toInt(); }
                set { SetValue(TOP, value); }
            }

            public static int? Left
            {
                get { return GetValue(LEFT).toInt(); }
                set { SetValue(LEFT, value); }
            }
        }
        
        public static class AddressBook
        {
            const string WIDTH = "AddressBook.Width";
            const string HEIGHT = "AddressBook.Height";
            const string TOP = "AddressBook.Top";
            const string LEFT = "AddressBook.Left";

            public static int? Width
            {
                get { return GetValue(WIDTH).toInt(); }
                set { SetValue(WIDTH, value); }
            }
            
            public static int? Height
            {
                get { return GetValue(HEIGHT).toInt(); }
                set { SetValue(HEIGHT, value); }
            }

            public static int? Top
            {
                get { return GetValue(TOP).toInt(); }
                set { SetValue(TOP, value); }
            }

            public static int? Left
            {
                get { return GetValue(LEFT).toInt(); }
                set { SetValue(LEFT, value); }
            }
        }

        public static class Management
        {
            const string WIDTH = "ManagementWindow.Width";
            const string HEIGHT = "ManagementWindow.Height";
            const string TOP = "ManagementWindow.Top";
            const string LEFT = "ManagementWindow.Left";

            public static int? Width
            {
                get { return GetValue(WIDTH).toInt(); }
                set { SetValue(WIDTH, value); }
            }
            
            public static int? Height
            {
                get { return GetValue(HEIGHT).toInt(); }
                set { SetValue(HEIGHT, value); }
            }

            public static int? Top
            {
                get { return GetValue(TOP).toInt(); }
                set { SetValue(TOP, value); }
            }

            public static int? Left
            {
                get { return GetValue(LEFT).toInt(); }
                set { SetValue(LEFT, value); }
            }
        }


        /// <summary>
        /// Runtime state; unlike the geometry classes, every getter supplies a fixed default when
        /// the value is missing or unparseable.
        /// </summary>
        public static class ActualState
        {
            const string LICENSEMODE = "ActualState.LicenseMode";
            const string RESTARTMODE = "ActualState.RestartMode";
            const string ERRORCODE = "ActualState.ErrorCode";
            const string LANGUAGE = "ActualState.Language";
            const string CONSTRAINEDMODE = "ActualState.ConstrainedMode";
            const string PRESENCE = "ActualState.Presence";
            public static LicenseMode LicenseMode
            {
                // Enums are stored as their integer value and cast back; a stored number with no
                // named member still casts without error.
                get { return (LicenseMode)(GetValue(LICENSEMODE).toInt() ?? (int)LicenseMode.Activated); }
                set { SetValue(LICENSEMODE, (int)value); }
            }

            public static RestartMode RestartMode
            {
                get { return (RestartMode)(GetValue(RESTARTMODE).toInt() ?? (int)RestartMode.Deny); }
                set { SetValue(RESTARTMODE, (int)value); }
            }
    
            public static ControllerErrorCode ErrorCode
            {
                get { return (ControllerErrorCode)(GetValue(ERRORCODE).toInt() ?? 0); }
                set { SetValue(ERRORCODE, (int)value); }
            }

            public static int LanguageID
            {
                get { return GetValue(LANGUAGE).toInt() ?? 1033; }
                set { SetValue(LANGUAGE, value); }
            }

            public static bool ConstrainedMode
            {
                // Written as a bool, which the registry stores as the string True or False for
                // bool.TryParse to read back; a DWORD 1 would parse as null and give false.
                get { return GetValue(CONSTRAINEDMODE).toBool() ?? false; }
                set { SetValue(CONSTRAINEDMODE, value); }
            }

            public static int Presence
            {
                get { return GetValue(PRESENCE).toInt() ?? 0; }
                set { SetValue(PRESENCE, value); }
            }
        }

        /// <summary>
        /// One enum value stored as an int under the RemoteConnection subkey, read back as 0 when
        /// absent.
        /// </summary>
        public static class RemoteConnection
        {
            const string REMOTECONNECTIONCODE = "RemoteConnection.Code";

            public static RemoteConnectionCode Code
            {
                get { return (RemoteConnectionCode)(GetValue(REMOTECONNECTIONCODE).toInt() ?? 0); }
                set { SetValue(REMOTECONNECTIONCODE, (int)value); }
            }
        }
    }
}
