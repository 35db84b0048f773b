/*
 * Hosts the management tabs and creates each tab's panel only when the tab is shown.
 * TabCtrl_OnSelectionChanged passes a newly selected tab to ShowTab, which asks GetPanel for a
 * panel by the tab's name. GetPanel keeps one lazily built instance per tab in the private fields,
 * except for three information tabs that get a fresh panel on every visit. ShowPanel maps a
 * requested management panel to a tab name, finds the tab by that name and selects it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Shared.Events;
using Shared.Logger;
using Shared.Model.Common;

using GARTAREL.View.Common;
using GARTAREL.View.Management.Administration;
using GARTAREL.View.Management.Communications;
using GARTAREL.View.Management.Environment;
using GARTAREL.View.Management.GeneralPref;
using GARTAREL.View.Management.Preferences;
using UserControl = System.Windows.Controls.UserControl;


namespace GARTAREL.View.Management.Main
{
    /// <summary>
    /// Interaction logic for ManagementView.xaml
    /// </summary>
    public partial class ManagementView : UserControl, IManagementView
    {
        #region Data members

        /// <summary>
        /// Cached panel instances, one per tab, each null until its tab is first shown; the first
        /// three are replaced on every visit rather than reused.
        /// </summary>
        private SysEnvironment _PanelSysEnvironment;
        private DevicesInfo _PanelDevicesInfo;
        private ProgInfo _PanelProgInfo;
        private Connection _PanelConnection;
        private Firewall _PanelFirewall;
        private WebProxy _PanelWebProxy;
        private Conferences _PanelConferences;
        private Network _PanelNetwork;
        private Preferences.Preferences _PanelPreferences;
        private GeneralPref.GeneralPref _PanelGeneralPreferences;
        private LDAP _PanelLDAPSettings;
        private DataSharing _PanelDataSharing;

        #endregion

        #region Construction / Destruction

        public ManagementView()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Members impl

        /// <summary>
        /// Builds the panel through the ref field only when that field is null, so the caller's
        /// field holds the instance and later calls return the same object.
        /// </summary>
        private static FrameworkElement GetPanelInstance<T>(ref T panel)
            where T : FrameworkElement, new ()
        {
            if (panel == null)
            {
                panel = new T();
            }
            return panel;
        }

        /// <summary>
        /// Returns null for any name not listed, which leaves the tab's content untouched.
        /// </summary>
        private FrameworkElement GetPanel(string name)
        {
            switch (name)
            {
                case "tabSIPSettings":
                    return GetPanelInstance<Connection>(ref _PanelConnection);
                case "tabFirewall":
                    return GetPanelInstance<Firewall>(ref _PanelFirewall);
                case "tabWebProxy":
                    return GetPanelInstance<WebProxy>(ref _PanelWebProxy);
                case "tabGeneralPreferences":
                    return GetPanelInstance<GeneralPref.GeneralPref>(ref _PanelGeneralPreferences);
                case "tabNetwork":
                    return GetPanelInstance<Network>(ref _PanelNetwork);
                case "tabSysEnv":
                    // No UI Cache
                    _PanelSysEnvironment = null;
                    // With the field cleared just above, GetPanelInstance always builds a new
                    // panel, so this tab gets a new panel object each time it is shown.
                    return GetPanelInstance<SysEnvironment>(ref _PanelSysEnvironment);
                case "tabDevicesInfo":
                    // No UI Cache
                    _PanelDevicesInfo = null;
                    return GetPanelInstance<DevicesInfo>(ref _PanelDevicesInfo);
                case "tabProgInfo":
                    // No UI Cache
                    _PanelProgInfo = null;
                    return GetPanelInstance<ProgInfo>(ref _PanelProgInfo);
                case "tabPreferences":
                    return GetPanelInstance<Preferences.Preferences>(ref _PanelPreferences);
                case "tabConferences":
                    return GetPanelInstance<Conferences>(ref _PanelConferences);
                case "tabLDAPSettings":
                    return GetPanelInstance<LDAP>(ref _PanelLDAPSettings);
                case "tabDataSharing":
                    return GetPanelInstance<DataSharing>(ref _PanelDataSharing);
            }

            return null;
        }

        #endregion

        #region Events handling

        private void TabCtrl_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            // Only the first newly selected item is used, and only when it is a TabItem; a change
            // that only deselects adds nothing and is ignored.
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is TabItem)
            {
                TabItem item = e.AddedItems[0] as TabItem;
                if (item != null) ShowTab(item);
            }
        }

        #endregion

        #region Public Members impl

        private void ShowTab(TabItem item)
        {
            //Communication Problems: A critical error has occurred in MAC.Explorer, System.NotSupportedException
            if (item.Content == null || item.Name == "tabSysEnv" || item.Name == "tabProgInfo" || item.Name == "tabDevicesInfo")
            {
                // Reached when the tab is empty or is one of the three uncached tabs; those tabs
                // are rebuilt on each selection, in step with GetPanel resetting their fields.
                FrameworkElement panel = GetPanel(item.Name);
                if (panel != null)
                {
                    item.Content = panel;
                }
            }
        }

        private bool ShowPanel(string name)
        {
            // FindName resolves the name in this view's name scope; anything that is not a
            // TabItem, including null, makes the call report false.
            object item = this.FindName(name);

            if (item is TabItem)
            {
                // This only selects the tab; filling its content is left to the selection-change
                // handling.
                _TabCtrl.SelectedItem = item;
                return true;
            }

            return false;
        }
        public bool ShowPanel(ManagementPanel panel)
        {
            // Default, audio and video requests all open the combined preferences tab. Any request
            // with no listed case returns false without changing the selection.
            switch (panel)
            {
                #region Default, AudioSetting, VideoSetting
                case ManagementPanel.Default:
                case ManagementPanel.AudioSettings:
                case ManagementPanel.VideoSettings:
                    return ShowPanel("tabPreferences");
                    #endregion
                    #region SIPSetting
                case ManagementPanel.SIPSettings:
                    return ShowPanel("tabSIPSettings");
                    #endregion
                    #region ProgInfo
                case ManagementPanel.ProgramInfo:
                    return ShowPanel("tabProgInfo");
                    #endregion
            }

            return false;
        }

        #endregion
    }
}
