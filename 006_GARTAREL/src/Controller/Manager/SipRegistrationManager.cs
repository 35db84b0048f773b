using System;
using System.Threading;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.View.Logon;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;

namespace GARTAREL.Controller.Manager
{

    public class SIPRegistrationManager : ISipRegistrationManager
    {
        private ManualResetEvent ForceCheckEvent = new ManualResetEvent(false);

        private AutoResetEvent RegisteringTimeoutEvent = new AutoResetEvent(false);

        private volatile bool IsLocked = false;

        private CertificateState _CertificateState;

        private SipRegistrationManagerState _State;

        private CredentialsState CredentialsUsage = CredentialsState.None;

        private SipRegistrationMutexUpdater RegistrationMutexUpdater;

        private SipRegistrationStateSwitcher StateSwitcher;

        private CredentialsValidatorController CredentialsValidator;

        private static readonly Logger logger = new Logger(typeof(SIPRegistrationManager));

        private static SIPRegistrationManager _Instance;

        private bool IsInitialized;

        private bool IsCredentialsDialogShow;

        private enum CredentialsState
        {
            None,
            Our,
            Lync,
        }

        private Timer RegisteringTimeoutTimer;

        public static SIPRegistrationManager Instance
        {
            get
            {
                return _Instance ?? (_Instance = new SIPRegistrationManager());
            }
        }

        /// <summary>
        /// Set options on SIP server.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }

            var sipSettings = ServiceFactory.getSIPSettingsService();

            RegistrationMutexUpdater = new SipRegistrationMutexUpdater();

            if (GARTARELApplicationProperties.IsLyncServerProfile)
            {
                StateSwitcher = new SipRegistrationStateSwitcher(this) {IsActive = true};
                sipSettings.OnRegistrationStateChange.EventHandler +=
                    OnSipRegistrationStateChange;

                sipSettings.CertificateProvider.OnCertificateRetrievalStateChange.EventHandler +=
                    OnCertificateRetrievalStateChange;
            }

            RegisteringTimeoutTimer = new Timer((d) => RegisteringTimeoutEvent.Set(), null, -1, -1);

            IsInitialized = true;

            RegistrationMutexUpdater.UpdateRegistrarMutex(sipSettings);
        }

        public void Shutdown()
        {
            if (IsInitialized && ServiceFactory.IsInitialized)
            {
                RegistrationMutexUpdater.Dispose();
                RegistrationMutexUpdater = null;

                if (null != StateSwitcher)
                {
                    StateSwitcher.Dispose();
                }
                StateSwitcher = null;
                CredentialsValidator = null;

                if (GARTARELApplicationProperties.IsLyncServerProfile)
                {
                    var sipSettings = ServiceFactory.getSIPSettingsService();
                    sipSettings.OnRegistrationStateChange.EventHandler -=
                        OnSipRegistrationStateChange;

                    sipSettings.CertificateProvider.OnCertificateRetrievalStateChange.EventHandler -=
                        OnCertificateRetrievalStateChange;
                }

                RegisteringTimeoutTimer.Dispose();
                RegisteringTimeoutTimer = null;
                RegisteringTimeoutEvent.Close();
                RegisteringTimeoutEvent = null;
                ForceCheckEvent.Close();
                ForceCheckEvent = null;
            }

            _Instance = null;
        }

        public void ObtainCertificate(string sipAOR, string userName, string password)
        {
            ObtainCertificate(ServiceFactory.getSIPSettingsService(), sipAOR, userName, password);
        }

        public void ApplyObtainedCertificate()
        {
            ApplyObtainedCertificate(null, null, null);
        }

        public void ApplyObtainedCertificate(
            string userName, string password, bool? savePassword)
        {
            var sipSettings = ServiceFactory.getSIPSettingsService();
            if (!sipSettings.CertificateProvider.IsCertificateAvailable)
            {
                logger.info("ApplyObtainedCertificate: failed, no certificate.");
                return;
            }

            logger.info("ApplyObtainedCertificate");

            if (password.IsNotEmpty())
            {
                sipSettings.SetRegistrationOptions(
                    null, null, userName, password, null, null, null, null, savePassword,
                    sipSettings.CertificateProvider.PrivateKey,
                    sipSettings.CertificateProvider.Certificate);
            }
            else
            {
                sipSettings.SetCertificateOptions(
                    sipSettings.CertificateProvider.Certificate,
                    sipSettings.CertificateProvider.PrivateKey);
            }
        }

        public void ApplyCredentials(string userName, string password, bool? savePassword)
        {
            try
            {
                var sipSettings = ServiceFactory.getSIPSettingsService();
                logger.debug("Apply new credentials, user={0}", userName);
                sipSettings.SetRegistrationOptions(null, null, userName, password,
                                                   savePassword);

                if (!sipSettings.IsRegistationEnabled)
                {
                    sipSettings.IsRegistationEnabled = GARTARELApplication.SettingsService.
                                                           SIPRegistrationEnabled = true;
                }
                else if (password.IsNotEmpty())
                {
                    sipSettings.RegisterNow();
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }

        public void RunCheckPassword()
        {
            new DispatcherCall(CheckForRegistrarPassword).NonUIAsyncCall();
        }

        public bool CompareUserName(string userName)
        {
            return String.Compare(userName, ServiceFactory.getSIPSettingsService().RegistrarUser,
                                  true) == 0;
        }

        public SipRegistrationManagerState State
        {
            get
            {
                return _State;
            }
            set
            {
                lock (this)
                {
                    _State = value;
                }
            }
        }

        public CertificateState CertificateState
        {
            get
            {
                return _CertificateState;
            }
            set
            {
                lock (this)
                {
                    _CertificateState = value;
                }
            }
        }

        public bool IsAuthenticationFailed
        {
            get
            {
                return CheckForAuthenticationFailed();
            }
        }

        public bool IsTlsDskSupported { get; private set; }

        public void UpdateRegistrationInfo(IMessengerEngine messenger)
        {
            try
            {
                var sipSettings = ServiceFactory.getSIPSettingsService();
                var networkSettingsService = ServiceFactory.getNetworkSettingsService();

                //Logged in
                var user = messenger.SigninUser;

                logger.debug("UpdateRegistrationInfo: GARTARELApplicationProperties.ServerProfile == {0}",
                             GARTARELApplicationProperties.ServerProfile);

                if (GARTARELApplicationProperties.ServerProfile == ServerProfile.Sccp)
                {
                    logger.debug("UpdateRegistrationInfo: currentUser={0}", null != user ? user.Url : "(null)");

                    sipSettings.SetRegistrationOptions(
                        user.Url, null, null, null);

                    logger.debug("UpdateRegistrationInfo: sipSettingsService.DisplayName == {0}", user.DisplayName);

                    sipSettings.DisplayName = user.DisplayName;
                    sipSettings.IsRegistationEnabled = GARTARELApplication.SettingsService.SIPRegistrationEnabled;
                    return;
                }

                sipSettings.SetSecureSIPSettings(
                    null, SIPSettings.DefTlsTransportMode,
                    true, true);

                sipSettings.SetSIPSettings(
                    null, null, SIPTransport.TCP, null);
                networkSettingsService.CompatibilityMode = NetworkSettings.SIPCompatibilityMode.Standard;

                SIPSettings.SIPProxyMode proxyMode = messenger.IsAutoConfiguration
                                                         ? SIPSettings.SIPProxyMode.UseAutomaticProxy
                                                         : SIPSettings.SIPProxyMode.UseConfiguredProxy;

                var internalHost = messenger.InternalServerAddress != null
                                       ? messenger.InternalServerAddress.toContactView().Url
                                       : null;
                var externalHost = messenger.ExternalServerAddress != null
                                       ? messenger.ExternalServerAddress.toContactView().Url
                                       : null;

                logger.debug("UpdateRegistrationInfo: SetSIPProxy: ProxyMode={0}, Internal Server={1}, " +
                             "External Server={2}",
                             proxyMode, internalHost, externalHost);

                sipSettings.SetSIPProxy(proxyMode, internalHost, externalHost);

                var domain = messenger.DomainName.toContactView().Url;

                CredentialsUsage = CredentialsState.None;
                CertificateState = CertificateState.NoCertificate;
                State = SipRegistrationManagerState.Idle;
                IsTlsDskSupported = false;
                sipSettings.CertificateProvider.Reset();

                // SIP Address in lynk is requeared!
                var userName = messenger.SigningUserName;

                logger.debug("UpdateRegistrationInfo: SetRegistrationOptions: {0}, {1}, {2}",
                             user.Url, domain, userName);

                string password = null;
                if (ContactFactory.CreateSipContact(sipSettings.SIPURI)?.IsEqual(user) == false)
                {
                    // Users SIP changed!
                    // New creds for new name will be prompt to user,
                    // at least, we clear it for now.
                    password = string.Empty;
                }

                sipSettings.SetRegistrationOptions(user.Url, domain, userName, password);

                logger.debug("UpdateRegistrationInfo: sipSettingsService.DisplayName == {0}", user.DisplayName);

                sipSettings.DisplayName = user.DisplayName;
                sipSettings.IsRegistationEnabled = GARTARELApplication.SettingsService.SIPRegistrationEnabled = true;
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }

        public void ForceCheckForRegistrarPassword()
        {
            ForceCheckEvent.Set();
        }

        private bool UpdateRegistrationCredentials(SIPSettings sipSettings)
        {
            var messenger = LocalFactory.MessengerEngine;

            string userName;
            string password;

            GetUserCredentials(ref CredentialsUsage, out userName, out password);

            if ((CredentialsUsage != CredentialsState.Our) && !String.IsNullOrEmpty(userName))
            {
                logger.debug("UpdateRegistrationCredentials: SetRegistrationOptions: user={0}, pass={1}",
                             userName, String.IsNullOrEmpty(password) ? "null" : "*communicatorPassword*");

                if (password.IsNull())
                {
                    password = string.Empty;
                }

                sipSettings.SetRegistrationOptions(
                    null, null, userName, password,
                    savePassword: messenger.IsSavePasswordAllowed);
            }

            return !String.IsNullOrEmpty(password);
        }

        /// <summary>
        ///  Retrives user credentials from application settings
        ///  or from Communicator's 
        /// </summary>
        /// <param name="credentialsState">Indicates wich credentials is used: None, Our or Lync</param>        
        private static bool GetUserCredentials(ref CredentialsState credentialsState,
                                               out string userName, out string password)
        {
            var sipSettings = ServiceFactory.getSIPSettingsService();
            var messanger = LocalFactory.MessengerEngine;
            var user = messanger.SigninUser;

            password = String.Empty;
            userName = String.Empty;

            if ((sipSettings.SIPURI == user.Url) && (credentialsState == CredentialsState.None))
            {
                userName = sipSettings.RegistrarUser;
                password = sipSettings.RegistrarPassword;

                logger.debug(
                    "GetUserPassword: recovered password from settings (user={0}, pass={1})",
                    userName,
                    String.IsNullOrEmpty(password) ? "null" : "*communicatorPassword*");

                credentialsState = CredentialsState.Our;
            }

            if (String.IsNullOrEmpty(password))
            {
                userName = messanger.SigningUserName;
                password = messanger.SigningUserPass;

                credentialsState = CredentialsState.Lync;

                logger.debug(
                    "GetUserPassword: grab password and user from Reg/CredManager (user={0}, pass={1})",
                    userName,
                    String.IsNullOrEmpty(password) ? "null" : "*communicatorPassword*");
            }

            return password.IsNotEmpty();
        }

        private static bool CheckForAuthenticationFailed()
        {
            var sipSettings = ServiceFactory.getSIPSettingsService();

            if (null == sipSettings)
            {
                return false;
            }

            if (sipSettings.RegistrarState != SIPRegistrationState.NotRegistered)
            {
                return false;
            }

            if (sipSettings.RegistrarReason != SIPRegistrationReasonCode.AuthenticationFailed)
            {
                return false;
            }

            return true;
        }

        private bool ObtainCertificate()
        {
            var sipSettings = ServiceFactory.getSIPSettingsService();
            var messenger = LocalFactory.MessengerEngine;

            var sipAOR = messenger.SigninUser.Url;

            // Try to obtain without any credentials.
            var mocMessenger = messenger as MocMessenger;
            if (GARTARELApplicationProperties.IsLyncServerProfile &&
                !sipSettings.CertificateProvider.IsPreviousSingleSignOn &&
                mocMessenger != null && String.IsNullOrEmpty(mocMessenger.SigningUserNameRaw))
            {
                logger.info("ObtainCertificate try SSO (without credentials).");
                ObtainCertificate(sipSettings, sipAOR, null, null);
                return true;
            }

            string userName;
            string password;

            GetUserCredentials(ref CredentialsUsage, out userName, out password);

            if (!sipSettings.CertificateProvider.IsPreviousSingleSignOn || password.IsNotEmpty())
            {
                ObtainCertificate(sipSettings, sipAOR, userName, password);
                return true;
            }

            return false;
        }


        private void ObtainCertificate(SIPSettings sipSettings,
                                       string sipAOR, string userName, string password)
        {
            if (password.IsNotEmpty())
            {
                logger.debug("ObtainCertificate: start within password, user = " + userName);
            }
            else
            {
                logger.debug("ObtainCertificate: start without password, user = " + userName);
            }

            CertificateState = CertificateState.Obtaining;

            sipSettings.CertificateProvider.MsSecurityTokenServiceUri = sipSettings.MsSecurityTokenServiceUri;
            sipSettings.CertificateProvider.Host = sipSettings.RegistrarURL.RemoveSipPrefix();
            sipSettings.CertificateProvider.ObtainCertificate(sipAOR, userName, password);
        }

        private void OnSipRegistrationStateChange(SIPSettings sipSettings)
        {
            if (State == SipRegistrationManagerState.CredentialsValidating ||
                sipSettings.IsStronglyRegistered)
            {
                ForceCloseCredentialsDialogIfRegistered(sipSettings);
                return;
            }

            if (sipSettings.RegistrarSIPResponseCode == 408)
            {
                // Has no connectivity. No reason to try anything
                return;
            }

            IsTlsDskSupported = sipSettings.IsMsSecurityTokenServiceAvailable;

            if (IsAuthenticationFailed)
            {
                if (IsTlsDskSupported)
                {
                    if (CertificateState == CertificateState.Applyed)
                    {
                        logger.info("Retry registering with valid certificate");
                        CertificateState = CertificateState.Obtained;
                        sipSettings.RegisterNow();
                    }
                    else if (CertificateState == CertificateState.NoCertificate)
                    {
                        logger.info("Sip server support tls-dsk");
                        if (!ObtainCertificate())
                        {
                            logger.info(
                                "Unable to obtain certificate, run CheckForRegistrarPassword");
                            RunCheckPassword();
                        }
                    }
                    else if (CertificateState == CertificateState.Obtained)
                    {
                        logger.info(
                            "Certificate state is obtained but we unable to register, run CheckForRegistrarPassword");
                        RunCheckPassword();
                    }
                }
                else
                {
                    logger.info("TLS-DSK not supported, run CheckForRegistrarPassword");
                    RunCheckPassword();
                }
            }
            else
                // Any reasons to not call CheckForRegistrarPassword on Registration state changed
                if ((sipSettings.RegistrarState == SIPRegistrationState.NotRegistered) && 
                    (sipSettings.RegistrarReason !=
                     SIPRegistrationReasonCode.Success) &&
                    (sipSettings.RegistrarReason !=
                     SIPRegistrationReasonCode.Forbidden) &&
                    (sipSettings.RegistrarReason !=
                     SIPRegistrationReasonCode.ServiceUnavailable))
                {
                    //solely rest actions
                    if (IsTlsDskSupported && (CertificateState == CertificateState.NoCertificate))
                    {
                        logger.info("Sip server support tls-dsk");
                        ObtainCertificate();
                    }
                    else
                    {
                        logger.info("Registration failed, run CheckForRegistrarPassword");
                        RunCheckPassword();
                    }
                }
        }

        private void OnCertificateRetrievalStateChange(
            CertificateProvider sender, CertificateRetrievalState state,
            CertificateRetrievalReasonCode reason)
        {
            if (State == SipRegistrationManagerState.CredentialsValidating)
            {
                return;
            }

            if (ServiceFactory.getSIPSettingsService().IsStronglyRegistered)
            {
                return;
            }

            if (state == CertificateRetrievalState.NotObtained)
            {
                if ((CertificateState == CertificateState.NoCertificate) &&
                    reason == CertificateRetrievalReasonCode.Failed &&
                    (CredentialsUsage != CredentialsState.Lync))
                {
                    var obtainingIsRun = ObtainCertificate();
                    if (!obtainingIsRun)
                    {
                        logger.info(
                            "OnCertificateRetrievalStateChange: Obtaint AuthFailed, run " +
                            "CheckForRegistrarPassword");
                        RunCheckPassword();
                    }
                }
                else
                {
                    logger.info(
                        "OnCertificateRetrievalStateChange: Registration failed, run CheckForRegistrarPassword");
                    RunCheckPassword();
                }
            }

            if (state == CertificateRetrievalState.Obtained)
            {
                string userName = null;
                string password = null;

                if (CredentialsUsage == CredentialsState.Lync)
                {
                    GetUserCredentials(ref CredentialsUsage, out userName, out password);
                }

                ApplyObtainedCertificate(null, password,
                                         LocalFactory.MessengerEngine.IsSavePasswordAllowed);
            }
        }

        private void CheckForRegistrarPassword()
        {
            var sipSettings = ServiceFactory.getSIPSettingsService();

            if (IsLocked || sipSettings == null)
            {
                ForceCloseCredentialsDialogIfRegistered(sipSettings);
                return;
            }

            try
            {
                logger.info("CheckForRegistrarPassword start, isLocked=true; " +
                            "Credentials = " + CredentialsUsage);
                IsLocked = true;

                if (!sipSettings.RegistrarPassword.IsNullOrEmpty())
                {
                    logger.info("CheckForRegistrarPassword sipSettings.RegistrarPassword isn't empty; "
                                + "sipSettings.RegistrarReason = " + sipSettings.RegistrarReason);
                    // Registration failure due time synchronization. Retry in 5 seconds.
                    // It is better then instant showing of logon dialog.
                    if (!IsAuthenticationFailed)
                    {
                        return;
                    }

                    Thread.Sleep(5000);

                    if (!IsAuthenticationFailed)
                    {
                        return;
                    }

                    if ((CredentialsUsage != CredentialsState.Lync) &&
                        UpdateRegistrationCredentials(sipSettings))
                    {
                        return;
                    }
                }
                else if (UpdateRegistrationCredentials(sipSettings))
                {
                    return;
                }

                RegisteringTimeoutEvent.Set();
                while (!sipSettings.IsRegistered)
                {
                    // Or registered OR registration failed because credentials validation failed
                    if (!IsCredentialsDialogShow)
                    {
                        WaitHandle.WaitAny(new WaitHandle[] {RegisteringTimeoutEvent, ForceCheckEvent});

                        if (GARTARELApplication.IsShutdownInProgress || !sipSettings.IsRegistationEnabled ||
                            sipSettings.IsStronglyRegistered)
                        {
                            break;
                        }

                        new DispatcherCall(ShowCredentialsDialog).AsyncCall();
                    }

                    if (GARTARELApplication.IsShutdownInProgress)
                    {
                        break;
                    }

                    Thread.Sleep(1000);
                }
            }
            finally
            {
                logger.info("CheckForRegistrarPassword finally, isLocked=false;");
                IsLocked = false;
            }
        }

        private void ForceCloseCredentialsDialogIfRegistered(SIPSettings sipSettings)
        {
            try
            {
                if (null != sipSettings && sipSettings.IsStronglyRegistered &&
                    null != CredentialsValidator && !CredentialsValidator.IsValidationInProgress)
                {
                    logger.debug("CheckForRegistrarPassword: ForceClose LogonDialog.");
                    CredentialsValidator.ForceCloseDialog();
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }

        private void ShowCredentialsDialog()
        {
            if (IsCredentialsDialogShow)
            {
                return;
            }

            var sipSettings = ServiceFactory.getSIPSettingsService();
            var mocMessenger = LocalFactory.MessengerEngine as MocMessenger;

            if ((mocMessenger == null) || (sipSettings == null))
            {
                logger.error("AskForCredentials fails: mocMessanger missing");
                return;
            }

            logger.debug("CheckForRegistrarPassword: Show LogonDialog.");

            IsCredentialsDialogShow = true;
            // Prevents registration switching between states
            RegisteringTimeoutTimer.Change(-1, -1);
            StateSwitcher.IsActive = false;

            CredentialsValidator = new CredentialsValidatorController();
            CredentialsValidator.SetManager(this);

            IUserCredentialsDialog logonDlg = LocalFactory.
                                                  CreateInstanceOf<IUserCredentialsDialog>() ??
                                              new UserCredentials();

            var result = logonDlg.ShowDlg(sipSettings.RegistrarUser, sipSettings.SIPURI,
                                          mocMessenger.IsSavePasswordAllowed, CredentialsValidator,
                                          mocMessenger.GetCommunicatorWindow(),
                                          ForceCheckEvent.WaitOne(0));

            // Shutting down now?
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            if (ServiceFactory.IsShuttingDown)
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
            {
                return;
            }

            // Allow registration switching between states
            StateSwitcher.IsActive = true;
            CredentialsValidator = null;
            ForceCheckEvent.Reset();

            RegisteringTimeoutTimer.Change(30000, Timeout.Infinite);
            IsCredentialsDialogShow = false;

            logger.debug("CheckForRegistrarPassword: Closed LogonDialog, Result={0}", result);
        }

    }
}
