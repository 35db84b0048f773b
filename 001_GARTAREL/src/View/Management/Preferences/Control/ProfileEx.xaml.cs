/*
 * Code-behind for a device-profile picker that mirrors the media service's profiles in a combo box
 * and lets the user create, rename or delete them. UpdateView rebuilds the item list from
 * MediaController.DeviceProfiles, with an "auto" entry for no profile placed first and the real
 * profiles sorted by name after it. It then reselects the service's ActiveProfile. User selection
 * and each button action write ActiveProfile back to the service and then call UpdateView again,
 * so the combo and the Delete and Rename buttons always follow the service's state. Name
 * validation checks against the same list that backs the combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller.Manager;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Application = System.Windows.Application;
using ValidationError = GARTAREL.Controller.Manager.ValidationError;
namespace GARTAREL.View.Management.Preferences.Control
{
    public partial class ProfileEx
    {
        private static readonly Logger logger = new Logger("GARTAREL.View.Management.Preferences.Control.ProfileEx");

        private bool isInitialized;

        /// <summary>
        /// Backing list for Combo: index 0 always holds the null-profile item, and the rest are
        /// sorted by name. The same instance is reused on every rebuild.
        /// </summary>
        private readonly List<ProfileComboItem> pciProfiles = new List<ProfileComboItem>();
        #region Selected Profiles
        public ProfileComboItem SelectedPciProfile
        {            
            get
            {
                return Combo.SelectedItem as ProfileComboItem;
            }
            set
            {
                Combo.SelectedItem = value;
            }
        }

        /// <summary>
        /// Null both when nothing is selected and when the auto item is selected. Setting null
        /// selects the auto item, because its Profile is null and matches by reference. A profile
        /// with no matching item clears the selection.
        /// </summary>
        public DevProfile SelectedProfile
        {
            get
            {
                return SelectedPciProfile == null
                           ? null
                           : SelectedPciProfile.Profile;
            }
            set
            {                
                SelectedPciProfile = getPciProfileByProfile(value);
            }
        }
        #endregion

        public ProfileEx()
        {
            InitializeComponent();
        }

        #region Events Handler

        private void Profile_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // Loaded can fire again when the control re-enters the visual tree, so the list build
            // and the event subscription happen only once.
            if (isInitialized)
                return;

            isInitialized = true;

            UpdateView();
            Combo.SelectionChangedByUser += Combo_OnSelectionChanged;
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            logger.debug("Combo_OnSelectionChanged");
            MediaController mediaService = ServiceFactory.getMediaService();
            // Choosing the auto item sets ActiveProfile to null.
            mediaService.ActiveProfile = SelectedProfile;
            UpdateButtons();            
        }

        #endregion Events Handler

        private void UpdateView()
        {
            MediaController mediaService = ServiceFactory.getMediaService();

            pciProfiles.Clear();
            foreach (var pr in mediaService.DeviceProfiles)
            {
                pciProfiles.Add(new ProfileComboItem(pr));
            }

            pciProfiles.Sort(new ProfileComparer());
            pciProfiles.Insert(0, new ProfileComboItem(null));
            Combo.ItemsSource = pciProfiles;
            // ItemsSource is given the same list instance each time, so assigning it alone does
            // not make the combo re-read the list; Refresh does.
            Combo.Items.Refresh();
            // Only the auto item means no real profiles exist, so the combo is disabled.
            Combo.IsEnabled = pciProfiles.Count > 1;

            SelectedProfile = mediaService.ActiveProfile;

            UpdateButtons();            
        }

        private void UpdateButtons()
        {
            btnDelete.IsEnabled = SelectedProfile != null;
            btnReneme.IsEnabled = SelectedProfile != null;
        }

        /// <summary>
        /// Returns the first item whose profile is the same reference or equal by
        /// DevProfile.IsEqual, or null if none matches.
        /// </summary>
        private ProfileComboItem getPciProfileByProfile(DevProfile profile)
        {
            foreach (var pciProfile in pciProfiles)
            {
                if (pciProfile.Profile == profile || DevProfile.IsEqual(pciProfile.Profile, profile))
                {
                    return pciProfile;
                }
            }
            return null;
        }

        #region Comer Action handlers

        private void OnBtnCreateClick(object sender, RoutedEventArgs e)
        {
            MediaController mediaService = ServiceFactory.getMediaService();
            string profileName = GetAvailableProfileName(Properties.Resources.New_Profile_Name + " {0}");

            bool resultOk = InputString.Show(
                InputString.Type.CreateProfile,
                Properties.Resources.Create_New_Device_Profile,
                ref profileName,
                ValidateProfileName);
            if (!resultOk)
                return;

            DevProfile profile = mediaService.CreateDeviceProfile(profileName);
            // A new profile starts with the devices that are active right now, and it becomes the
            // active profile before the view is rebuilt.
            profile.AudioIn  = mediaService.ActiveAudioIn;
            profile.AudioOut = mediaService.ActiveAudioOut;
            profile.VideoIn  = mediaService.ActiveVideoIn;

            mediaService.ActiveProfile = profile;

            UpdateView();
        }
        
        private void OnBtnRenameClick(object sender, RoutedEventArgs e)
        {
            MediaController mediaService = ServiceFactory.getMediaService();
            DevProfile profile = SelectedProfile;
            if (profile == null)
                return;

            string name = profile.Name;
            bool resultOk = InputString.Show(
                InputString.Type.RenameProfile,
                Properties.Resources.Rename_Device_Profile,
                ref name,
                ValidateProfileName);
            if (!resultOk)
                return;

            // ProfileComboItem copies the name when it is built, so the rename only shows in the
            // combo after UpdateView rebuilds the items.
            profile.Name = name;
            mediaService.ActiveProfile = profile;

            UpdateView();
        }

        private void OnBtnDeleteClick(object sender, RoutedEventArgs e)
        {
            MediaController mediaService = ServiceFactory.getMediaService();
            DevProfile profile = SelectedProfile;
            if (profile == null)
                return;

            // Deletion goes through the same dialog to confirm, but passes no validator.
            string name = profile.Name;
            bool resultOk = InputString.Show(
                InputString.Type.DeleteProfile,
                Properties.Resources.Delete_Device_Profile,
                ref name);
            if (!resultOk)
                return;

            DevProfile nextProfile = null;
            // Keeps overwriting nextProfile, so it ends as the last real profile in sorted order
            // other than the deleted one. Example: with A, B and C, deleting C picks B and
            // deleting A picks C. With no profiles left it stays null, which selects the auto
            // item.
            foreach (ProfileComboItem item in Combo.Items)
            {
                if (!DevProfile.IsEqual(item.Profile, profile))
                {
                    if (item.Profile != null)
                    {
                        nextProfile = item.Profile;
                    }
                }
            }

            // The active profile moves away before the profile is deleted.
            mediaService.ActiveProfile = nextProfile;
            profile.Delete();
            UpdateView();
        }

        #endregion
        private String GetAvailableProfileName(string pattern)
        {
            string newProfileName = "";
            bool isValidName = true;

            int counter = 0;
            // Tries the counter from 0 upward until a name is free. Example: if
            // "<New_Profile_Name> 0" and "<New_Profile_Name> 1" exist, the result is
            // "<New_Profile_Name> 2".
            do
            {
                newProfileName = string.Format(pattern, counter++);
                isValidName = IsValidProfileName(newProfileName);
            }
            while (!isValidName);

            return newProfileName;
        }

        public bool ValidateProfileName(string name)
        {
            bool result = IsValidProfileName(name);
            if (!result)
            {
                WarningManager.ShowWarning(ValidationError.InvalidProfileName, this);
            }
            return result;
        }

        /// <summary>
        /// Rejects a null or empty name, a name over 40 characters, and any name already in
        /// pciProfiles under a current-culture, case-insensitive match. Because the auto item is in
        /// that list, the Device_Auto text counts as taken too.
        /// </summary>
        public bool IsValidProfileName(string name)
        {
            if (String.IsNullOrEmpty(name))
                return false;

            if (name.Length > 40)
                return false;

            return !isProfileExist(name);
        }

        private bool isProfileExist(string name)
        {
            foreach (ProfileComboItem item in pciProfiles)
            {
                if (item.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        #region ProfileComboItem

        /// <summary>
        /// One combo entry. A null profile stands for the auto choice and shows the Device_Auto
        /// resource text as its name.
        /// </summary>
        public class ProfileComboItem
        {
            public ProfileComboItem(DevProfile profile)
            {
                Profile = profile;
                Name = profile != null ? profile.Name : Properties.Resources.Device_Auto;
            }
            public DevProfile Profile
            {
                get;
                private set;
            }
            public string Name
            {
                get;
                private set;
            }
        } 
        #endregion
    }

    /// <summary>
    /// Orders items with String.Compare, which is culture-sensitive and case-sensitive. It runs
    /// before the auto item is inserted, so that item stays first whatever its text.
    /// </summary>
    class ProfileComparer : IComparer<ProfileEx.ProfileComboItem>
    {
        public int Compare(ProfileEx.ProfileComboItem x, ProfileEx.ProfileComboItem y)
        {
            return String.Compare(x.Name, y.Name);
        }
    }
}
