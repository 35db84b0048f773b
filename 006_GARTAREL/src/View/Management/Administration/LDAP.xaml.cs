/*
 * WPF settings page for the LDAP directory connection, backed by the LDAP settings service. On
 * load, Initialize builds the combo item lists once and subscribes to service state changes.
 * ReadSettings then copies the stored values into the fields, and Save and Cancel are disabled.
 * Edits re-enable Save and Cancel. Save validates the input and writes it back, and Cancel reloads
 * the stored values. The server is stored as one string with an optional port, split when it is
 * read and joined when it is written, and the service's connection status drives the status label
 * and the Connect button.
 */
using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.Extension;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Management.Administration
{
    public partial class LDAP : UserControl
    {

        #region ComboAuthinticationType
        /// <summary>
        /// Pairs localized display text with an enum value cast to int, used by both combos.
        /// </summary>
        public class ComboItem
        {
            public ComboItem(string _Name, int _Value)
            {
                Name = _Name;
                Value = _Value;
            }
            public String Name { get; set; }
            public int Value { get; set; }
        }
        #endregion

        /// <summary>
        /// Null until Initialize; FillCombo binds them as the combo sources.
        /// </summary>
        List<ComboItem> ListRefreshInterval = null;
        List<ComboItem> ListAuthinticationType = null;
        /// <summary>
        /// Prevents a reloaded control from building the lists and subscribing to the service
        /// again.
        /// </summary>
        bool m_initialized = false;

        #region Perssonem Method
        public LDAP()
        {
            InitializeComponent();
            lcrAuthType.Combo.ItemTemplate = this.FindResource("ComboData") as DataTemplate;
            lcrRefreshInterval.Combo.ItemTemplate = this.FindResource("ComboData") as DataTemplate;
            // Both combos share one handler, which always inspects the authentication combo.
            lcrAuthType.Combo.SelectionChanged += new SelectionChangedEventHandler(Combo_OnSelectionChanged);
            lcrRefreshInterval.Combo.SelectionChanged += new SelectionChangedEventHandler(Combo_OnSelectionChanged);
        }

        /// <summary>
        /// Save and Cancel are disabled last, because filling the fields in ReadSettings raises
        /// change handlers that enable them.
        /// </summary>
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            Initialize();
            ReadSettings();
            SaveCancelEnable(false);
        }

        private void Ler_OnChanged(object sender, EventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void Initialize()
        {
            try
            {
                if (m_initialized) return;

                // The flag is set before the work, so a failure partway is logged and not retried.
                m_initialized = true;

                ListAuthinticationType = new List<ComboItem>()
                {
                    new ComboItem(Properties.Resources.LDAP_AuthenticationType_Basic,(int)LDAP_AuthType.LDAP_BINDTYPE_BASIC),
                    new ComboItem(Properties.Resources.LDAP_AuthenticationType_None,(int)LDAP_AuthType.LDAP_BINDTYPE_NONE)
                };
                ListRefreshInterval = new List<ComboItem>()
                {
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_1m,(int)LDAP_RefreshInterval.L1M),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_5m,(int)LDAP_RefreshInterval.L5M),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_10m,(int)LDAP_RefreshInterval.L10M),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_20m,(int)LDAP_RefreshInterval.L20M),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_30m,(int)LDAP_RefreshInterval.L30M),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_1h,(int)LDAP_RefreshInterval.L1H),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_2h,(int)LDAP_RefreshInterval.L2H),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_3h,(int)LDAP_RefreshInterval.L3H),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_6h,(int)LDAP_RefreshInterval.L6H),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_12h,(int)LDAP_RefreshInterval.L12H),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_1d,(int)LDAP_RefreshInterval.L1D),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_1w,(int)LDAP_RefreshInterval.L1W),
                    new ComboItem(Properties.Resources.LDAP_RefreshInterval_Never,(int)LDAP_RefreshInterval.LNEVER)
                };
                // Subscribes first, then shows the current LastRefreshStatus so the label is
                // correct before the next state change.
                ServiceFactory.getLDAPSettingsService().OnStateChange.EventHandler += LDAPStateChange;
                OnLDAPStateChange(ServiceFactory.getLDAPSettingsService().LastRefreshStatus);
            }
            catch (Exception exception)
            {
                Logger.Error(this, exception);
            }
        }

        private void LDAPStateChange(LDAPSettings sender, LDAP_Status p1, DateTime p2)
        {
            OnLDAPStateChange(p1);
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selItem = lcrAuthType.Combo.SelectedItem;
            if (selItem != null && selItem is ComboItem)
            {
                // A user name is required only for basic bind.
                lerUser.Required = (selItem as ComboItem).Value == (int)LDAP_AuthType.LDAP_BINDTYPE_BASIC;
            }
            SaveCancelEnable(true);
        }

        private void SaveCancelEnable(bool bEnable)
        {
            btnSave.IsEnabled = bEnable;
            btnCancel.IsEnabled = bEnable;
        }

        private bool WriteSettings()
        {
            try
            {
                string server = lerServer.Text;
                if (lerPort.Text.Length > 0) server += ":" + lerPort.Text;
                LDAP_AuthType auth = LDAP_AuthType.LDAP_BINDTYPE_NONE;
                LDAP_RefreshInterval refresh = LDAP_RefreshInterval.LNEVER;
                var selItem = lcrAuthType.Combo.SelectedItem;
                if (selItem != null && selItem is ComboItem)
                {
                    auth = (LDAP_AuthType)(selItem as ComboItem).Value;
                }
                selItem = lcrRefreshInterval.Combo.SelectedItem;
                if (selItem != null && selItem is ComboItem)
                {
                    refresh = (LDAP_RefreshInterval)(selItem as ComboItem).Value;
                }

                ServiceFactory.getLDAPSettingsService().SetSettings(chkLDAP.IsChecked.Value, server,
                                                                    lerUser.Text, lerPassword.Text,
                                                                    auth, lerBase.Text, lerFilter.Text,
                                                                    refresh,
                                                                    null);
                // When LDAP is turned off, the status is shown as none at once instead of waiting
                // for a service event.
                if (!chkLDAP.IsChecked.Value)
                    OnLDAPStateChange(LDAP_Status.LDAP_STATUS_NONE);
            }
            catch (Exception exception)
            {
                Logger.Error(this, exception);
                if (ServiceFactory.getLDAPSettingsService().Error.IsEmpty == false)
                {
                    WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, GARTARELApplication.Current.ManagementWindow);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Declared new, so it hides any inherited member of the same name. FillCombo runs first so
        /// the combos show the stored choices.
        /// </summary>
        private new void ReadSettings()
        {
            try
            {
                FillCombo();
                chkLDAP.IsChecked = ServiceFactory.getLDAPSettingsService().Enable;
                string server = ServiceFactory.getLDAPSettingsService().Server;
                lerServer.Text = GetHost(server);
                lerPort.Text = GetPort(server);
                lerUser.Text = ServiceFactory.getLDAPSettingsService().User;
                lerPassword.Text = ServiceFactory.getLDAPSettingsService().Password;
                lerBase.Text = ServiceFactory.getLDAPSettingsService().Base;
                lerFilter.Text = ServiceFactory.getLDAPSettingsService().Filter;
            }
            catch (Exception exception)
            {
                Logger.Error(this, exception);
            }
        }

        /// <summary>
        /// Returns everything before the port colon, or the whole string when there is no port.
        /// </summary>
        private String GetHost(String ldapServer)
        {
            string server = "";
            if (PortSeparatorIndex(ldapServer) == -1) server = ldapServer;
            else server = ldapServer.Substring(0, PortSeparatorIndex(ldapServer));
            return server;
        }


        /// <summary>
        /// Falls back to the service's defPort when the stored server has no port.
        /// </summary>
        private String GetPort(String ldapServer)
        {
            String port = ServiceFactory.getLDAPSettingsService().defPort;
            if (PortSeparatorIndex(ldapServer) != -1)
            {
                port = ldapServer.Substring(PortSeparatorIndex(ldapServer) + 1);
            }
            return port;
        }

        private static int PortSeparatorIndex(String ldapServer)
        {
            int start = ldapServer.IndexOf("://");
            start = start == -1 ? 0 : start + 3;
            return ldapServer.IndexOf(':', start);
        }

        private void OnLDAPStateChange(LDAP_Status status)
        {
            // A disabled service always shows as none, whatever status was passed in.
            if (!ServiceFactory.getLDAPSettingsService().Enable) status = LDAP_Status.LDAP_STATUS_NONE;
            bool OK = status == LDAP_Status.LDAP_STATUS_NONE || status == LDAP_Status.LDAP_STATUS_CHECKING || status == LDAP_Status.LDAP_STATUS_OK;
            // None, checking and OK show their localized text. Any other status shows a generic
            // failure label, with the specific reason shown in the panel below.
            if (OK)
                lblStatus.Text = LocalizeExtension.getLocalizedMessage(status);
            else
                lblStatus.Text = Properties.Resources.LDAP_Status_Failed;
            pnlReason.Visibility = OK ? Visibility.Collapsed : Visibility.Visible;
            lblReason.Text = LocalizeExtension.getLocalizedMessage(status);
            // Connect is enabled for every status except none and checking, so an OK connection
            // can be refreshed again.
            btnConnect.IsEnabled = status != LDAP_Status.LDAP_STATUS_NONE
                && status != LDAP_Status.LDAP_STATUS_CHECKING;
        }

        /// <summary>
        /// Selects the item whose Value equals the stored enum value; if nothing matches, no item
        /// is selected by this code.
        /// </summary>
        private void FillCombo()
        {
            lcrAuthType.Combo.ItemsSource = ListAuthinticationType;
            foreach (var item in lcrAuthType.Combo.Items)
            {
                if (item is ComboItem && (item as ComboItem).Value == (int)ServiceFactory.getLDAPSettingsService().AuthenticathionType)
                {
                    lcrAuthType.Combo.SelectedItem = item;
                    break;
                }
            }

            lcrRefreshInterval.Combo.ItemsSource = ListRefreshInterval;
            foreach (var item in lcrRefreshInterval.Combo.Items)
            {
                if (item is ComboItem && (item as ComboItem).Value == (int)ServiceFactory.getLDAPSettingsService().RefreshInterval)
                {
                    lcrRefreshInterval.Combo.SelectedItem = item;
                    break;
                }
            }
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // An invalid form shows a warning. A failed write leaves Save and Cancel enabled so
            // the edits are not lost.
            if (!IsValid()) WarningManager.ShowModalWarning(Properties.Resources.Warning_WarningFields, GARTARELApplication.Current.ManagementWindow);
            else if (WriteSettings()) SaveCancelEnable(false);
        }

        /// <summary>
        /// A disabled LDAP setting is always valid. A user name is checked when basic bind is
        /// chosen or when any name is typed, and it must contain no space. For example, with no
        /// authentication and the user "a b", the form is invalid. Any exception counts as invalid.
        /// </summary>
        private bool IsValid()
        {
            bool bRtn = true;
            try
            {
                if (chkLDAP.IsChecked == false)
                    return bRtn;

                bRtn &= ValidationExtension.IsValidPort(lerPort.Text);
                bRtn &= lerServer.Text.Length > 0;
                bRtn &= ValidationExtension.IsValidUrl(lerServer.Text);
                bRtn &= lerBase.Text.Length > 0;
                bRtn &= lerFilter.Text.Length > 0;
                bool bUser = false;
                var selItem = lcrAuthType.Combo.SelectedItem as ComboItem;
                if (selItem != null && selItem.Value == (int)LDAP_AuthType.LDAP_BINDTYPE_BASIC)
                {
                    bUser = true;
                }
                if (lerUser.Text.Length > 0) bUser = true;

                if (bUser) bRtn &= lerUser.Text.Length > 0 && lerUser.Text.LastIndexOf(" ") == -1;
            }
            catch (Exception)
            {
                bRtn = false;
            }
            return bRtn;
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // Discards edits by reloading the stored values.
            ReadSettings();
            SaveCancelEnable(false);
        }

        private void OnConnectClick(object sender, RoutedEventArgs e)
        {
            // Unsaved edits are saved instead of triggering a refresh; with nothing pending, the
            // service refreshes using the stored settings.
            if (btnSave.IsEnabled)
                OnSaveClick(sender, e);
            else
                ServiceFactory.getLDAPSettingsService().Refresh();
        }

        private void Rdo_OnChecked(object sender, RoutedEventArgs e)
        {
            // Toggling a radio button counts as an edit.
            SaveCancelEnable(true);
        }
        #endregion
    }
}
