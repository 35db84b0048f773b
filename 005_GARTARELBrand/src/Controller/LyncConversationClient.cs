/*
 * Keeps a duplex WCF connection over a local named pipe to a conversation service for one
 * conversation window, which is identified by its handle. Init starts a background loop that
 * builds a proxy, subscribes, and retries every mConnectionRepeateTime milliseconds until it
 * succeeds or Deinit is called. On success the proxy is published under mConversationProxyLocker
 * and OnAttached is raised. A channel fault raises OnDetached and starts the loop again unless the
 * client is stopped. Join requests and disconnect run on thread-pool threads under the same lock,
 * and service callbacks become events only when they name this window's handle.
 */
namespace GARTARELBrand.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.Threading;
    using Shared.Logger;

    /// <summary>
    /// Serves as its own callback object: connect wraps this instance in the InstanceContext, so
    /// the service's callbacks arrive on ConversationConferenceCreated and ConversationBusyChanged.
    /// </summary>
    class LyncConversationClient : ILyncConversationCallback
    {
        /// <summary>
        /// Each private backing delegate starts with an empty handler, so Fire always has a target;
        /// the public wrappers use other names (OnAttached raises onConnected, OnDetached raises
        /// onConnectionFaulted), and their accessors are synchronized on this instance.
        /// </summary>
        private event EventHandler onConnected = delegate { };
        public event EventHandler OnAttached
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onConnected += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onConnected -= value; }
        }

        private event EventHandler onConnectionFaulted = delegate { };
        public event EventHandler OnDetached
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onConnectionFaulted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onConnectionFaulted -= value; }
        }

        private event EventHandler onConferenceCreated = delegate { };
        public event EventHandler OnConversationConferenceCreated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onConferenceCreated += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onConferenceCreated -= value; }
        }

        private event EventHandler<BusyEventArgs> onBusyChanged = delegate { };
        public event EventHandler<BusyEventArgs> OnConversationBusyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onBusyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onBusyChanged -= value; }
        }

        private static Logger _logger = new Logger(typeof(LyncConversationClient));

        public LyncConversationProxy ConversationProxy { get; private set; }
        public IntPtr ConversationWindowHandle { get; private set; }

        private readonly object mConversationProxyLocker = new object();

        /// <summary>
        /// Volatile because Init and Deinit write it on the caller's thread while the connect loop
        /// and the fault handler read it on pool threads; true makes both stop reconnecting.
        /// </summary>
        private volatile bool mIsStopped = false;
        /// <summary>
        /// Delay in milliseconds between failed connection attempts; it is 1000 unless
        /// SetConnectionRepeateTime changes it, and a change takes effect at the next sleep because
        /// the loop reads the field on each pass.
        /// </summary>
        private int mConnectionRepeateTime = 1000;

        public LyncConversationClient(IntPtr hwnd)
        {
            ConversationWindowHandle = hwnd;
        }

        public void SetConnectionRepeateTime(int time)
        {
            mConnectionRepeateTime = time;
        }

        public void Init()
        {
            // Cleared before the loop starts so a client can connect again after Deinit;
            // BeginInvoke runs connect on a thread-pool thread, so Init returns at once.
            this.mIsStopped = false;
            Action connectAction = connect;
            connectAction.BeginInvoke(null, null);
        }

        public void Deinit()
        {
            // Set before disconnecting so that a connect loop still retrying exits at its next
            // check and the fault handler does not start a new connection.
            this.mIsStopped = true;
            Action disconnectAction = disconnect;
            disconnectAction.BeginInvoke(null, null);
        }

        public void JoinAudio()
        {
            Action joinAudioAction = joinAudio;
            joinAudioAction.BeginInvoke(null, null);
        }

        public void JoinVideo()
        {
            Action joinVideoAction = joinVideo;
            joinVideoAction.BeginInvoke(null, null);
        }

        public void JoinPhone(string phoneString)
        {
            Action<string> joinPhoneAction = joinPhone;
            joinPhoneAction.BeginInvoke(phoneString, null, null);
        }

        public bool IsWindowConference()
        {
            return ConversationProxy.IsConversationConference(ConversationWindowHandle);
        }

        public bool IsConversationBusy()
        {
            return ConversationProxy.IsConversationBusy(ConversationWindowHandle);
        }

        public List<LyncPhoneNumber> GetMyPhoneNumbers()
        {
            return ConversationProxy.GetMyPhoneNumbers();
        }

        /// <summary>
        /// Callback from the service; the handle check drops notifications about other conversation
        /// windows.
        /// </summary>
        public void ConversationConferenceCreated(IntPtr hwnd)
        {
            if (hwnd == this.ConversationWindowHandle)
            {
                onConferenceCreated.Fire();
            }
        }

        public void ConversationBusyChanged(IntPtr hwnd, bool busy)
        {
            if (hwnd == this.ConversationWindowHandle)
            {
                onBusyChanged.Fire(new BusyEventArgs(busy));
            }
        }

        private void connect()
        {
            // Each pass builds a fresh binding and proxy, and a proxy that threw during
            // construction or Subscribe is disposed before the sleep. Example: with the default
            // 1000 ms and a service that accepts on the fourth attempt, OnAttached fires about 3
            // seconds after Init.
            while (true)
            {
                if (this.mIsStopped) { return; }

                var binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);

                LyncConversationProxy proxy = null;
                try
                {
                    proxy = new LyncConversationProxy(
                        new InstanceContext(this),
                        binding,
                        new EndpointAddress("net.pipe://localhost/LyncConversationService"));

                    // Hooked before Subscribe so that a fault later in the session reaches
                    // ConversationProxy_Faulted and triggers a reconnect.
                    proxy.Faulted += ConversationProxy_Faulted;

                    proxy.Subscribe();

                }
                catch (Exception e)
                {
                    _logger.error(e);

                    if (proxy != null)
                    {
                        proxy.Dispose();
                        proxy = null;
                    }
                }

                // The proxy is published only after Subscribe has succeeded, and the lock keeps
                // the join and disconnect methods from seeing it mid-swap.
                if (proxy != null)
                {
                    lock (mConversationProxyLocker)
                    {
                        this.ConversationProxy = proxy;
                    }

                    break;
                }
                else
                {
                    Thread.Sleep(mConnectionRepeateTime);
                }
            }

            // Raised on the connecting thread only after a proxy is in place; when the loop
            // returns because of Deinit, this line is not reached.
            onConnected.Fire();
        }

        private void disconnect()
        {
            lock (mConversationProxyLocker)
            {
                // Nothing to tear down if connect has not yet succeeded.
                if (this.ConversationProxy == null) { return; }

                // Unhooked first so that a fault caused by unsubscribing or disposing is not
                // treated as a lost connection.
                this.ConversationProxy.Faulted -= ConversationProxy_Faulted;

                // An Unsubscribe failure is only logged; the finally block still disposes and
                // clears the proxy, so later joins become no-ops.
                try
                {
                    try
                    {
                        this.ConversationProxy.Unsubscribe();
                    }
                    catch (Exception e)
                    {
                        _logger.error(e);
                    }
                }
                finally
                {
                    this.ConversationProxy.Dispose();
                    this.ConversationProxy = null;
                }
            }
        }

        /// <summary>
        /// A no-op while disconnected; service errors are logged rather than rethrown because the
        /// call runs on a pool thread and no caller is waiting for it.
        /// </summary>
        private void joinAudio()
        {
            lock (mConversationProxyLocker)
            {
                if (ConversationProxy != null)
                {
                    try { ConversationProxy.JoinAudio(this.ConversationWindowHandle); }
                    catch (Exception e) { _logger.error(e); }
                }
            }
        }

        private void joinVideo()
        {
            lock (mConversationProxyLocker)
            {
                if (ConversationProxy != null)
                {
                    try { ConversationProxy.JoinVideo(this.ConversationWindowHandle); }
                    catch (Exception e) { _logger.error(e); }
                }
            }
        }

        private void joinPhone(string phoneUri)
        {
            lock (mConversationProxyLocker)
            {
                if (ConversationProxy != null)
                {
                    try { ConversationProxy.JoinPhone(this.ConversationWindowHandle, phoneUri); }
                    catch (Exception e) { _logger.error(e); }
                }
            }
        }

        /// <summary>
        /// Runs on whichever thread WCF reports the fault on; unless stopped, it announces the
        /// detach and starts a new connect loop, which replaces ConversationProxy when it succeeds.
        /// </summary>
        private void ConversationProxy_Faulted(object sender, EventArgs e)
        {
            if (!this.mIsStopped)
            {
                this.onConnectionFaulted.Fire();

                Action connectAction = this.connect;
                connectAction.BeginInvoke(null, null);
            }
        }
    }
    public class BusyEventArgs : EventArgs
    {
        public bool IsBusy { get; private set; }

        public BusyEventArgs(bool isBusy)
        {
            this.IsBusy = isBusy;
        }
    }

    /// <summary>
    /// Fire passes the delegate itself as sender, and the plain overload passes a new EventArgs;
    /// the null check matters only for delegates that have no initial handler.
    /// </summary>
    internal static class EventHandlerExtention
    {
        public static void Fire(this EventHandler eventHandler)
        {
            if (eventHandler != null)
            {
                eventHandler(eventHandler, new EventArgs());
            }
        }

        public static void Fire<T>(this EventHandler<T> eventHandler, T e) where T : EventArgs
        {
            if (eventHandler != null)
            {
                eventHandler(eventHandler, e);
            }
        }
    }

}
