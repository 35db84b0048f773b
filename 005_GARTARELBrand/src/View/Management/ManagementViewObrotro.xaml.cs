/*
 * Hosts the management screen, where a left-hand list box drives a tab control with tabs named
 * tabAudio, tabVideo and tabAbout. Each list item's Tag holds a tab name, and selecting an item
 * finds that tab by name and selects it. On first display the tab is filled with a panel that is
 * created once and cached in a field. ShowPanel and GetCurrentPanel map between ManagementPanel
 * values and those tab names, and the help button picks a help URL from the current panel.
 */
namespace GARTARELBrand.View.Management
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using GARTAREL.Controller.Common;
    using GARTAREL.Controller.Settings;
    using GARTAREL.Extension;
    using GARTAREL.View.Management;
    using Shared.Extension;
    using Shared.Logger;
    using Shared.Model;

    public partial class ManagementViewObrotro : UserControl, IManagementView
    {
        private AudioOptions _audioOptions;
        private VideoOptions _videoOptions;
        private About _about;

        /// <summary>
        /// Guards the Loaded handler because WPF raises Loaded again each time the control is
        /// re-added to a visual tree.
        /// </summary>
        private bool _isInitialized;

        public ManagementViewObrotro()
        {
            InitializeComponent();
            Loaded += this.ManagementViewObrotro_Loaded;
        }

        private void ManagementViewObrotro_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isInitialized)
            {
                return;
            }

            _isInitialized = true;

            // Selecting the first item raises LeftButtonsListBox_OnSelectionChanged, which shows
            // the first tab when nothing was selected beforehand.
            if (LeftButtonsListBox.SelectedIndex < 0)
            {
                LeftButtonsListBox.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Creates the panel on the first request and stores it through the ref field, so later
        /// calls return the same instance and its state survives tab switches.
        /// </summary>
        private static FrameworkElement GetPanelInstance<T>(ref T panel) where T : FrameworkElement, new()
        {
            return panel ?? (panel = new T());
        }

        private FrameworkElement GetPanel(string name)
        {
            switch (name)
            {
                case "tabAudio":
                    return GetPanelInstance(ref _audioOptions);
                case "tabVideo":
                    return GetPanelInstance(ref _videoOptions);
                case "tabAbout":
                    return GetPanelInstance(ref _about);
                default:
                    // Unknown tab names get no panel, and ShowTab then leaves that tab empty.
                    return null;
            }
        }

        private void LeftButtonsListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this)) { return; }
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is ListBoxItem)
                {
                    var itemselected = e.AddedItems[0] as ListBoxItem;

                    if (itemselected != null)
                    {
                        // The Tag must hold the name of a TabItem declared in this control; if the
                        // name finds no TabItem, the selection changes nothing.
                        var tab = FindName(itemselected.Tag as string);

                        var tabItem = tab as TabItem;

                        if (tabItem != null)
                        {
                            this._TabCtrl.SelectedItem = tabItem;
                            this.ShowTab(tabItem);
                        }
                    }
                }
            }
        }

        private void ShowTab(TabItem item)
        {
            // Content, once set, is kept, so the panel is created only on the first visit to the
            // tab.
            if (item.Content == null)
            {
                FrameworkElement item2 = this.GetPanel(item.Name);
                if (item2 != null)
                    item.Content = item2;
            }
        }
    
        private bool ShowPanel(string name)
        {
            // Every item must be a ListBoxItem or the cast throws; setting SelectedItem raises the
            // selection handler, which selects and fills the tab.
            foreach (object item in LeftButtonsListBox.Items)
            {
                if ((string)((ListBoxItem)item).Tag == name)
                {
                    LeftButtonsListBox.SelectedItem = item;
                    return true;
                }
            }

            return false;
        }

        public bool ShowPanel(ManagementPanel panel)
        {
            switch (panel)
            {
                case ManagementPanel.Default:
                case ManagementPanel.AudioSettings:
                    return this.ShowPanel("tabAudio");
                case ManagementPanel.VideoSettings:
                    return this.ShowPanel("tabVideo");
                // SIPSettings has no tab of its own and opens the about tab, so a later
                // GetCurrentPanel reports ProgramInfo, not SIPSettings.
                case ManagementPanel.SIPSettings:
                case ManagementPanel.ProgramInfo:
                    return this.ShowPanel("tabAbout");
                default:
                    return false;
            }
        }

        public ManagementPanel GetCurrentPanel()
        {
            var tabitem = _TabCtrl.SelectedItem as TabItem;
            if (tabitem != null)
            {
                switch (tabitem.Name)
                {
                    case "tabAudio":
                        return ManagementPanel.AudioSettings;
                    case "tabVideo":
                        return ManagementPanel.VideoSettings;
                    case "tabAbout":
                        return ManagementPanel.ProgramInfo;
                }
            }

            // None is returned when no TabItem is selected or when its name is not one of the
            // three.
            return ManagementPanel.None;
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var window = this.getParentWindow();
            if (window != null)
            {
                window.Close();
            }
        }

        private void OnHelpButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            // Starts from the general help URL and replaces it for known panels; if the chosen URL
            // is null or empty, help is shown through RemoteController instead of opening a site.
            var url = Preferences.HelpUrl;
            switch (GetCurrentPanel())
            {
                case ManagementPanel.AudioSettings:
                    url = Preferences.HelpManagementAudio;
                    break;
                case ManagementPanel.VideoSettings:
                    url = Preferences.HelpManagementVideo;
                    break;
                case ManagementPanel.ProgramInfo:
                    url = Preferences.HelpManagementAbout;
                    break;
            }

            if (string.IsNullOrEmpty(url))
            {
                RemoteController.ShowHelp();
            }
            else
            {
                ServiceFactory.getEngineService().ShowHelpSite(url);
            }
        }
    }
}
