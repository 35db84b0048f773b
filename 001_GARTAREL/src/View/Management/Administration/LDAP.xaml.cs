/*
 * Hosts the LDAP settings editor, a WPF user control that edits the LDAP settings service returned
 * by ServiceFactory.getLDAPSettingsService(). On the first Loaded event, Initialize builds the two
 * combo item lists, subscribes to the service's state-change event and shows the current refresh
 * status. Every load then runs ReadSettings to copy service values into the fields before Save and
 * Cancel are disabled. Edits re-enable Save and Cancel. Save runs IsValid and then WriteSettings,
 * which pushes everything back through SetSettings, while Cancel re-reads the service. The server
 * string is split into host and port when read and joined again with ":" when written.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.Properties;
using System.Windows.Markup;
using Shared.Model;
using GARTAREL.Extension;
using Shared.Extension;
using Shared.Logger;
using Shared.Events;

namespace GARTAREL.View.Management.Administration
{
    /// <summary>
    /// Representing user control for LDAP management
    /// </summary>
    public partial class LDAP : UserControl
    {


        /// <summary>
        /// One item of combo
        /// </summary>
        public class ComboItem
        {
            /// <summary>
            /// Constructor of ComboItem
            /// </summary>
            /// <param name="_Name">Caption</param>
            /// <param name="_Value">Value</param>
            public ComboItem(String _Name, int _Value)
            {
                // Name is the localized caption and Value is an int that is cast to, or compared
                // with, the numeric value of LDAP_AuthType or LDAP_RefreshInterval.
                Name = _Name;
                Value = _Value;
            }

            /// <summary>
            /// Name caption
            /// </summary>
            public String Name
            {
                get;
                set;
            }

            /// <summary>
            /// Value
            /// </summary>
            public int Value
            {
                get;
                set;
            }
        }

        /// <summary>
        /// For refresh interval combo
        /// </summary>
        private List<ComboItem> ListRefreshInterval;

        /// <summary>
        /// For auth type combo
        /// </summary>
        private List<ComboItem> ListAuthinticationType;

        /// <summary>
        /// Flag for Initialize
        /// </summary>
        private bool m_initialized = false;

        /// <summary>
        /// Constructor,initialize all control in the control 
        /// </summary>
        public LDAP()
        {
            InitializeComponent();
            // Both combos render their ComboItem entries with the shared "ComboData" template
            // resource.
            lcrAuthType.Combo.ItemTemplate = this.FindResource("ComboData") as DataTemplate;
            lcrRefreshInterval.Combo.ItemTemplate = this.FindResource("ComboData") as DataTemplate;
            // One handler serves both combos, and it also fires when FillCombo selects items in
            // code, so every ReadSettings call enables Save and Cancel until the caller disables
            // them again.
            lcrAuthType.Combo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(Combo_OnSelectionChanged);
            lcrRefreshInterval.Combo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(Combo_OnSelectionChanged);
        }

        /// <summary>
        /// Event handler for Loaded event
        /// </summary>
        /// <param name="sender">Object of the sender</param>
        /// <param name="e">Information about the event</param>
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            // Initialize must run before ReadSettings, because FillCombo binds the lists built
            // there. SaveCancelEnable(false) must come last to undo the enabling caused by
            // FillCombo's selection changes.
            Initialize();

            ReadSettings();

            SaveCancelEnable(false);
        }

        /// <summary>
        /// Event OnChanged control data event handler
        /// </summary>
        private void Ler_OnChanged(object sender, EventArgs e)
        {
            SaveCancelEnable(true);
        }


        /// <summary>
        /// Initialize combo box control
        /// </summary>
        private void Initialize()
        {
            try
            {
                // WPF can raise Loaded more than once, for example when the control is re-added to
                // the visual tree. The flag stops the lists from being rebuilt and the state
                // handler from being subscribed twice. It is set before the work, so a failure
                // part-way is not retried on a later load.
                if (m_initialized)
                {
                    return;
                }
                m_initialized = true;

                ListAuthinticationType = new List<ComboItem>();
                ListAuthinticationType.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_AuthenticationType_Basic, (int)LDAP_AuthType.Basic));
                ListAuthinticationType.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_AuthenticationType_None, (int)LDAP_AuthType.None));

                // Each value is cast straight to LDAP_RefreshInterval in WriteSettings and matched
                // against RefreshInterval in FillCombo, so each must equal the numeric value of an
                // enum member. The entry for 0 is paired with the Never caption.
                ListRefreshInterval = new List<ComboItem>();
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_1m, 1));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_5m, 5));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_10m, 10));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_20m, 20));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_30m, 30));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_1h, 60));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_2h, 120));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_3h, 180));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_6h, 360));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_12h, 720));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_1d, 1440));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_1w, 10080));
                ListRefreshInterval.Add(new ComboItem(GARTAREL.Properties.Resources.LDAP_RefreshInterval_Never, 0));

                LDAPSettings settings = ServiceFactory.getLDAPSettingsService();
                // Later status changes reach the label through LDAPStateChange. The call below
                // shows the last known status immediately instead of waiting for an event.
                settings.OnStateChange.EventHandler += LDAPStateChange;

                OnLDAPStateChange(settings.LastRefreshStatus);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Adapts the service event's signature, keeping only the new status and ignoring the
        /// sender and the timestamp.
        /// </summary>
        private void LDAPStateChange(LDAPSettings sender, LDAP_Status p1, DateTime p2)
        {
            OnLDAPStateChange(p1);
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The auth-type combo is read whichever combo raised the event. Basic marks the user
            // field as required, and any other choice clears that flag.
            Object o = lcrAuthType.Combo.SelectedItem;
            if (o != null && o is ComboItem)
            {
                lerUser.Required = (o as ComboItem).Value == (int)LDAP_AuthType.Basic; 
            }
            SaveCancelEnable(true);
        }

        /// <summary>
        /// Enable Save and Cancel button if bEnable=true, disable them otherwise
        /// </summary>
        /// <param name="bEnable">Flag for enable or disable button</param>
        private void SaveCancelEnable(Boolean bEnable)
        {
            btnSave.IsEnabled = bEnable;
            btnCancel.IsEnabled = bEnable;
        }

        /// <summary>
        /// Transfer setting from graphics control to class
        /// </summary>
        /// <returns>state of transferring</returns>
        private bool WriteSettings()
        {
            try
            {
                string ldapServer = lerServer.Text;
                if (lerPort.Text.Length > 0)
                {
                    ldapServer += ":" + lerPort.Text;
                }

                // If a combo has no ComboItem selected, these defaults (None and Never) are what
                // get saved.
                LDAP_AuthType auth = LDAP_AuthType.None;
                LDAP_RefreshInterval interval = LDAP_RefreshInterval.Never;
                
                Object o = lcrAuthType.Combo.SelectedItem;
                if (o != null && o is ComboItem)
                {
                    auth = (LDAP_AuthType)(o as ComboItem).Value;
                }
                o = lcrRefreshInterval.Combo.SelectedItem;
                if (o != null && o is ComboItem)
                {
                    interval = (LDAP_RefreshInterval)(o as ComboItem).Value;
                }
                ServiceFactory.getLDAPSettingsService().SetSettings(
                    chkLDAP.IsChecked.Value, 
                    ldapServer, 
                    lerUser.Text, 
                    lerPassword.Text, 
                    auth, 
                    lerBase.Text, 
                    lerFilter.Text, 
                    interval, 
                    null);

                // Shows Disabled right away after switching LDAP off rather than waiting for a
                // state event.
                if (!chkLDAP.IsChecked.Value)
                {
                    OnLDAPStateChange(LDAP_Status.Disabled);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
                
                // The warning appears only if the service recorded an error; other exceptions are
                // just logged. Returning false keeps Save enabled in OnSaveClick.
                if (!ServiceFactory.getLDAPSettingsService().Error.IsEmpty)
                {
                    WarningManager.ShowModalWarning(GARTAREL.Properties.Resources.Warning_WarningFields, GARTARELApplication.Current.ManagementWindow);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Transfer setting from class to graphic control
        /// </summary>
        private void ReadSettings()
        {
            try
            {
                // FillCombo runs first so that the SelectionChanged side effects happen before the
                // fields are filled.
                FillCombo();
                chkLDAP.IsChecked = ServiceFactory.getLDAPSettingsService().Enable;
                String ldapServer = ServiceFactory.getLDAPSettingsService().Server;
                lerServer.Text = GetHost(ldapServer);
                lerPort.Text = GetPort(ldapServer);
                lerUser.Text = ServiceFactory.getLDAPSettingsService().User;
                lerPassword.Text = ServiceFactory.getLDAPSettingsService().Password;
                lerBase.Text = ServiceFactory.getLDAPSettingsService().Base;
                lerFilter.Text = ServiceFactory.getLDAPSettingsService().Filter;
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Gets host from ldap server string (removes port)
        /// </summary>
        /// <param name="ldapServer">LDAP server url</param>
        /// <returns>Host part</returns>
        private string GetHost(string ldapServer)
        {
            string host = "";
            // -1 means no port separator, so the whole string is the host.
            if (PortSeparatorIndex(ldapServer) == -1)
            {
                host = ldapServer;
            }
            else
            {
                host = ldapServer.Substring(0, PortSeparatorIndex(ldapServer));
            }
            return host;
        }

        /// <summary>
        /// Gets port from ldap server string (default port if none is given)
        /// </summary>
        /// <param name="ldapServer">LDAP server url</param>
        /// <returns>Port part</returns>
        private string GetPort(string ldapServer)
        {
            // The default port is returned when the string has no port separator.
            string port = ServiceFactory.getLDAPSettingsService().defPort;
            if (PortSeparatorIndex(ldapServer) != -1)
            {
                port = ldapServer.Substring(PortSeparatorIndex(ldapServer) + 1);
            }
            return port;
        }

        private static int PortSeparatorIndex(string ldapServer)
        {
            int start = ldapServer.IndexOf("://");
            start = start == -1 ? 0 : start + 3;
            return ldapServer.IndexOf(":", start);
        }

        /// <summary>
        /// LDAP State change event handler
        /// </summary>
        /// <param name="status">New state</param>
        private void OnLDAPStateChange(LDAP_Status status)
        {
            // When LDAP is switched off, the reported status is overridden, so a stale refresh
            // result never shows.
            if (!ServiceFactory.getLDAPSettingsService().Enable)
            {
                status = LDAP_Status.Disabled;
            }
            // Disabled, InProgress and Success show their own localized text. Any other status
            // shows the generic failure caption and reveals the reason panel with the specific
            // message.
            bool ok = (status == LDAP_Status.Disabled || status == LDAP_Status.InProgress || status == LDAP_Status.Success);
            if (ok)
            {
                lblStatus.Text = status.getLocalizedMessage();
            }
            else
            {
                lblStatus.Text = GARTAREL.Properties.Resources.LDAP_Status_Failed;
            }
            pnlReason.Visibility = ok ? Visibility.Collapsed : Visibility.Visible;
            lblReason.Text = status.getLocalizedMessage();
            // Connect is available after a success or a failure, but not while LDAP is off or a
            // refresh is already running.
            btnConnect.IsEnabled = status != LDAP_Status.Disabled && status != LDAP_Status.InProgress;
        }

        /// <summary>
        /// Fill combo box
        /// </summary>
        private void FillCombo()
        {
            // Selects the item whose Value equals the service's current AuthenticathionType. If
            // none matches, the selection is left as it was.
            lcrAuthType.Combo.ItemsSource = ListAuthinticationType;
            foreach (Object item in lcrAuthType.Combo.Items)
            {
                if (item is ComboItem && (item as ComboItem).Value == (int)ServiceFactory.getLDAPSettingsService().AuthenticathionType)
                {
                    lcrAuthType.Combo.SelectedItem = item;
                    break;
                }
            }

            // Selection is matched the same way, against RefreshInterval.
            lcrRefreshInterval.Combo.ItemsSource = ListRefreshInterval;
            foreach (Object item in lcrRefreshInterval.Combo.Items)
            {
                if (item is ComboItem && (item as ComboItem).Value == (int)ServiceFactory.getLDAPSettingsService().RefreshInterval)
                {
                    lcrRefreshInterval.Combo.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Event handler for Save
        /// </summary>
        /// <param name="sender">Object of the sender</param>
        /// <param name="e">Information about the event</param>
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // Invalid input blocks the write entirely and leaves Save and Cancel enabled.
            if (!IsValid())
            {   
                WarningManager.ShowModalWarning(GARTAREL.Properties.Resources.Warning_WarningFields, GARTARELApplication.Current.ManagementWindow);
                return;
            }
            if (WriteSettings())
            {
                SaveCancelEnable(false);
            }
        }

        /// <summary>
        /// When LDAP is off, input is always valid and no field is checked. Otherwise the checks
        /// are combined with &amp;= so all of them run: a valid port, a non-empty valid server URL,
        /// and non-empty base and filter. The user field is checked when Basic auth is selected or
        /// any user text was typed. It must then be non-empty and contain no space, so with typed
        /// text only the space rule can fail. Any exception makes the result false.
        /// </summary>
        private bool IsValid()
        {
            bool valid = true;
            try
            {
                if (!chkLDAP.IsChecked.Value)
                {
                    return valid;
                }

                valid &= lerPort.Text.IsValidPort();
                valid &= lerServer.Text.Length > 0;
                valid &= lerServer.Text.IsValidUrl();
                valid &= lerBase.Text.Length > 0;
                valid &= lerFilter.Text.Length > 0;
                bool userRequired = false;
                ComboItem item = lcrAuthType.Combo.SelectedItem as ComboItem;
                if (item != null && item.Value == (int)LDAP_AuthType.Basic)
                {
                    userRequired = true;
                }
                if (lerUser.Text.Length > 0)
                {
                    userRequired = true;
                }

                if (userRequired)
                {
                    valid &= lerUser.Text.Length > 0 && lerUser.Text.LastIndexOf(" ") == -1;
                }
            }
            catch (Exception)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Enent handler for Cancel
        /// </summary>
        /// <param name="sender">Object of the sender</param>
        /// <param name="e">Information about the event</param>
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            ReadSettings();
            SaveCancelEnable(false);
        }

        /// <summary>
        /// Enent handler for Connect
        /// </summary>
        /// <param name="sender">Object of the sender</param>
        /// <param name="e">Information about the event</param>
        private void OnConnectClick(object sender, RoutedEventArgs e)
        {
            // With unsaved edits pending, Connect only saves and returns, so a second Connect
            // click is needed to start a refresh. The refresh result comes back through the
            // state-change event.
            if (btnSave.IsEnabled)
            {
                OnSaveClick(sender, e);
                return;
            }
            ServiceFactory.getLDAPSettingsService().Refresh();
        }

        /// <summary>
        /// Event OnClick control data event handler
        /// </summary>
        private void Rdo_OnChecked(object sender, RoutedEventArgs e)
        {
            SaveCancelEnable(true);
        }
    }
}
