/*
 * View model for a SIP connection settings form. It copies the SIP settings, network settings and
 * engine session state into bindable properties, and writes them back through Save and Register.
 * The constructor subscribes to settings and engine events and reads the current state. Editable
 * setters call SettingChanged, which sets IsChanged only when internalUpdateCount is zero. Reads
 * run inside InternalUpdate, so values that come from the model are not counted as user edits.
 * UpdateCommands recomputes which commands are enabled. Save and Register both go through
 * ApplySettings, which validates with IsValid and reports failures through the callback
 * properties.
 */
using System;
using System.Windows;

using Shared.View.ViewModel;

using Shared.Events;
using Shared.Model;
using Shared.Model.Common;

using Shared.Common;
using Shared.Logger;
using Shared.Extension;

namespace Shared.View.ViewModel.Management.Communications
{
    public class ConnectionViewModel : ViewModelObject
    {
        #region Public Event Declaration
        /// <summary>
        /// Event occurs during the settings validation errors.
        /// </summary>
        public Action<ValidationError> OnValidationError { get; set; }

        /// <summary>
        /// Event occurs during the settings apply ValidationException.
        /// </summary>
        public Action<ValidationException> OnValidationException { get; set; }

        /// <summary>
        /// Event occurs during the settings apply ControllerException.
        /// </summary>
        public Action<ControllerException> OnControllerException { get; set; }

        /// <summary>
        /// Event occurs after successful settings apply.
        /// </summary>
        public Func<IErrorsContainer, bool> OnSettingsApplied { get; set; }

        /// <summary>
        /// Indicates whether the display name should be validated.
        /// </summary>
        public bool ValidateDisplayName { get; set; }
        #endregion

        #region Public attributes

        /// <summary>
        /// Indicates whether the some settings have been modified.
        /// </summary>
        public bool IsChanged
        {
            get { return GetValue<Boolean>("IsChanged", false); }
            set
            {
                // The setter only reacts when SetValue returns true. UpdateCommands then keeps the
                // Save and Cancel enablement in step with this flag.
                if (SetValue("IsChanged", value))
                {
                    UpdateCommands();
                }
            }
        }
        #endregion

        #region Settings attributes
        /// <summary>
        /// Indicates whether the client should be registered to SIP server for calls.
        /// </summary>
        public bool IsRegistrationEnabled
        {
            get { return GetValue<Boolean>("IsRegistrationEnabled", false); }
            set { if (SetValue("IsRegistrationEnabled", value)) SettingChanged(); }
        }

        /// <summary>
        /// Display name of the client.
        /// </summary>
        public String DisplayName
        {
            get { return GetValue<String>("DisplayName", String.Empty); }
            set { if (SetValue("DisplayName", value)) SettingChanged(); }
        }

        /// <summary>
        /// SIP address of the client on SIP server.
        /// </summary>
        public String SignInAddress
        {
            get { return GetValue<String>("SignInAddress", String.Empty); }
            set
            {
                // The value is trimmed, so it must not be null. A new sign-in address also
                // re-derives RegistrarName through UpdateRegistrar. That fires RegistrarName's own
                // SettingChanged before this one.
                if (SetValue("SignInAddress", value.Trim()))
                {
                    UpdateRegistrar();
                    SettingChanged();
                }
            }
        }

        /// <summary>
        /// SIP address of of the SIP Registrar.
        /// </summary>
        public String RegistrarName
        {
            get { return GetValue<String>("RegistrarName", String.Empty); }
            set { if (SetValue("RegistrarName", value.Trim())) SettingChanged(); }
        }

        /// <summary>
        /// List of protocol types.
        /// </summary>
        public Array ServerTypes
        {
            // Builds a fresh array of every SIPCompatibilityMode value on each read, for a
            // selection list to bind to.
            get { return Enum.GetValues(typeof(NetworkSettings.SIPCompatibilityMode)); }
        }

        /// <summary>
        /// Selected protocol type.
        /// </summary>
        public NetworkSettings.SIPCompatibilityMode ServerType
        {
            get { return GetValue<NetworkSettings.SIPCompatibilityMode>("ServerType", NetworkSettings.SIPCompatibilityMode.Standard); }
            set { if (SetValue("ServerType", value)) SettingChanged(); }
        }

        /// <summary>
        /// Authentication user name to register at SIP server.
        /// </summary>
        public String UserName
        {
            get { return GetValue<String>("UserName", String.Empty); }
            set { if (SetValue("UserName", value)) SettingChanged(); }
        }

        /// <summary>
        /// Authentication password to register at SIP server.
        /// </summary>
        public String Password
        {
            get { return GetValue<String>("Password", String.Empty); }
            set { if (SetValue("Password", value)) SettingChanged(); }
        }

        /// <summary>
        /// Indicates whether the client should register to SIP server using default DNS settings.
        /// </summary>
        public Boolean IsServerAutomatic
        {
            get { return GetValue<Boolean>("IsServerAutomatic", true); }
            set
            {
                // Together with IsServerManual this behaves like a radio pair. Setting one to true
                // clears the other and counts as a change. Setting it to false does nothing beyond
                // storing the value. For example, IsServerManual = true sets IsServerAutomatic =
                // false. That inner setter sees false, so it neither recurses nor calls
                // SettingChanged.
                if (SetValue("IsServerAutomatic", value))
                {
                    if (value)
                    {
                        IsServerManual = false; 
                        SettingChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether the client should register to SIP server using manual SIP server settings.
        /// </summary>
        public Boolean IsServerManual
        {
            get { return GetValue<Boolean>("IsServerManual", false); }
            set
            {
                if (SetValue("IsServerManual", value))
                {
                    if (value)
                    {
                        IsServerAutomatic = false; 
                        SettingChanged();
                    }
                }
            }
        }

        /// <summary>
        /// SIP server address for manual registration.
        /// </summary>
        public String ServerName
        {
            get { return GetValue<String>("ServerName", String.Empty); }
            // Trimmed, so null must not be passed. An empty name is allowed here, and IsValid
            // decides whether it is acceptable.
            set { if (SetValue("ServerName", value.Trim())) SettingChanged(); }
        }

        /// <summary>
        /// Alternative SIP server address for manual registration.
        /// </summary>
        public string AltServerName
        {
            get { return GetValue<String>("AltServerName", String.Empty); }
            set { if (SetValue("AltServerName", value.Trim())) SettingChanged(); }
        }
        #endregion

        /// <summary>
        /// Indicates whether the client should register to SIP server using TLS transport.
        /// </summary>
        public bool IsProtocolTLS
        {
            get { return GetValue<Boolean>("IsProtocolTLS", false); }
            set { if (SetValue("IsProtocolTLS", value)) SettingChanged(); }
        }

        /// <summary>
        /// Indicates whether the client should register to SIP server using TCP transport.
        /// </summary>
        public bool IsProtocolTCP
        {
            get { return GetValue<Boolean>("IsProtocolTCP", false); }
            set { if (SetValue("IsProtocolTCP", value)) SettingChanged(); }
        }

        /// <summary>
        /// Indicates whether the client should register to SIP server using UDP transport.
        /// </summary>
        public bool IsProtocolUDP
        {
            get { return GetValue<Boolean>("IsProtocolUDP", true); }
            set { if (SetValue("IsProtocolUDP", value)) SettingChanged(); }
        }

        /// <summary>
        /// Indicates whether the client should encrypt sent media.
        /// </summary>
        public bool IsEncryptionRequired
        {
            get { return GetValue<Boolean>("IsEncryptionRequired", false); }
            set
            {
                // One of three mutually exclusive encryption flags. Only a true value clears the
                // other two through the chained assignment. The cleared setters receive false, so
                // they make no further calls.
                if (SetValue("IsEncryptionRequired", value))
                {
                    if (value)
                    {
                        IsEncryptionBestEffort = IsEncryptionNotOffered = false;
                        SettingChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether the client should try to encrypt sent media.
        /// </summary>
        public bool IsEncryptionBestEffort
        {
            get { return GetValue<Boolean>("IsEncryptionBestEffort", false); }
            set
            {
                if (SetValue("IsEncryptionBestEffort", value))
                {
                    if (value)
                    {
                        IsEncryptionRequired = IsEncryptionNotOffered = false;
                        SettingChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether the client shouldn't encrypt sent media.
        /// </summary>
        public bool IsEncryptionNotOffered
        {
            get { return GetValue<Boolean>("IsEncryptionNotOffered", true); }
            set
            {
                if (SetValue("IsEncryptionNotOffered", value))
                {
                    if (value)
                    {
                        IsEncryptionRequired = IsEncryptionBestEffort = false;
                        SettingChanged();
                    }
                }
            }
        }

        #region Status attributes

        /// <summary>
        /// The status properties below have private setters and are written only by
        /// ReadConnectionStatus and ReadActiveSession. None of them calls SettingChanged, so status
        /// updates never mark the form as changed.
        /// </summary>
        public SIPRegistrationState RegistrationState
        {
            get
            {
                return GetValue<SIPRegistrationState>("RegistrationState", SIPRegistrationState.Disabled);
            }
            private set
            {
                SetValue("RegistrationState", value);
            }
        }

        public SIPRegistrationReasonCode RegistrationReason
        {
            get
            {
                return GetValue<SIPRegistrationReasonCode>("RegistrationReason", SIPRegistrationReasonCode.UnknownReason);
            }
            private set
            {
                SetValue("RegistrationReason", value);
            }
        }

        public bool IsRegistered
        {
            get
            {
                return GetValue<Boolean>("IsRegistered", false);
            }
            private set
            {
                SetValue("IsRegistered", value);
            }
        }

        public bool IsReasonError
        {
            get
            {
                return GetValue<Boolean>("IsReasonError", false);
            }
            private set
            {
                SetValue("IsReasonError", value);
            }
        }

        public bool IsConnectionSecured
        {
            get
            {
                return GetValue<Boolean>("IsConnectionSecured", false);
            }
            private set
            {
                SetValue("IsConnectionSecured", value);
            }
        }

        public bool IsSessionActive
        {
            get
            {
                return GetValue<Boolean>("IsSessionActive", false);
            }
            private set
            {
                // A session starting or ending changes whether Save and Register are allowed, so
                // the commands are refreshed.
                if (SetValue("IsSessionActive", value))
                {
                    UpdateCommands();
                }
            }
        }
        #endregion

        /// <summary>
        /// Save runs SaveSettings and Register runs RegisterClient. Both apply the form through
        /// ApplySettings, and each clears IsChanged only on success.
        /// </summary>
        public ViewModelCommand Save { get { return CreateCommand("Save", param => this.SaveSettings()); } }

        public ViewModelCommand Cancel { get { return CreateCommand("Cancel", param => this.CancelSettings()); } }

        public ViewModelCommand Register { get { return CreateCommand("Register", param => this.RegisterClient()); } }

        /// <summary>
        /// ShowCertificate's enabled state is set in UpdateCommands from the registration, security
        /// and certificate state.
        /// </summary>
        public ViewModelCommand ShowCertificate { get { return CreateCommand("ShowCertificate"); } }

        /// <summary>
        /// Nesting depth of InternalUpdate calls. Any nonzero value means properties are being
        /// filled from the model, and SettingChanged then leaves IsChanged alone.
        /// </summary>
        private Int32 internalUpdateCount = 0;

        public ConnectionViewModel()
        {
            SIPSettings settings = Model.ServiceFactory.getSIPSettingsService();
            // Registration, settings and networking events each refresh part of the form. Session
            // creation and removal on the engine refresh IsSessionActive.
            settings.OnRegistrationStateChange.EventHandler += this.WPF_OnRegistrationStateChange;
            settings.OnSIPSettingsChange.EventHandler += this.WPF_OnSIPSettingsChange;
            settings.OnNetworkingStateChange.EventHandler += this.WPF_OnNetworkingStateChange;

            Engine engine = Model.ServiceFactory.getEngineService();
            engine.OnSessionCreated.EventHandler += this.OnSessionChanged;
            engine.OnSessionRemoved.EventHandler += this.OnSessionChanged;

            ReadActiveSession();
            // ReadSIPSettings runs here outside InternalUpdate, so its setters do mark IsChanged.
            // The next line resets the flag so that a freshly opened form shows no pending edits.
            ReadSIPSettings();

            IsChanged = false;
        }

        /// <summary>
        /// Reads whether a session is currently active.
        /// </summary>
        private void ReadActiveSession()
        {
            // Skips reading when the service factory is not initialized or is shutting down. The
            // event handlers below use the same check.
            if (!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
            {
                return;
            }

            // The count argument passed by InternalUpdate is not used by these lambdas.
            InternalUpdate(count => IsSessionActive = ServiceFactory.getEngineService().ActiveSession != null);
        }

        private void OnSessionChanged(Shared.Model.Engine sender, Shared.Model.Session session)
        {
            this.ReadActiveSession();
        }

        private void WPF_OnRegistrationStateChange(SIPSettings sender)
        {
            if (!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
            {
                return;
            }

            InternalUpdate(count =>
            {
                // Status and transport flags are always refreshed. IsRegistrationEnabled and the
                // server fields are reread only when the registrar state is Disabled. In other
                // states, any edits the user has made to them stay on screen.
                ReadConnectionStatus();
                ReadTransportProtocol();

                if (sender.RegistrarState == SIPRegistrationState.Disabled)
                {
                    IsRegistrationEnabled = sender.IsRegistationEnabled;
                    ReadServerSettings();
                }
            });
        }

        private void WPF_OnSIPSettingsChange(SIPSettings sender)
        {
            if (!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
            {
                return;
            }

            // The whole form is reloaded from the settings service and IsChanged is cleared. Any
            // unsaved user edits are replaced by the model's values.
            InternalUpdate(count => ReadSIPSettings());
            IsChanged = false;
        }

        private void WPF_OnNetworkingStateChange(Shared.Model.SIPSettings sender)
        {
            InternalUpdate(count =>
            {
                // ReadUserInfo resets DisplayName and SignInAddress. Through the SignInAddress
                // setter, RegistrarName is derived again as well.
                ReadConnectionStatus();
                ReadUserInfo();
            });
        }

        /// <summary>
        /// The order matters for the registrar. ReadUserInfo sets SignInAddress, whose setter
        /// derives RegistrarName, so RegistrarName is never read from the settings directly. Any
        /// exception is logged and swallowed, and fields not yet reached keep their previous
        /// values.
        /// </summary>
        private void ReadSIPSettings()
        {
            try
            {
                SIPSettings settings = Model.ServiceFactory.getSIPSettingsService();

                ReadUserInfo();

                // The user name and password are read without trimming, unlike the server and
                // address fields.
                IsRegistrationEnabled = settings.IsRegistationEnabled;
                UserName = settings.RegistrarUser;
                Password = settings.RegistrarPassword;

                ReadServerSettings();
                ReadConnectionStatus();
                ReadTransportProtocol();

                ServerType = ServiceFactory.getNetworkSettingsService().CompatibilityMode;
            }
            catch (Exception ex)
            {
                Logger.Logger.Error(this, ex);
            }
        }

        private void ReadTransportProtocol()
        {
            SIPSettings settings = Model.ServiceFactory.getSIPSettingsService();

            IsProtocolTLS = settings.SecuredTransport != SipTLSTransportMode.None;
            // SIPTransport.Both sets both TCP and UDP. TCP or UDP alone sets only the matching
            // flag. TLS is independent and follows SecuredTransport.
            IsProtocolTCP = (settings.SIPTransport == SIPTransport.TCP || settings.SIPTransport == SIPTransport.Both);
            IsProtocolUDP = (settings.SIPTransport == SIPTransport.UDP || settings.SIPTransport == SIPTransport.Both);

            // Exactly one encryption flag ends up true when the mode is one of the three values.
            // For Required, the first line clears the other two, and the two false assignments
            // that follow change nothing else.
            IsEncryptionRequired = settings.MediaEncryptionMode == MediaEncryption.Required;
            IsEncryptionBestEffort = settings.MediaEncryptionMode == MediaEncryption.BestEffort;
            IsEncryptionNotOffered = settings.MediaEncryptionMode == MediaEncryption.NotOffered;
        }

        private void ReadConnectionStatus()
        {
            SIPSettings settings = ServiceFactory.getSIPSettingsService();

            RegistrationState = settings.RegistrarState;
            RegistrationReason = settings.RegistrarReason;
            // Reports an error reason only while registration is enabled. A failed reason with
            // registration turned off is not shown as an error.
            IsReasonError = settings.IsRegistationEnabled && !settings.IsRegistrarReasonSuccess;
            // A connection counts as secured only if it is registered, uses a TLS transport mode
            // and the service reports a secured connection.
            IsConnectionSecured = settings.RegistrarState == SIPRegistrationState.Registered && settings.SecuredTransport != SipTLSTransportMode.None && settings.IsSecuredConnection;
            IsRegistered = settings.IsRegistered && settings.IsRegistrarReasonSuccess;

            // IsRegistered and IsConnectionSecured feed ShowCertificate's enablement, so the
            // commands are recomputed after the status is read.
            UpdateCommands();
        }

        private void ReadServerSettings()
        {
            SIPSettings settings = Model.ServiceFactory.getSIPSettingsService();

            // Any proxy mode other than UseConfiguredProxy, including NoProxy, shows as automatic.
            // A later save then writes UseAutomaticProxy for it. Automatic is assigned first, so
            // for a configured proxy the manual setter's true value is the one that clears it.
            IsServerAutomatic = settings.UseSIPProxy != SIPSettings.SIPProxyMode.UseConfiguredProxy;
            IsServerManual = settings.UseSIPProxy == SIPSettings.SIPProxyMode.UseConfiguredProxy;

            // The stored proxies are shown without their SIP prefix. ApplySettings turns them back
            // into URLs through ContactFactory.
            ServerName = settings.SIPProxy.RemoveSipPrefix();
            AltServerName = settings.SIPAltProxy.RemoveSipPrefix();
        }

        private void ReadUserInfo()
        {
            SIPSettings settings = Model.ServiceFactory.getSIPSettingsService();

            DisplayName = settings.DisplayName;
            // The SIP URI is shown in its raw contact-view form. Assigning it trims the value and
            // re-derives RegistrarName.
            SignInAddress = settings.SIPURI.toContactView().RawUrl;
        }

        private void UpdateRegistrar()
        {
            // The registrar is taken from the sign-in address. ContactFactory.RemoveUserID and
            // RemoveSipPrefix are applied to the contact's Url, and a null result becomes an empty
            // string. An empty registrar is then rejected by IsValid when registration is enabled.
            SipContactView sipContact = ContactFactory.CreateSipContact(SignInAddress.Trim()).toContactView();
            RegistrarName = (ContactFactory.RemoveUserID(sipContact.Url)).RemoveSipPrefix() ?? String.Empty;
        }

        /// <summary>
        /// Update commands.
        /// </summary>
        private void UpdateCommands()
        {
            // Save needs pending edits and no active session. Cancel only needs pending edits, so
            // edits can still be discarded during a session.
            Save.IsEnabled = IsChanged && !IsSessionActive;
            Cancel.IsEnabled = IsChanged;

            SIPSettings settings = ServiceFactory.getSIPSettingsService();
            // Register follows the registration flag already stored in the settings service, not
            // the edited IsRegistrationEnabled. Toggling the checkbox therefore does not enable it
            // until the settings are saved or reread.
            Register.IsEnabled = settings.IsRegistationEnabled && !IsSessionActive;
            ShowCertificate.IsEnabled = IsRegistered && IsConnectionSecured && settings.IsCertificateValid;
        }

        /// <summary>
        /// Setting provided by user was changed.
        /// </summary>
        private void SettingChanged()
        {
            // Changes made inside InternalUpdate come from the model and leave IsChanged
            // untouched. The commands are refreshed in either case.
            if (internalUpdateCount == 0)
            {
                IsChanged = true;
            }

            UpdateCommands();
        }

        private void InternalUpdate(Action<Int32> action)
        {
            // The increment is interlocked and the decrement sits in finally. The counter
            // therefore returns to its prior value even if the action throws, and later user edits
            // still mark IsChanged. The count passed to the action is the depth after
            // incrementing, which is 1 for an outermost call.
            Int32 count = System.Threading.Interlocked.Increment(ref this.internalUpdateCount);
            try
            {
                action(count);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref this.internalUpdateCount);
            }
        }

        /// <summary>
        /// Represents error in settings.
        /// </summary>
        public enum ValidationError
        {
            /// <summary>
            /// Some value is not valid.
            /// </summary>
            InvalidParameter,
            /// <summary>
            /// No transport protocol is selected.
            /// </summary>
            NoProtocolSelected
        }

        /// <summary>
        /// Validate settings.
        /// </summary>
        private ValidationError? IsValid()
        {
            // All field checks are combined with &= into one flag, so any failing check yields
            // InvalidParameter. That result takes precedence over NoProtocolSelected. With
            // registration disabled, only the display name is checked, and only when
            // ValidateDisplayName is set.
            Boolean isValid = true;

            if (ValidateDisplayName)
            {
                isValid &= DisplayName.IsValidName() && DisplayName.IsValidNameLength();
            }

            if (IsRegistrationEnabled && IsServerManual)
            {
                // Manual mode needs at least one server name. Each non-empty name must pass
                // IsValidSipAddressPort. For example, ServerName empty and AltServerName valid
                // passes, while both empty fails.
                isValid &= ServerName.Length > 0 || AltServerName.Length > 0;
                if (ServerName.Length > 0)
                {
                    isValid &= ServerName.IsValidSipAddressPort();
                }
                if (AltServerName.Length > 0)
                {
                    isValid &= AltServerName.IsValidSipAddressPort();
                }
            }

            if (IsRegistrationEnabled)
            {
                isValid &= SignInAddress.Length > 0;
                isValid &= RegistrarName.Length > 0;
                isValid &= RegistrarName.IsValidSipAddressPort();
            }

            if (IsRegistrationEnabled)
            {
                // Credentials may be at most 256 characters long, and empty values are accepted.
                isValid &= UserName.Length < 257;
                isValid &= Password.Length < 257;
            }

            if (!isValid)
            {
                return ValidationError.InvalidParameter;
            }

            // Reached only after every field check passes. With registration enabled, at least one
            // of TLS, TCP or UDP must be selected. A null result means the settings are valid.
            if (IsRegistrationEnabled && !IsProtocolTLS && !IsProtocolTCP && !IsProtocolUDP)
            {
                return ValidationError.NoProtocolSelected;
            }

            return null;
        }

        /// <summary>
        /// Applies Network settings for client.
        /// </summary>
        /// <returns>False, when setting is not valid, otherwise true.</returns>
        private Boolean ApplySettings()
        {
            // On a validation error, the OnValidationError callback is raised if set, and nothing
            // is written to the settings service.
            ValidationError? error = IsValid();
            if (error != null)
            {
                //Notify about error
                if (OnValidationError != null)
                {
                    OnValidationError(error.Value);
                }

                return false;
            }

            try
            {
                String displayName = DisplayName;
                // Server names are turned back into SIP URLs, and a null Url becomes an empty
                // string. For the proxy mode, Manual wins, then Automatic. NoProxy is chosen only
                // when both flags are false.
                String serverName = ContactFactory.CreateSipContact(ServerName).toContactView().Url ?? String.Empty;
                String altServerName = ContactFactory.CreateSipContact(AltServerName).toContactView().Url ?? String.Empty;
                SIPSettings.SIPProxyMode proxyMode = IsServerManual ? SIPSettings.SIPProxyMode.UseConfiguredProxy : IsServerAutomatic ? SIPSettings.SIPProxyMode.UseAutomaticProxy : SIPSettings.SIPProxyMode.NoProxy;

                SipContactView signIn = ContactFactory.CreateSipContact(SignInAddress).toContactView();
                SipContactView registrar = ContactFactory.CreateSipContact(RegistrarName).toContactView();
                Boolean isRegistrationEnabled = IsRegistrationEnabled;
                String userName = UserName;
                String password = Password;

                SIPSettings settings = Model.ServiceFactory.getSIPSettingsService();

                // With TLS, media encryption follows the selected flag and falls back to
                // BestEffort if none is set. Without TLS, encryption is always BestEffort,
                // whatever the flags say.
                if (IsProtocolTLS)
                {
                    settings.SetSecureSIPSettings(null, SIPSettings.DefTlsTransportMode, true, true);
                    settings.MediaEncryptionMode = IsEncryptionRequired ? MediaEncryption.Required : IsEncryptionBestEffort ? MediaEncryption.BestEffort : IsEncryptionNotOffered ? MediaEncryption.NotOffered : MediaEncryption.BestEffort;
                }
                else
                {
                    settings.SetSecureSIPSettings(null, SipTLSTransportMode.None, false, false);
                    settings.MediaEncryptionMode = MediaEncryption.BestEffort;
                }

                // TCP and UDP together map to Both. TLS alone maps to SIPTransport.None. Selecting
                // no protocol falls back to UDP, which IsValid allows only when registration is
                // disabled.
                if (IsProtocolTCP && IsProtocolUDP)
                {
                    settings.SetSIPSettings(displayName, null, SIPTransport.Both, 0);
                }
                else if (IsProtocolTCP)
                {
                    settings.SetSIPSettings(displayName, null, SIPTransport.TCP, 0);
                }
                else if (IsProtocolUDP)
                {
                    settings.SetSIPSettings(displayName, null, SIPTransport.UDP, null);
                }
                else if (IsProtocolTLS)
                {
                    settings.SetSIPSettings(displayName, null, SIPTransport.None, 0);
                }
                else
                {
                    settings.SetSIPSettings(displayName, null, SIPTransport.UDP, null);
                }

                // Proxy, registration options and compatibility mode are written before the
                // registration flag. The flag is set last, after the other settings.
                settings.SetSIPProxy(proxyMode, serverName, altServerName);
                settings.SetRegistrationOptions(signIn.CompactUrl, registrar.Url, userName, password, true);
                ServiceFactory.getNetworkSettingsService().CompatibilityMode = ServerType;

                settings.IsRegistationEnabled = isRegistrationEnabled;

                // The callback receives the service's registration error container. If it returns
                // false, ApplySettings returns false and IsChanged stays set, even though the
                // settings have already been written.
                if (OnSettingsApplied != null && !OnSettingsApplied(settings.RegistrationError))
                {
                    return false;
                }

                return true;
            }
            catch (ValidationException ex)
            {
                if (OnValidationException != null)
                {
                    OnValidationException(ex);
                }
            }
            catch (ControllerException ex)
            {
                if (OnControllerException != null)
                {
                    OnControllerException(ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Applies Network settings for client.
        /// </summary>
        private void SaveSettings()
        {
            // A failed apply leaves IsChanged true, so Save and Cancel stay available for another
            // attempt.
            if (ApplySettings())
            {
                IsChanged = false;
            }
        }

        /// <summary>
        /// Restores state of manager to previous state.
        /// </summary>
        private void CancelSettings()
        {
            // The reread runs outside InternalUpdate and therefore marks IsChanged through the
            // setters. Clearing it afterwards is what leaves the form unchanged.
            ReadSIPSettings();
            IsChanged = false;
        }

        private void RegisterClient()
        {
            // The client registers only after the settings have been written successfully.
            // IsChanged is cleared before RegisterNow, so it stays cleared even if registering
            // throws one of the two reported exception types.
            if (ApplySettings())
            {
                IsChanged = false;
                try
                {
                    Model.ServiceFactory.getSIPSettingsService().RegisterNow();
                }
                catch (ValidationException ex)
                {
                    if (OnValidationException != null)
                    {
                        OnValidationException(ex);
                    }
                }
                catch (ControllerException ex)
                {
                    if (OnControllerException != null)
                    {
                        OnControllerException(ex);
                    }
                }
            }
        }
    }
}
