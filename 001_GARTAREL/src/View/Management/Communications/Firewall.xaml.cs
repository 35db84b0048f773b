/*
 * Settings panel that switches between firewall traversal, with servers, credentials and a tunnel
 * mode, and a direct LAN connection through a preferred network interface. The constructor
 * attaches to firewall and networking change events and starts a background reload of interfaces,
 * whose result fills the combo box on the UI dispatcher. Settings are read from the services on
 * first load, and edits enable Save and Cancel. Save writes either the firewall options or the
 * preferred interface, then the FirewallEnabled flag. Static helpers turn interface lists into
 * ComboItem entries ending with an Auto entry whose ID is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller;
using GARTAREL.Extension;
using GARTAREL.Properties;
using GARTAREL.View.Management.Control;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Utils;

namespace GARTAREL.View.Management.Communications
{
    /// <summary>
    /// Interaction logic for Firewall.xaml
    /// </summary>
    public partial class Firewall : UserControl
    {
        /// <summary>
        /// Set on the first Loaded event so settings are read only once; Loaded can fire again when
        /// the control is reattached, which would otherwise overwrite unsaved edits.
        /// </summary>
        private bool isInitialized;

        private List<ComboItem> _NetworkInterfaces = new List<ComboItem>();

        public Firewall()
        {
            InitializeComponent();

            ServiceFactory.getFirewallService().OnStateChange.EventHandler += WPF_OnFirewallStateChange;
            ServiceFactory.getSIPSettingsService().OnNetworkingStateChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;

            // The reload finishes on another thread; if the control is not loaded by then, that
            // fill is skipped and the first ReadSettings fills the combo instead.
            LoadAvailableNetworkInterfaces();
        }

        /// <summary>
        /// A firewall state change only refreshes the status labels, never the editable fields.
        /// </summary>
        void WPF_OnFirewallStateChange(Shared.Model.Firewall sender, FirewallTraversalState param)
        {
            ReadStatus();
        }

        #region Events handlers
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (isInitialized) return;
            isInitialized = true;

            ReadSettings();

            // Assigning the radio buttons and text fields in ReadSettings can raise the change
            // handlers that enable Save and Cancel, so they are switched off afterwards.
            SaveCancelEnable(false);
        }

        private void ReadSettings()
        {
            try
            {
                rdoFirewall.IsChecked = GARTARELApplication.SettingsService.FirewallEnabled;

                // LAN is the inverse of the firewall choice, and Connect is usable only in
                // firewall mode; IsChecked has a value here because it was just assigned from a
                // bool.
                rdoLAN.IsChecked = !rdoFirewall.IsChecked.Value;
                btnConnect.IsEnabled = rdoFirewall.IsChecked.Value;

                lerUser.Text = ServiceFactory.getFirewallService().UserName;
                lerPassword.Text = ServiceFactory.getFirewallService().Password;
                lerServers.Text = ServiceFactory.getFirewallService().Servers;

                rdoAlwaysTunnel.IsChecked = ServiceFactory.getFirewallService().IsAlwaysTunnel;
                // When tunnelling is not forced, the Auto option is checked so that one of the two
                // shows as chosen.
                if (!rdoAlwaysTunnel.IsChecked.Value)
                    rdoAuto.IsChecked = true;

                FillNetworkInterfaces();

                ReadStatus();
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Pushes the service's current server, network type, state and reason into their labels;
        /// the reason label also receives lblStatus. The reason row is visible only when the
        /// firewall is enabled and the reason does not report success.
        /// </summary>
        private void ReadStatus()
        {
            GARTAREL.Controller.Manager.WarningManager.ShowStatus(lblServer, ServiceFactory.getFirewallService().CurrentServer);
            GARTAREL.Controller.Manager.WarningManager.ShowStatus(lblNetType, ServiceFactory.getFirewallService().Type);
            GARTAREL.Controller.Manager.WarningManager.ShowStatus(lblStatus, ServiceFactory.getFirewallService().State);
            GARTAREL.Controller.Manager.WarningManager.ShowStatus(lblReason, ServiceFactory.getFirewallService().Reason, lblStatus);

            Visibility visibility = ServiceFactory.getFirewallService().IsReasonSuccess || !ServiceFactory.getFirewallService().IsEnabled
                                        ? Visibility.Collapsed
                                        : Visibility.Visible;
            lblReasonLabel.Visibility = visibility;
            lblReason.Visibility = visibility;
        }


        /// <summary>
        /// Only firewall mode is checked: servers must be non-empty, and both user and password
        /// must pass IsNoSpaceContains. LAN mode is always valid. Using &amp;= runs every check.
        /// </summary>
        private bool IsValid()
        {
            bool valid = true;

            if (rdoFirewall.IsChecked.Value)
            {
                valid &= !String.IsNullOrEmpty(lerServers.Text);
                valid &= lerUser.Text.IsNoSpaceContains();
                valid &= lerPassword.Text.IsNoSpaceContains();
            }

            return valid;
        }

        private void Ler_OnChanged(object sender, EventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void Rdo_OnChecked(object sender, RoutedEventArgs e)
        {
            // The interface combo is usable only in LAN mode and only when it has entries.
            Combo.IsEnabled = Combo.Items.Count > 0 && rdoLAN.IsChecked.Value;
            SaveCancelEnable(true);
        }

        private void SaveCancelEnable(bool bEnable)
        {
            btnSave.IsEnabled = bEnable;
            btnCancel.IsEnabled = bEnable;
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // Invalid input shows a modal warning and writes nothing.
            if (!IsValid())
            {
                GARTAREL.Controller.Manager.WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, GARTARELApplication.Current.ManagementWindow);
                return;
            }

            Shared.Model.Firewall firewall = ServiceFactory.getFirewallService();
            NetworkSettings networkSettings = ServiceFactory.getNetworkSettingsService();

            bool isFirewallEnabled = rdoFirewall.IsChecked.Value;

            try
            {
                // Firewall mode clears any preferred interface before storing the traversal
                // options. LAN mode stores the selected combo ID, which is empty for the Auto
                // entry or when nothing is selected.
                if (isFirewallEnabled)
                {
                    networkSettings.ResetPreferredNetworkInterface();
                    firewall.SetOptions(lerServers.Text, lerUser.Text, lerPassword.Text, alwaysTunnel: rdoAlwaysTunnel.IsChecked.Value);
                }
                else
                {
                    string interfaceName = SelectedInterface(Combo);
                    ServiceFactory.getNetworkSettingsService().SetPreferredInterface(interfaceName, null);
                }

                // The flag is persisted only after the service call succeeded. On a validation or
                // controller error the handler reports it and returns, leaving Save and Cancel
                // enabled so the user can retry or revert.
                GARTARELApplication.SettingsService.FirewallEnabled = isFirewallEnabled;
            }
            catch (ValidationException validatedEx)
            {
                validatedEx.HandleException(this);
                return;
            }
            catch (ControllerException controllerExcept)
            {
                controllerExcept.HandleException(this);
                return;
            }
            
            btnConnect.IsEnabled = isFirewallEnabled;
            SaveCancelEnable(false);

            // Refreshes the combo so that a reset or new preference is shown.
            FillNetworkInterfaces();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            ReadSettings();
            SaveCancelEnable(false);
        }

        private void OnConnectClick(object sender, RoutedEventArgs e)
        {
            if (!IsValid())
            {
                GARTAREL.Controller.Manager.WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, GARTARELApplication.Current.ManagementWindow);
                return;
            }

            Shared.Model.Firewall firewall = ServiceFactory.getFirewallService();
            bool isFirewallEnabled = rdoFirewall.IsChecked.Value;

            try
            {
                // Unlike Save, this passes true as the fourth argument instead of the tunnel radio
                // state, and leaves the preferred interface unchanged.
                if (isFirewallEnabled)
                    firewall.SetOptions(lerServers.Text, lerUser.Text, lerPassword.Text, true);

                GARTARELApplication.SettingsService.FirewallEnabled = isFirewallEnabled;
                btnConnect.IsEnabled = isFirewallEnabled;

                // A connection is started only in firewall mode; in LAN mode the button just
                // stores the flag.
                if (isFirewallEnabled)
                    firewall.ConnectNow();
            }
            catch (ValidationException validatedEx)
            {
                validatedEx.HandleException(this);
                return;
            }
            catch (ControllerException controllerExcept)
            {
                // Controller errors with the Unknown code are only logged, while other codes go
                // through HandleException; either way Save and Cancel stay as they were.
                if (controllerExcept.ErrorCode == ControllerErrorCode.Unknown)
                {
                    Logger.Error(this, controllerExcept);
                }
                else
                {
                    controllerExcept.HandleException(this);
                }
                return;
            }

            SaveCancelEnable(false);
        }

        private void OnComboNetworksSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SaveCancelEnable(true);
        }

        #endregion

        #region Network Interfaces

        /// <summary>
        /// Builds the display text from the interface name (Key) and description (Value), prefixed
        /// with Device_Unavailable when the name is not among the plugged interfaces. For an
        /// unplugged eth0 described as Ethernet, the result is the Device_Unavailable text, a
        /// space, then eth0 (Ethernet).
        /// </summary>
        public static string GetNetworkInterfaceName(KeyValuePair<string, string> networkInterfacePair)
        {
            string interfaceName = networkInterfacePair.Key;

            if (!String.IsNullOrEmpty(networkInterfacePair.Value))
            {
                interfaceName = interfaceName + " (" + networkInterfacePair.Value + ")";
            }

            if (!NetworkInterfaces.PluggedInterfaces.Contains(networkInterfacePair.Key))
            {
                interfaceName = Properties.Resources.Device_Unavailable + " " + interfaceName;
            }

            return interfaceName;
        }

        /// <summary>
        /// An empty key yields the Auto entry with an empty ID, which SelectedInterface then
        /// returns as the preferred interface.
        /// </summary>
        public static ComboItem MakeComboItem(KeyValuePair<string, string> networkInterfacePair)
        {
            if (networkInterfacePair.Key == "")
            {
                return new ComboItem(Properties.Resources.Device_Auto, "");
            }
            return new ComboItem(GetNetworkInterfaceName(networkInterfacePair), networkInterfacePair.Key);
        }

        /// <summary>
        /// In this name-only overload the display text equals the ID, and it is not marked
        /// unavailable.
        /// </summary>
        public static ComboItem MakeComboItem(string networkInterfaceName)
        {
            if (networkInterfaceName == "")
            {
                return new ComboItem(Properties.Resources.Device_Auto, "");
            }
            return new ComboItem(networkInterfaceName, networkInterfaceName);
        }

        /// <summary>
        /// Keeps input order and appends the Auto entry last.
        /// </summary>
        public static List<ComboItem> CreateComboList(List<KeyValuePair<string, string>> items)
        {
            List<ComboItem> list = new List<ComboItem>();
            foreach (KeyValuePair<string, string> item in items)
            {
                ComboItem newItem = MakeComboItem(item);
                if (newItem != null) list.Add(newItem);
            }

            list.Add(MakeComboItem(new KeyValuePair<string, string>("", "")));

            return list;
        }

        public static List<ComboItem> CreateComboList(List<string> items)
        {
            List<ComboItem> list = new List<ComboItem>();
            foreach (string item in items)
            {
                ComboItem newItem = MakeComboItem(item);
                if (newItem != null) list.Add(newItem);
            }

            list.Add(MakeComboItem(""));

            return list;
        }

        /// <summary>
        /// IDs are compared ignoring case under the current culture; a null item is never
        /// contained.
        /// </summary>
        public static bool IsListContain(List<ComboItem> items, ComboItem cbItem)
        {
            if (cbItem == null) return false;

            foreach (var obj in items)
            {
                if (string.Compare(cbItem.ID, obj.ID, StringComparison.CurrentCultureIgnoreCase) == 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false without selecting when the combo is null or not yet loaded; otherwise it
        /// selects the first entry whose ID matches, ignoring case.
        /// </summary>
        public static bool SelectItem(ComboBox combo, ComboItem cbItem)
        {
            if (combo == null) return false;
            if (!combo.IsLoaded) return false;

            foreach (var obj in combo.Items)
            {
                if (obj is ComboItem && string.Compare((obj as ComboItem).ID, cbItem.ID, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    combo.SelectedItem = obj;
                    return true;
                }
            }

            return false;
        }

        public static string SelectedInterface(ComboBox combo)
        {
            string interfaceName = "";

            if (combo != null && combo.SelectedItem != null)
            {
                interfaceName = (combo.SelectedItem as ComboItem).ID;
            }

            return interfaceName;
        }

        private void FillNetworkInterfaces()
        {
            // Skipped until the control is loaded; ReadSettings and Save call it again later.
            if (!this.IsLoaded) return;

            // Detached while the source and selection are set in code, so those changes do not
            // enable Save and Cancel; it is reattached after the try block, even when an error was
            // logged.
            Combo.SelectionChanged -= OnComboNetworksSelectionChanged;

            try
            {
                if (_NetworkInterfaces != null)
                    _NetworkInterfaces.Clear();

                NetworkSettings networkSettings = ServiceFactory.getNetworkSettingsService();

                // Remote mode lists only plugged interfaces, by name alone; otherwise all
                // available interfaces are listed with their descriptions.
                if (!ServiceFactory.isSupportedRemoteMode())
                {
                    List<KeyValuePair<string, string>> nList = NetworkInterfaces.AvailableInterfaces;
                    _NetworkInterfaces = CreateComboList(nList);
                }
                else
                {
                    _NetworkInterfaces = CreateComboList(NetworkInterfaces.PluggedInterfaces);
                }

                // Search for item to select & add in a case of need.
                ComboItem preferredInterfaceItem = MakeComboItem(new KeyValuePair<string, string>(ServiceFactory.getNetworkSettingsService().PreferredNetworkInterface, ""));

                // A stored preference missing from the list is inserted at the top so it still
                // appears selected, marked unavailable when it is not plugged in. An empty
                // preference maps to the Auto entry, which is already present.
                if (preferredInterfaceItem != null && !IsListContain(_NetworkInterfaces, preferredInterfaceItem))
                {
                    _NetworkInterfaces.Insert(0, preferredInterfaceItem);
                }

                Combo.ItemsSource = _NetworkInterfaces;
                SelectItem(Combo, preferredInterfaceItem);

                Combo.IsEnabled = Combo.Items.Count > 0 && rdoLAN.IsChecked.Value;

                lblActiveLAN.Text = ServiceFactory.getNetworkSettingsService().ActiveNetworkInterface;
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }

            Combo.SelectionChanged += OnComboNetworksSelectionChanged;
        }
        
        /// <summary>
        /// The combo is disabled while interfaces reload; the fill that follows recomputes whether
        /// it is enabled.
        /// </summary>
        void WPF_OnSIPSettingsOrNetworkingStateChange(SIPSettings sender)
        {
            if (IsLoaded)
            {
                Combo.IsEnabled = false;
            }
            LoadAvailableNetworkInterfaces();
        }

        /// <summary>
        /// The reload runs on a new thread so the UI is not blocked, and FillNetworkInterfaces is
        /// posted to the application dispatcher because it touches controls. Nothing starts once
        /// the service factory reports shutdown.
        /// </summary>
        private void LoadAvailableNetworkInterfaces()
        {
            if (ServiceFactory.IsShuttingDown)
                return;

            var loadInterfacesRunner = new System.Threading.ThreadStart(() =>
                {
                    NetworkInterfaces.Reload();

                    System.Threading.ThreadStart postAction =
                        new System.Threading.ThreadStart(FillNetworkInterfaces);
                    System.Windows.Threading.Dispatcher dispatcher = Application.Current.Dispatcher;
                    dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, postAction);
                });

            System.Threading.Thread task = new System.Threading.Thread(loadInterfacesRunner);
            task.Start();
        }

        #endregion
    }
}
