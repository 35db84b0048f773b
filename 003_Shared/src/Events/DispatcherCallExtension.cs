using System;
using System.Threading;
using System.Windows.Threading;

namespace Shared.Events
{
    public static class DispatcherCallExtension
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger("Shared.Events.DispatcherCallExtension");

        /// <summary>
        /// Runs the call later on the UI dispatcher (the one that fires the custom events).
        /// </summary>
        public static void AsyncCall(this DispatcherCall call)
        {
            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, call);
        }

        /// <summary>
        /// Runs the call on the UI dispatcher and waits for it (at once when already on it).
        /// </summary>
        public static void Call(this DispatcherCall call)
        {
            if (CustomEvent.Dispatcher.CheckAccess())
            {
                call();
            }
            else
            {
                CustomEvent.Dispatcher.Invoke(DispatcherPriority.Normal, call);
            }
        }

        /// <summary>
        /// Runs the call on a worker thread, off the UI dispatcher.
        /// </summary>
        public static void NonUIAsyncCall(this DispatcherCall call)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                try
                {
                    call();
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            });
        }
    }
}
