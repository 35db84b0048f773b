/*
 * Routes network, firewall, SIP registration and conference-creation events from the engine
 * services to user warnings. A lazily created single instance subscribes once, in its constructor,
 * to the FeelingReporter and Engine events, and each handler drops the event while the user isn't
 * signed in. Firewall, registration and network-state warnings go to every IWarningView registered
 * through AddView. Reason-code and conference warnings go straight to WarningManager without a
 * view. StartCheck replays the current service state through the same handlers, so conditions that
 * already held before subscription still produce warnings.
 */
using System.Collections.ObjectModel;
using GARTAREL.Controller.Manager;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
namespace GARTAREL.Controller
{
    class WarningNotificationController
    {
        #region static Fields
        private static readonly Logger logger = new Logger(typeof(WarningNotificationController));
        private static WarningNotificationController _instance = null;
        #endregion
        /// <summary>
        /// A view receives only events raised after it is added; earlier warnings reach it only if
        /// StartCheck runs again.
        /// </summary>
        private Collection<IWarningView> WarningViews = new Collection<IWarningView>();

        #region singleton methods
        private WarningNotificationController()
        {
            Initialize();
        }

        public static WarningNotificationController Instance { get { return GetInstance(); } }

        private static WarningNotificationController GetInstance()
        {
            // The first access constructs the instance, which runs Initialize and wires the event
            // handlers; later accesses reuse it.
            return _instance ?? (_instance = new WarningNotificationController());
        }
        #endregion

        public void AddView(IWarningView view)
        {
            WarningViews.Add(view);
        }

        private void Initialize()
        {
            logger.debug("Initialize start.");
            // Either service may be null. Its events are then not subscribed, and the final debug
            // line reports Error for a missing FeelingReporter.
            FeelingReporter feelingReporter = ServiceFactory.getFeelingReporterService();
            if(null != feelingReporter)
            {
                feelingReporter.OnNetworkStateChanged.EventHandler += OnNetworkStateChanged;
                feelingReporter.OnNetworkReasonCodeChanged.EventHandler += OnNetworkReasonCodeChanged;
                feelingReporter.OnNewCallAllowedReasonCodeChanged.EventHandler += OnNewCallAllowedReasonCodeChanged;
                feelingReporter.OnFirewallStateChange.EventHandler += OnFirewallStateChange;
                feelingReporter.OnRegistrationStateNotifyControl.EventHandler += OnRegistrationStateNotifyControl;
            }
            Engine messengerEngine = ServiceFactory.getEngineService();
            if(null != messengerEngine)
            {
                messengerEngine.OnCreateConferenceFailed.EventHandler += OnConferenceCreateFailed;
            }
            logger.debug("Warning Notification Controller Initialize done. FeelingReporter {0}",
                null != feelingReporter ? "OK" : "Error");
        }

        /// <summary>
        /// Each check feeds a synthetic old value into the matching handler. For example, a
        /// NetworkState other than NetworkDown is reported as a change from NetworkDown to that
        /// state, and a FirewallState of Failed as a change from Success to Failed.
        /// </summary>
        public void StartCheck()
        {
            FeelingReporter feelingReporterService = ServiceFactory.getFeelingReporterService();
            if(null != feelingReporterService)
            {
                // check the Warnings
                if(NetworkingState.NetworkDown != feelingReporterService.NetworkState)
                {
                    OnNetworkStateChanged(NetworkingState.NetworkDown, 
                        ServiceFactory.getFeelingReporterService().NetworkState);
                }
                if(NewCallAllowedReasonCode.Success != feelingReporterService.NewCallAllowedReasonCode)
                {
                    OnNewCallAllowedReasonCodeChanged(NewCallAllowedReasonCode.Success
                        , ServiceFactory.getFeelingReporterService().NewCallAllowedReasonCode);
                }
                if(FirewallState.Failed == feelingReporterService.FirewallState)
                {
                    OnFirewallStateChange(FirewallState.Success,
                        ServiceFactory.getFeelingReporterService().FirewallState);
                }
            }
        }

        #region Event Handler Confrence Create Failed
        private static void OnConferenceCreateFailed(Engine engine, Session session, ConferenceEngineError err)
        {
            if (!LocalFactory.MessengerEngine.IsUserSignin) { return; }

            // Only failures without a session produce a warning; a failure that carries a session
            // is ignored here.
            if (null == session)
            {
                WarningManager.ShowWarning(err);
            }
        }
        #endregion

        #region Event Handler Firewall State Change
        private void OnFirewallStateChange(FirewallState oldValue, FirewallState newValue)
        {
            if (!LocalFactory.MessengerEngine.IsUserSignin) { return; }
            foreach (IWarningView warningView in WarningViews)
            {
                WarningManager.ShowFirewallWarning(newValue, warningView);
            }
        }
        #endregion

        #region Event Handler Registration State Notify Control
        /// <summary>
        /// The SIP response code and STS URI are not passed on; only the state and reason code
        /// reach the views.
        /// </summary>
        private void OnRegistrationStateNotifyControl(SIPRegistrationState state, SIPRegistrationReasonCode reasonCode, int sipResponseCode, string stsURI)
        {
            if(!LocalFactory.MessengerEngine.IsUserSignin) { return; }

            foreach (IWarningView warningView in WarningViews)
            {
                WarningManager.ShowSIPRegistrationNotification(state, reasonCode, warningView);
            }
        }
        #endregion

        #region Event Handler Network Reason Code Change
        private static void OnNewCallAllowedReasonCodeChanged(NewCallAllowedReasonCode sender,
            NewCallAllowedReasonCode reasonCode)
        {
            // In supported remote mode the network-related handlers stay silent. The firewall,
            // registration and conference handlers have no such check.
            if (!LocalFactory.MessengerEngine.IsUserSignin 
                || ServiceFactory.isSupportedRemoteMode())
            {
                return;
            }
            WarningManager.ShowNetworkWarning(reasonCode);
        }

        private static void OnNetworkReasonCodeChanged(NetworkingState state, NetworkingReasonCode reasonCode)
        {
            if (!LocalFactory.MessengerEngine.IsUserSignin 
                || ServiceFactory.isSupportedRemoteMode())
            {
                return;
            }
            WarningManager.ShowNetworkWarning(reasonCode);
        }

        #endregion

        #region Event Handler Network State Change
        private void OnNetworkStateChanged(NetworkingState oldValue, NetworkingState newValue)
        {
            if (!LocalFactory.MessengerEngine.IsUserSignin
                || ServiceFactory.isSupportedRemoteMode())
            {
                return;
            }
            
            foreach (IWarningView warningView in WarningViews)
            {
                WarningManager.ShowNetworkWarning(newValue, warningView);
            }
        }
        #endregion
    }
}
