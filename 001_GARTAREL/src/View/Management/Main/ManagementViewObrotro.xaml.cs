/*
 * Drives a settings view in which a list of buttons on the left chooses the page shown in a tab
 * control. Each list item's Tag holds the name of a tab; choosing an item finds that tab, selects
 * it, and on first use fills its content from one of three lazily created panels. ShowPanel maps a
 * requested management panel to a tag and selects the matching list item. GetCurrentPanel maps the
 * selected tab back to a panel, and the help button uses that result to pick a help address.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.Settings;
using GARTAREL.Extension;
using GARTAREL.View.Management.Preferences;
using Shared.Extension;
using Shared.Model;
using ListBox = System.Windows.Controls.ListBox;
using ListBoxItem = System.Windows.Controls.ListBoxItem;
using GARTAREL.View.Management.ManagementGlobal;
using UserControl = System.Windows.Controls.UserControl;

namespace GARTAREL.View.Management.Main
{
    /// <summary>
    /// Interaction logic for ManagementViewObrotro.xaml
    /// </summary>
    public partial class ManagementViewObrotro : UserControl, IManagementView
    {
        /// <summary>
        /// Panels for the audio, video and about tabs, created on first display and reused
        /// afterwards.
        /// </summary>
        private AudioOptions _audioOptions;
        private VideoOptions _videoOptions;
        private About _about;
        private bool _isInitialized = false;

        public ManagementViewObrotro()
        {
            InitializeComponent();
            Loaded += ManagementViewObrotro_Loaded;
        }

        private void ManagementViewObrotro_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again each time the control re-enters the visual tree, so the
            // first-item default is applied only on the first load.
            if (_isInitialized) return;
            
            _isInitialized = true;

            if (LeftButtonsListBox.SelectedIndex < 0)
            {
                // Choosing the first item when nothing is selected gives the view a starting page.
                LeftButtonsListBox.SelectedIndex = 0;
            }
        }

        private static FrameworkElement GetPanelInstance<T>(ref T panel)
            where T : FrameworkElement, new()
        {
            // Assigns through the ref parameter only when the field is null, so the caller's field
            // keeps the single instance.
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
            }

            return null;
        }

        private void LeftButtonsListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            if (e.AddedItems.Count > 0 && e.AddedItems[0] is ListBoxItem)
            {
                ListBoxItem item = e.AddedItems[0] as ListBoxItem;
                if (item == null) return;

                // The Tag is read as a tab name; a name that resolves to no TabItem leaves the
                // tabs unchanged.
                object oitem = FindName(item.Tag as string);
                TabItem citem = oitem as TabItem;

                if (citem != null)
                {
                    _TabCtrl.SelectedItem = citem;
                    ShowTab(citem);
                }
            }
        }

        private void ShowTab(TabItem item)
        {
            if (item.Content == null)
            {
                FrameworkElement panel = GetPanel(item.Name);
                if (panel != null)
                {
                    item.Content = panel;
                }
            }
        }

        private bool ShowPanel(string name)
        {
            foreach (object oitem in LeftButtonsListBox.Items)
            {
                // Matches on the item's Tag, which is the same tab name the selection handler
                // resolves, and stops at the first match; if nothing matches, the method returns
                // false.
                if ((string)((ListBoxItem)oitem).Tag == name)
                {
                    LeftButtonsListBox.SelectedItem = oitem;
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
                    return ShowPanel("tabAudio");
                case ManagementPanel.VideoSettings:
                    return ShowPanel("tabVideo");
                // SIP settings have no page of their own here and open the about page, as program
                // info does.
                case ManagementPanel.SIPSettings:
                    return ShowPanel("tabAbout");
                case ManagementPanel.ProgramInfo:
                    return ShowPanel("tabAbout");
            }

            return false;
        }

        /// <summary>
        /// Maps the selected tab back to a panel. Because tabAbout always reports ProgramInfo,
        /// SIPSettings is never returned, and no selection or an unknown tab yields
        /// ManagementPanel.Current.
        /// </summary>
        public ManagementPanel GetCurrentPanel()
        {
            TabItem item = _TabCtrl.SelectedItem as TabItem;
            if (item != null)
            {
                switch (item.Name)
                {
                    case "tabAudio": return ManagementPanel.AudioSettings;
                    case "tabVideo": return ManagementPanel.VideoSettings;
                    case "tabAbout": return ManagementPanel.ProgramInfo;
                }
            }

            return ManagementPanel.Current;
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            Window window = this.getParentWindow();
            if (window != null)
            {
                window.Close();
            }
        }

        private void OnHelpButtonClick(object sender, RoutedEventArgs routedEventArgs)
        {
            // Starts from the general help address and switches to a page-specific one for the
            // current panel. If the result is empty, it falls back to the remote help instead of
            // opening a site.
            string url = GARTAREL.Controller.Settings.Preferences.HelpUrl;

            switch (GetCurrentPanel())
            {
                case ManagementPanel.AudioSettings:
                    url = GARTAREL.Controller.Settings.Preferences.HelpManagementAudio;
                    break;
                case ManagementPanel.VideoSettings:
                    url = GARTAREL.Controller.Settings.Preferences.HelpManagementVideo;
                    break;
                case ManagementPanel.SIPSettings:
                case ManagementPanel.ProgramInfo:
                    url = GARTAREL.Controller.Settings.Preferences.HelpManagementAbout;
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
