/*
 * Drives SIP credential validation and keeps the manager's state in step with registration and
 * certificate-retrieval events. Each handler subscribes to an event of the settings service in its
 * constructor and unsubscribes in Destroy, which both Dispose and the finalizer call;
 * unsubscribing is skipped when the service factory is uninitialised or shutting down.
 * CredentialsValidatorController either reports success at once, when the requested user and
 * password match the registered ones and registration is up, or starts a BackgroundWorker. That
 * worker applies the credentials or requests a certificate, then polls every 100 ms until a
 * registration result arrives or cancellation is requested, and its completion is forwarded
 * through OnCompleted. SipRegistrationStateSwitcher, while IsActive, maps the same events onto the
 * manager's State and CertificateState.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Shared;
using Shared.Events;
using Shared.Model;
using Shared.Logger;
using Shared.Utils;

namespace GARTAREL.Controller.Manager
{
    /// <summary>
    /// Holds the user, password and save-password flag for one validation run; the worker hands it
    /// to the certificate listener so the same values can be applied once certificate retrieval
    /// ends.
    /// </summary>
    public class Credentials
    {
        public String User;
        public String Password;
        public bool SavePassword;
    }

    /// <summary>
    /// Base for handlers that react to registration changes: each notification from the settings
    /// service is forwarded to OnEventHandler with the sender's current RegistrarState and
    /// RegistrarReason.
    /// </summary>
    public abstract class SipRegistrationEventHandler : IEventHandler<SIPSettings, SIPRegistrationState, SIPRegistrationReasonCode>, IDisposable
    {
        public abstract void OnEventHandler(SIPSettings sender, SIPRegistrationState state, SIPRegistrationReasonCode reason);

        protected SipRegistrationEventHandler()
        {
            var settings = ServiceFactory.getSIPSettingsService();
            // Subscribing in the base constructor attaches every subclass before its own
            // constructor body runs; Destroy removes this same delegate.
            settings.OnRegistrationStateChange.EventHandler += OnSipRegistrationStateChange;
        }
        /// <summary>
        /// The finalizer and Dispose both route to Destroy, which does the unsubscribing.
        /// </summary>
        ~SipRegistrationEventHandler()
        {
            Destroy();
        }
        public void Dispose()
        {
            Destroy();
        }

        virtual protected void Destroy()
        {
            // Destroy locks on this, and OnSipRegistrationStateChange takes the same lock, so a
            // notification being handled on another thread finishes before the handler detaches.
            lock(this)
            {
                // When the factory is not initialised or is shutting down, the service is not
                // fetched and the subscription is left as it is.
                if(!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
                {
                    return;
                }
                var settings = ServiceFactory.getSIPSettingsService();
                settings.OnRegistrationStateChange.EventHandler -= OnSipRegistrationStateChange;
            }
        }

        /// <summary>
        /// Monitor registration state
        /// </summary>
        /// <param name="sender">Handle SIP parameters</param>
        private void OnSipRegistrationStateChange(SIPSettings sender)
        {
            // Holding the lock means a subclass's OnEventHandler runs one call at a time per
            // handler and never overlaps Destroy.
            lock(this)
            {
                OnEventHandler(sender, sender.RegistrarState, sender.RegistrarReason);
            }
        }
    }

    /// <summary>
    /// Consistently updates registration mutex state
    /// </summary>
    public class SipRegistrationMutexUpdater: SipRegistrationEventHandler
    {
        /// <summary>
        /// Each updater owns its own mutex object, built from the application's registered-mutex
        /// name; its Enable flag tracks whether the client is registered.
        /// </summary>
        private InterprocessMutex RegistrationMutex = new InterprocessMutex(GARTARELApplicationProperties.ApplicationRegisteredMutex);

        public override void OnEventHandler(SIPSettings sender, SIPRegistrationState state, SIPRegistrationReasonCode reason)
        {
            UpdateRegistrarMutex(sender);
        }

        public void UpdateRegistrarMutex(SIPSettings sipSettings)
        {
            // Runs for every registration event, whatever state or reason it carries, so Enable is
            // recomputed from IsRegistered rather than from the event's state argument.
            RegistrationMutex.Enable = sipSettings.IsRegistered;
        }

        protected override void Destroy()
        {
            RegistrationMutex = null;
            base.Destroy();
        }
    }

    /// <summary>
    /// Validates credentials with respect to "Registration failed" state
    /// </summary>
    public class SipRegistrationCredentialsValidator: SipRegistrationEventHandler
    {
        /// <summary>
        /// Logs under the ISipRegistrationManager type, so its messages are grouped with the
        /// manager's.
        /// </summary>
        private Logger logger = new Logger(typeof(ISipRegistrationManager));
        /// <summary>
        /// Fires true on registration and false on a failed registration; any other combination of
        /// state and reason fires nothing.
        /// </summary>
        public CustomEvent<bool> OnRegistrationDone = new CustomEvent<bool>();

        public override void OnEventHandler(SIPSettings settings, SIPRegistrationState state, SIPRegistrationReasonCode reason)
        {
            logger.debug("ValidationThreadDoWork state={0}", state);
            // Registered fires true whatever the reason; the worker's handler normally ends its
            // polling loop with this result.
            if (state == SIPRegistrationState.Registered)
            {
                OnRegistrationDone.fire(true);
            }
            // App launched, but regirstration failed
            if (state == SIPRegistrationState.NotRegistered && reason != SIPRegistrationReasonCode.Success &&
                reason != SIPRegistrationReasonCode.Authenticating)
            {
                // App launched, but registration process failed
                logger.debug("ValidationThreadDoWork registration failed. State={0}, Reason={1}", state, reason);
                // Reached only for NotRegistered with a reason other than Success or
                // Authenticating. For example, NotRegistered with Authenticating fires nothing, so
                // the waiting worker keeps polling.
                OnRegistrationDone.fire(false);
            }
        }

        protected override void Destroy()
        {
            // Detaches from registration events first, then drops the logger and the event
            // references.
            base.Destroy();
            logger = null;
            OnRegistrationDone = null;
        }
    }

    /// <summary>
    /// Obtains registration certificate
    /// </summary>
    public abstract class CertificateEventHandler : IEventHandler<CertificateProvider, CertificateRetrievalState, CertificateRetrievalReasonCode>, IDisposable
    {
        /// <summary>
        /// Set through SetManager after construction; the certificate listener calls it without a
        /// null check, so SetManager must come before the first NotObtained or Obtained event.
        /// </summary>
        protected ISipRegistrationManager Manager;
        protected Logger logger = new Logger(typeof(ISipRegistrationManager));

        /// <summary>
        /// Subscribes to the retrieval-state event of the settings service's certificate provider;
        /// Destroy removes the same delegate.
        /// </summary>
        protected CertificateEventHandler()
        {
            var cert = ServiceFactory.getSIPSettingsService().CertificateProvider;
            cert.OnCertificateRetrievalStateChange.EventHandler += OnEvent;
        }
        ~CertificateEventHandler()
        {
            Destroy();
        }
        public void Dispose()
        {
            Destroy();
        }

        virtual protected void Destroy()
        {
            lock(this)
            {
                // Manager and logger are cleared even when the factory is shutting down and the
                // subscription is kept.
                Manager = null;
                logger = null;
                if(!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
                {
                    return;
                }
                var cert = ServiceFactory.getSIPSettingsService().CertificateProvider;
                cert.OnCertificateRetrievalStateChange.EventHandler -= OnEvent;
            }
        }

        private void OnEvent(CertificateProvider sender, CertificateRetrievalState state, CertificateRetrievalReasonCode reason)
        {
            // This is the same lock Destroy takes, so a retrieval event that is being handled
            // completes before the handler detaches.
            lock (this)
            {
                OnEventHandler(sender, state, reason);
            }
        }

        public void SetManager(ISipRegistrationManager manager)
        {
            Manager = manager;
        }

        public abstract void OnEventHandler(CertificateProvider sender, CertificateRetrievalState state, CertificateRetrievalReasonCode reason);
    }

    /// <summary>
    /// Follows certificate retrieval during one validation run and applies the saved credentials
    /// once retrieval ends. NotObtained falls back to ApplyCredentials and Obtained calls
    /// ApplyObtainedCertificate, and each first raises OnStateChange.
    /// </summary>
    public class CredentialsValidationCertificateObtainig: CertificateEventHandler
    {
        [DefaultValue(CertificateRetrievalState.Disabled)]
        public CertificateRetrievalState State { get; protected set; }
        /// <summary>
        /// Both terminal branches read its fields, so it must be set before the first NotObtained
        /// or Obtained event.
        /// </summary>
        public Credentials Credentials;
        public CustomEvent<CertificateRetrievalState> OnStateChange = new CustomEvent<CertificateRetrievalState>();

        public override void OnEventHandler(CertificateProvider sender, CertificateRetrievalState state, CertificateRetrievalReasonCode reason)
        {
            State = state;
            // App launched, cert retrieve requested
            if (state == CertificateRetrievalState.NotObtained)
            {
                OnStateChange.fire(state);
                // Retrieval failed: the credentials are applied without a certificate, so
                // registration goes ahead and the validator's result ends the worker's wait.
                Manager.ApplyCredentials(Credentials.User, Credentials.Password, Credentials.SavePassword);
            }
            // Cert obtained?
            if (state == CertificateRetrievalState.Obtained)
            {
                OnStateChange.fire(state);
                logger.info("OnCertificateRetrievalStateChange: apply certificate");
                // With a certificate obtained, the same user, password and save flag are applied
                // through the certificate path.
                Manager.ApplyObtainedCertificate(Credentials.User, Credentials.Password, Credentials.SavePassword);
            }
        }

        protected override void Destroy()
        {
            base.Destroy();
            Credentials = null;
            OnStateChange = null;
        }
    }

    /// <summary>
    /// Validation controller
    /// </summary>
    public class CredentialsValidatorController : IValidationController
    {
        /// <summary>
        /// Holds one worker per validation run; it is set when a run starts and cleared in the
        /// completion handler, and IsValidationInProgress reads it.
        /// </summary>
        private BackgroundWorker ValidationThread;
        /// <summary>
        /// ValidateRegistrationCredentials and the worker dereference this, so SetManager must be
        /// called before validating.
        /// </summary>
        private ISipRegistrationManager Manager;
        /// <summary>
        /// Receives either a built result (Result true, no error, not cancelled) from the fast path
        /// or the worker's own completion arguments.
        /// </summary>
        public CustomEvent<RunWorkerCompletedEventArgs> OnCompleted { get; private set; }

        private Action ForceClose;
        private static readonly Logger logger = new Logger(typeof(CredentialsValidatorController));

        public CredentialsValidatorController()
        {
            OnCompleted = new CustomEvent<RunWorkerCompletedEventArgs>();
        }

        public void SetManager(ISipRegistrationManager manager)
        {
            Manager = manager;
        }

        public bool IsValidationInProgress { get{ return ValidationThread != null && ValidationThread.IsBusy; } }
        public void ValidateRegistrationCredentials(String user, String pwd, bool savePassword)
        {
            var SipSettings = ServiceFactory.getSIPSettingsService();
            // Registered and no authentication failed 
            if (SipSettings != null && String.Equals(SipSettings.RegistrarUser, user) && String.Equals(SipSettings.RegistrarPassword, pwd) && !Manager.IsAuthenticationFailed)
            {
                // Reached only when the user and password equal the registered ones and no
                // authentication failure is reported. For example, with IsRegistered true the run
                // completes at once with Result true, while IsRegistered false falls through to a
                // full validation run.
                bool result = SipSettings.IsRegistered;
                logger.debug("ValidateRegistrationCredentials: no problems with authentication. IsRegistered={0}", result);
                if (result)
                {
                    OnCompleted.fire(new RunWorkerCompletedEventArgs(result, null, false));
                    return;
                }
            }
            // Every other case, a null settings service included, starts the worker with a new
            // Credentials object.
            StartPasswordValidationThread(new Credentials { User = user, Password = pwd, SavePassword = savePassword });
        }

        public void AbortValidationProcess()
        {
            logger.debug("AbortValidationProcess: IsValidationInProgress={0}", IsValidationInProgress);
            if (IsValidationInProgress)
            {
                // This only requests cancellation; the worker sees it on its next 100 ms poll and
                // ends with Cancelled set.
                ValidationThread.CancelAsync();
            }
        }

        public void SetForceCloseDialogCallback(Action action)
        {
            ForceClose = action;
        }

        public void ForceCloseDialog()
        {
            // Does nothing when no callback was registered.
            if (ForceClose != null) { ForceClose(); }// Close splash
        }

        private void StartPasswordValidationThread(Credentials cred)
        {
            ValidationThread = new BackgroundWorker();
            // Cancellation support is what AbortValidationProcess relies on; the Credentials
            // object travels to DoWork as its argument.
            ValidationThread.WorkerSupportsCancellation = true;
            ValidationThread.DoWork += ValidationThreadDoWork;
            ValidationThread.RunWorkerCompleted += ValidationThreadRunWorkerCompleted;
            ValidationThread.RunWorkerAsync(cred);
        }

        private void ValidationThreadDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            // With no manager the worker returns at once, leaving Result unset and the manager
            // state untouched.
            if (null == worker || null == Manager) return;
            // State goes to CredentialsValidating here and back to Idle in the finally block,
            // whichever way the loop ends.
            Manager.State = SipRegistrationManagerState.CredentialsValidating;
            logger.info("Start ValidationThred");
            Boolean isRegistrationProcessDone = false;
            CredentialsValidationCertificateObtainig certificateObtainListener = null;
            SipRegistrationCredentialsValidator validator = null;
            Credentials cred = e.Argument as Credentials;
            // True when the requested user differs from the manager's current one. For example, on
            // a first launch with no stored user this is true, so the first step applies only the
            // user name, with a null password and save flag.
            Boolean isUserNameUpdated = !Manager.CompareUserName(cred.User);

            // Runs each time the validator reports a result. The first authentication failure
            // after a user-name change is absorbed: the flag is cleared, and with TLS DSK support
            // certificate retrieval starts, so the loop keeps waiting. Results that arrive while
            // the certificate listener is Obtaining are also ignored. Any other result is stored
            // in Result and ends the loop.
            CustomEventHandler<Boolean> registrationHandler = delegate(Boolean result)
            {
                if (Manager.IsAuthenticationFailed && isUserNameUpdated != false)
                {
                    isUserNameUpdated = false;
                    if (Manager.IsTlsDskSupported)
                    {
                        var settings = ServiceFactory.getSIPSettingsService();
                        StartObtainCertificate(ref certificateObtainListener, settings.SIPURI, cred);
                    }
                    return;
                }

                if (certificateObtainListener != null && certificateObtainListener.State==CertificateRetrievalState.Obtaining)
                {
                    return;
                }
                isRegistrationProcessDone = true;
                e.Result = result;
            };


            try
            {
                // The validator subscribes before any credentials are applied, so a registration
                // result triggered by the apply calls below is not missed.
                validator = new SipRegistrationCredentialsValidator();
                validator.OnRegistrationDone.EventHandler += registrationHandler;
                // first app launch - no username specified
                if (isUserNameUpdated)
                {
                    // The user name changed: apply the user alone, with a null password and save
                    // flag.
                    Manager.ApplyCredentials(cred.User, null, null);
                }
                else if (Manager.IsTlsDskSupported)
                {
                    var settings = ServiceFactory.getSIPSettingsService();
                    // Same user with TLS DSK support: request a certificate; the listener applies
                    // the credentials when retrieval ends.
                    StartObtainCertificate(ref certificateObtainListener, settings.SIPURI, cred);
                }
                else
                {
                    // Same user without TLS DSK support: apply all the credentials directly.
                    Manager.ApplyCredentials(cred.User, cred.Password, cred.SavePassword);
                }

                // Polls every 100 ms and exits when the handler sets the done flag or when
                // cancellation is pending; in that case Cancel marks the run as cancelled.
                while (!isRegistrationProcessDone)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    Thread.Sleep(100);
                }
            }
            finally
            {
                // Both listeners are unsubscribed and disposed, so they stop reacting to later
                // registration and certificate events once this run is over.
                if (validator != null)
                {
                    validator.OnRegistrationDone.EventHandler -= registrationHandler;
                    validator.Dispose();
                }
                if (certificateObtainListener != null)
                {
                    certificateObtainListener.Dispose();
                }
                validator = null;
                certificateObtainListener = null;
                Manager.State = SipRegistrationManagerState.Idle;
            }
        }

        /// <summary>
        /// Creates the listener on the first call only and reuses it afterwards; the ref parameter
        /// writes it back into the worker's local, which the registration handler and the finally
        /// block read. The manager is attached again each time before ObtainCertificate is
        /// requested, with the SIP URI as the address.
        /// </summary>
        private void StartObtainCertificate(ref CredentialsValidationCertificateObtainig certificateObtainListener,  string sipAOR, Credentials cred)
        {
            logger.info("Start obtain certificate for user = " + cred.User);
            if (certificateObtainListener == null)
            {
                certificateObtainListener = new CredentialsValidationCertificateObtainig { Credentials = cred };
            }
            certificateObtainListener.SetManager(Manager);
            Manager.ObtainCertificate(sipAOR, cred.User, cred.Password);
        }

        private void ValidationThreadRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is read only when the run neither failed nor was cancelled, because
            // RunWorkerCompletedEventArgs.Result throws in those cases.
            if (!e.Cancelled && e.Error == null)
            {
                logger.debug("ValidationThreadRunWorkerCompleted: Result={0}", e.Result);
            }
            else
            {
                logger.debug("ValidationThreadRunWorkerCompleted: IsCancel={0}", e.Cancelled);
            }
            OnCompleted.fire(e);
            // The worker reference is cleared only after OnCompleted subscribers have run.
            ValidationThread = null;
        }
    }

    /// <summary>
    /// SIP registration state
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Not crucial, ignores any exceptions.")]
    public class SipRegistrationStateSwitcher : IEventHandler<SIPSettings, SIPRegistrationState, SIPRegistrationReasonCode>, IEventHandler<CertificateProvider, CertificateRetrievalState, CertificateRetrievalReasonCode>, IDisposable
    {
        /// <summary>
        /// Both handlers return without acting while this is false; it starts false, so the owner
        /// must turn it on.
        /// </summary>
        public Boolean IsActive{get; set;}
        protected ISipRegistrationManager RegistrationManager;

        /// <summary>
        /// Subscribes to both the registration event and the certificate-retrieval event, and keeps
        /// the manager whose state it updates.
        /// </summary>
        public SipRegistrationStateSwitcher(ISipRegistrationManager sipManager)
        {
            RegistrationManager = sipManager;
            var settings = ServiceFactory.getSIPSettingsService();
            settings.OnRegistrationStateChange.EventHandler += OnSipRegistrationStateChange;
            settings.CertificateProvider.OnCertificateRetrievalStateChange.EventHandler += OnEventHandler;
        }
        ~SipRegistrationStateSwitcher()
        {
            Destroy();
        }
        public void Dispose()
        {
            Destroy();
        }
        protected void Destroy()
        {
            // The manager reference is cleared first; unsubscribing from both events is skipped
            // when the factory is not initialised or is shutting down.
            RegistrationManager = null;
            if(!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
            {
                return;
            }
            var settings = ServiceFactory.getSIPSettingsService();
            settings.OnRegistrationStateChange.EventHandler -= OnSipRegistrationStateChange;
            settings.CertificateProvider.OnCertificateRetrievalStateChange.EventHandler -= OnEventHandler;
        }

        /// <summary>
        /// Monitor registration state
        /// </summary>
        /// <param name="sender">Handle SIP parameters</param>
        private void OnSipRegistrationStateChange(SIPSettings sender)
        {
            OnEventHandler(sender, sender.RegistrarState, sender.RegistrarReason);
        }


        /// <summary>
        /// Monitor registration state
        /// </summary>
        /// <param name="sender">Handle SIP parameters</param>
        /// <param name="state">Registration state</param>
        /// <param name="reason">Registration reason code</param>
        public void OnEventHandler(SIPSettings sender, SIPRegistrationState state, SIPRegistrationReasonCode reason)
        {
            if (!IsActive)
            {
                return;
            }
            // Registered and NotRegistered both return the manager to Idle; on Registered, a
            // certificate that is already Obtained moves on to Applyed. Registering sets the
            // Registering state, and any other state leaves the manager unchanged.
            switch (state)
            {
                case SIPRegistrationState.Registered:
                    RegistrationManager.State = SipRegistrationManagerState.Idle;
                    if (RegistrationManager.CertificateState == CertificateState.Obtained)
                    {
                        RegistrationManager.CertificateState = CertificateState.Applyed;
                    }
                    break;
                case SIPRegistrationState.NotRegistered:
                    RegistrationManager.State = SipRegistrationManagerState.Idle;
                    break;
                case SIPRegistrationState.Registering:
                    RegistrationManager.State = SipRegistrationManagerState.Registering;
                    break;
                default: // DONT know what to do if states are different..
                    return;
            }
        }

        public void OnEventHandler(CertificateProvider sender, CertificateRetrievalState state, CertificateRetrievalReasonCode reason)
        {
            if (!IsActive)
            {
                return;
            }

            // Disabled is handled like Obtained, giving Idle with certificate state Obtained, so a
            // later Registered event moves it to Applyed. NotObtained maps to NoCertificate,
            // Obtaining maps to CertificateObtaining and Obtaining, and other states are ignored.
            switch (state)
            {
                case CertificateRetrievalState.Disabled:
                case CertificateRetrievalState.Obtained:
                    RegistrationManager.State = SipRegistrationManagerState.Idle;
                    RegistrationManager.CertificateState = CertificateState.Obtained;
                    break;
                case CertificateRetrievalState.NotObtained:
                    RegistrationManager.State = SipRegistrationManagerState.Idle;
                    RegistrationManager.CertificateState = CertificateState.NoCertificate;
                    break;
                case CertificateRetrievalState.Obtaining:
                    RegistrationManager.State = SipRegistrationManagerState.CertificateObtaining;
                    RegistrationManager.CertificateState = CertificateState.Obtaining;
                    break;
                default: // DONT know what to do if states are different..
                    return;
            }
        }
    }
}
