using System;
using System.Collections.Generic;
using System.ServiceModel;
using Shared.Logger;

namespace GARTARELBrand.Controller
{
    // service of the lync conversation toolbars (LyncConversationClient), hosted by the main application
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    internal class LyncConversationService : ILyncConversationService
    {
        private const string ServiceAddress = "net.pipe://localhost/LyncConversationService";

        private static Logger _logger = new Logger(typeof(LyncConversationService));

        private static ServiceHost mServiceHost;
        private static LyncConversationService mService;

        private readonly LyncClientManager mClientManager;
        private readonly ILyncConversationManager mConversationManager;
        private readonly List<ILyncConversationCallback> mCallbacks = new List<ILyncConversationCallback>();

        private LyncConversationService(LyncClientManager clientManager)
        {
            mClientManager = clientManager;
            mConversationManager = clientManager;
            mClientManager.OnConferenceWindowCreated += ClientManager_OnConferenceWindowCreated;
            mClientManager.OnConversationBusyChanged += ClientManager_OnConversationBusyChanged;
        }

        #region Host

        /// <summary>
        /// Opens the service at net.pipe://localhost/LyncConversationService.
        /// </summary>
        public static void Start()
        {
            if (mServiceHost != null) { return; }

            _logger.debug("LyncConversationService::Start");
            mService = new LyncConversationService(LyncClientManager.Instance);
            try
            {
                mServiceHost = new ServiceHost(mService);
                mServiceHost.AddServiceEndpoint(typeof(ILyncConversationService),
                    new NetNamedPipeBinding(NetNamedPipeSecurityMode.None), ServiceAddress);
                mServiceHost.Open();
            }
            catch (Exception e)
            {
                _logger.error(e);
                Stop();
            }
        }

        /// <summary>
        /// Closes the service; the connected toolbars hide their buttons.
        /// </summary>
        public static void Stop()
        {
            _logger.debug("LyncConversationService::Stop");
            if (mService != null)
            {
                mService.mClientManager.OnConferenceWindowCreated -= mService.ClientManager_OnConferenceWindowCreated;
                mService.mClientManager.OnConversationBusyChanged -= mService.ClientManager_OnConversationBusyChanged;
                mService = null;
            }

            if (mServiceHost != null)
            {
                try
                {
                    mServiceHost.Close(TimeSpan.FromSeconds(1));
                }
                catch (Exception e)
                {
                    _logger.error(e);
                    mServiceHost.Abort();
                }
                mServiceHost = null;
            }
        }

        #endregion

        #region ILyncConversationService Members

        public void JoinAudio(IntPtr hwnd)
        {
            _logger.debug("JoinAudio hwnd={0}", hwnd);
            try { mConversationManager.JoinAudio(hwnd); }
            catch (Exception e) { _logger.error(e); }
        }

        public void JoinVideo(IntPtr hwnd)
        {
            _logger.debug("JoinVideo hwnd={0}", hwnd);
            try { mConversationManager.JoinVideo(hwnd); }
            catch (Exception e) { _logger.error(e); }
        }

        public void JoinPhone(IntPtr hwnd, string phoneUri)
        {
            _logger.debug("JoinPhone hwnd={0}, phone uri='{1}'", hwnd, phoneUri);
            try { mConversationManager.JoinPhone(hwnd, phoneUri); }
            catch (Exception e) { _logger.error(e); }
        }

        public void Subscribe()
        {
            var callback = OperationContext.Current.GetCallbackChannel<ILyncConversationCallback>();
            lock (mCallbacks)
            {
                if (!mCallbacks.Contains(callback))
                {
                    mCallbacks.Add(callback);
                }
            }
        }

        public void Unsubscribe()
        {
            var callback = OperationContext.Current.GetCallbackChannel<ILyncConversationCallback>();
            lock (mCallbacks)
            {
                mCallbacks.Remove(callback);
            }
        }

        public bool IsConversationConference(IntPtr hwnd)
        {
            return mConversationManager.IsConversationConference(hwnd);
        }

        public bool IsConversationBusy(IntPtr hwnd)
        {
            return mConversationManager.IsConversationBusy(hwnd);
        }

        public List<LyncPhoneNumber> GetMyPhoneNumbers()
        {
            return mConversationManager.GetMyPhoneNumbers();
        }

        #endregion

        #region Callbacks

        private void ClientManager_OnConferenceWindowCreated(object sender, ConversationEventArgs e)
        {
            Notify(callback => callback.ConversationConferenceCreated(e.WndHanle));
        }

        private void ClientManager_OnConversationBusyChanged(object sender, ConversationBusyEventArgs e)
        {
            Notify(callback => callback.ConversationBusyChanged(e.WndHanle, e.IsBusy));
        }

        // calls every subscribed toolbar; a toolbar whose channel is gone is dropped
        private void Notify(Action<ILyncConversationCallback> call)
        {
            List<ILyncConversationCallback> callbacks;
            lock (mCallbacks)
            {
                callbacks = new List<ILyncConversationCallback>(mCallbacks);
            }

            foreach (ILyncConversationCallback callback in callbacks)
            {
                try
                {
                    call(callback);
                }
                catch (Exception e)
                {
                    _logger.error(e);
                    lock (mCallbacks)
                    {
                        mCallbacks.Remove(callback);
                    }
                }
            }
        }

        #endregion
    }
}
