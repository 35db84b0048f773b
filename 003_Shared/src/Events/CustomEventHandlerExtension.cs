/*
 * Raises the project's custom events in two ways, for handlers that take a sender and up to five
 * further arguments. The fire overloads queue the handler onto the shared CustomEvent.Dispatcher
 * at Normal priority and return at once, so subscribers run later on that dispatcher's thread. The
 * safeInvoke overloads run on the caller's thread and call each subscriber in turn through
 * reflection. They log any exception so that one failing subscriber does not stop the rest. Both
 * use the handler value as it stands at the call, so subscribers added afterwards are not reached
 * by that call.
 */
using System;
using System.Windows.Threading;
using Shared.Logger;

namespace Shared.Events
{
    public static class CustomEventHandlerExtension
    {
        /// <summary>
        /// Used only by the single-argument fire overload; safeInvoke logs through the static
        /// Logger.Logger.Error instead.
        /// </summary>
        static Logger.Logger logger = new Logger.Logger("Shared.Utils.CustomEventHandlerExtension");
        public static void fire<TSender>(this CustomEventHandler<TSender> eventHandler, TSender sender)
        {
            // A null handler means there are no subscribers, so nothing is queued; the other fire
            // overloads queue first and check for null inside the callback.
            if (eventHandler == null) return;
            // BeginInvoke only queues the call, so the caller never waits for the subscribers. The
            // sender passed as the callback argument is not read; the callback takes sender and
            // eventHandler from the closure.
            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new  System.Windows.Threading.DispatcherOperationCallback(delegate(object arg)
            {
                try
                {
                    // The whole multicast delegate runs as one call, so if an early subscriber
                    // throws, the later ones are skipped for this firing; the exception is logged
                    // and not rethrown on the dispatcher thread.
                    eventHandler(sender);
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                // DispatcherOperationCallback must return an object; the value is not used.
                return null;
            }), sender);
        }
        public static void fire<TSender, TParam>(this CustomEventHandler<TSender, TParam> eventHandler, TSender sender, TParam param)
        {
            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DispatcherOperationCallback(delegate(object arg)
            {
                // eventHandler is the value captured when fire was called, so this check reflects
                // the subscriptions at that moment, not any made since.
                if (eventHandler == null) return null;
                // No try/catch surrounds this call, so an exception from a subscriber propagates
                // out of the dispatcher operation; the three- and four-argument overloads behave
                // the same way.
                eventHandler(sender, param);
                return null;
            }), new object[] { sender, param });
        }
        public static void fire<TSender, TP1, TP2>(this CustomEventHandler<TSender, TP1, TP2> eventHandler, TSender sender, TP1 p1, TP2 p2)
        {
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate(object arg)
            {
                if (eventHandler == null) return null;
                eventHandler(sender, p1, p2);
                return null;
            });
            {
                // The callback does not read the argument array; the values reach the handler
                // through the closure built above.
                CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, new object[] { sender, p1, p2 });
                return;
            }
        }
        public static void fire<TSender, TP1, TP2, TP3>(this CustomEventHandler<TSender, TP1, TP2, TP3> eventHandler, TSender sender, TP1 p1, TP2 p2, TP3 p3)
        {
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate(object arg)
            {
                if (eventHandler == null) return null;
                eventHandler(sender, p1, p2, p3);
                return null;
            });
            {
                CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, new object[] { sender, p1, p2, p3 });
                return;
            }
        }

        /// <summary>
        /// try-catch that handles an exception when a subscriber throws it.
        /// </summary>
        public static void safeInvoke<TSender>(this CustomEventHandler<TSender> eventHandler, TSender sender)
        {
            if (eventHandler == null)
                return;

            // GetInvocationList returns one delegate per subscriber, in subscription order. For
            // example, with subscribers A, B and C where B throws, A runs, B's exception is
            // logged, and C still runs.
            foreach (Delegate subscriber in eventHandler.GetInvocationList())
            {
                try
                {
                    // Method.Invoke calls the subscriber through reflection and synchronously, so
                    // any exception it throws arrives wrapped in a TargetInvocationException, and
                    // that wrapper is what gets logged.
                    subscriber.Method.Invoke(subscriber.Target, new object[] { sender });
                }
                catch (Exception currentException)
                {
                    // Let's not toss this exception to the current the caller 's thread's context.
                    Logger.Logger.Error(eventHandler, currentException);
                }
            }
        }

        public static void safeInvoke<TSender, TP1>(this CustomEventHandler<TSender, TP1> eventHandler, TSender sender, TP1 p1)
        {
            if (eventHandler == null)
                return;

            foreach (Delegate subscriber in eventHandler.GetInvocationList())
            {
                try
                {
                    // The array is built in the order sender, p1 because Method.Invoke matches
                    // arguments to parameters by position; the wider overloads below follow the
                    // same order.
                    subscriber.Method.Invoke(subscriber.Target, new object[] { sender, p1 });
                }
                catch (Exception currentException)
                {
                    // Let's not toss this exception to the current the caller 's thread's context.
                    Logger.Logger.Error(eventHandler, currentException);
                }
            }
        }

        public static void safeInvoke<TSender, TP1, TP2>(this CustomEventHandler<TSender, TP1, TP2> eventHandler, TSender sender, TP1 p1, TP2 p2)
        {
            if (eventHandler == null)
                return;

            foreach (Delegate subscriber in eventHandler.GetInvocationList())
            {
                try
                {
                    subscriber.Method.Invoke(subscriber.Target, new object[] { sender, p1, p2 });
                }
                catch (Exception currentException)
                {
                    // Let's not toss this exception to the current the caller 's thread's context.
                    Logger.Logger.Error(eventHandler, currentException);
                }
            }
        }

        public static void safeInvoke<TSender, TP1, TP2, TP3>(this CustomEventHandler<TSender, TP1, TP2, TP3> eventHandler, TSender sender, TP1 p1, TP2 p2, TP3 p3)
        {
            if (eventHandler == null)
                return;

            foreach (Delegate subscriber in eventHandler.GetInvocationList())
            {
                try
                {
                    subscriber.Method.Invoke(subscriber.Target, new object[] { sender, p1, p2, p3 });
                }
                catch (Exception currentException)
                {
                    // Let's not toss this exception to the current the caller 's thread's context.
                    Logger.Logger.Error(eventHandler, currentException);
                }
            }
        }

        public static void safeInvoke<TSender, TP1, TP2, TP3, TP4>(this CustomEventHandler<TSender, TP1, TP2, TP3, TP4> eventHandler, TSender sender, TP1 p1, TP2 p2, TP3 p3, TP4 p4)
        {
            if (eventHandler == null)
                return;

            foreach (Delegate subscriber in eventHandler.GetInvocationList())
            {
                try
                {
                    subscriber.Method.Invoke(subscriber.Target, new object[] { sender, p1, p2, p3, p4 });
                }
                catch (Exception currentException)
                {
                    // Let's not toss this exception to the current the caller 's thread's context.
                    Logger.Logger.Error(eventHandler, currentException);
                }
            }
        }

        public static void safeInvoke<TSender, TP1, TP2, TP3, TP4, TP5>(this CustomEventHandler<TSender, TP1, TP2, TP3, TP4, TP5> eventHandler, TSender sender, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5)
        {
            if (eventHandler == null)
                return;

            foreach (Delegate subscriber in eventHandler.GetInvocationList())
            {
                try
                {
                    subscriber.Method.Invoke(subscriber.Target, new object[] { sender, p1, p2, p3, p4, p5 });
                }
                catch (Exception currentException)
                {
                    // Let's not toss this exception to the current the caller 's thread's context.
                    Logger.Logger.Error(eventHandler, currentException);
                }
            }
        }
    }
}
