/*
 * Provides event objects that hold one handler and call it either at once on the caller's thread
 * or later through a Dispatcher shared by every event type. The static CustomEvent class chooses
 * that dispatcher once, during type initialization. It uses the WPF application's dispatcher when
 * one exists and otherwise the dispatcher of whichever thread first touches the class. Each
 * generic variant differs only in how many parameters it passes. Its fire queues a closure that
 * reads EventHandler only when the dispatcher runs it, so the handler stored at that moment is the
 * one called.
 */
using System;
using System.Windows.Threading;
using System.Windows;
using System.Runtime.CompilerServices;

namespace Shared.Events
{
    public static class CustomEvent
    {
        /// <summary>
        /// Filled by the static initializer before first use. Because it is public and writable,
        /// callers may replace it, and every fire reads it afresh at call time.
        /// </summary>
        public static Dispatcher Dispatcher = GetDispatcher();

        /// <summary>
        /// The dispatcher of the WPF application, or of the current thread when there is none
        /// (no WPF Application, or PresentationFramework absent as under Mono).
        /// </summary>
        private static Dispatcher GetDispatcher()
        {
            // Any failure to reach the WPF Application, such as PresentationFramework failing to
            // load, is swallowed here so that the CurrentDispatcher fallback still runs.
            try
            {
                Dispatcher dispatcher = GetApplicationDispatcher();
                if (dispatcher != null)
                    return dispatcher;
            }
            catch (Exception)
            {
            }
            // CurrentDispatcher creates a dispatcher for the calling thread if it has none. Queued
            // callbacks then run only while that thread pumps a dispatcher loop.
            return System.Windows.Threading.Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Keeping the Application reference in a separate non-inlined method means the JIT
        /// resolves that type when this method is compiled, which happens at the call inside
        /// GetDispatcher's try rather than before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dispatcher GetApplicationDispatcher()
        {
            // Application.Current is null when no WPF Application has been created in this
            // process.
            return Application.Current != null ? Application.Current.Dispatcher : null;
        }
    }


    // 0 param
    public class CustomEvent<TSender>
    {
        /// <summary>
        /// A single settable slot, so assigning it replaces whatever handler was stored before.
        /// </summary>
        public CustomEventHandler<TSender> EventHandler { get; set; }
        public CustomEvent() { }
        public CustomEvent(string name) { Name = name; }
        public string Name { get; private set; }
        public void fire( TSender sender)
        {
            // The closure captures sender and this. EventHandler is therefore checked when the
            // dispatcher runs the callback, not when fire is called.
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate (object arg)
            {
                if (EventHandler != null)
                {
                    EventHandler.safeInvoke(sender);
                }
                return null;
            });

            // BeginInvoke returns without waiting. sender is also passed as the callback argument,
            // but the callback ignores arg and uses the captured value.
            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, sender); 
        }

        /// <summary>
        /// Runs the handler synchronously on the calling thread and bypasses the dispatcher
        /// entirely.
        /// </summary>
        public void fireNow( TSender sender)
        {
            if (EventHandler != null)
            {
                EventHandler.safeInvoke(sender);
            }
        }
    }

    // 1 param
    public class CustomEvent<TSender , TP1>
    {
        public CustomEventHandler<TSender, TP1> EventHandler { get; set; }
        public CustomEvent() { }
        public CustomEvent(string name) { Name = name; }
        public string Name { get; private set; }
        public void fire(TSender sender ,TP1 param)
        {
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate (object arg)
            {
                if (EventHandler != null)
                {
                    EventHandler.safeInvoke(sender, param); 
                }
                return null;
            });

            // Asynchronous like the zero-parameter fire. param is captured by the closure and is
            // not passed through the dispatcher argument.
            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, sender);
        }

        /// <summary>
        /// Synchronous counterpart of fire; any exception behaviour comes from safeInvoke on the
        /// caller's thread.
        /// </summary>
        public void fireNow(TSender sender, TP1 param)
        {
            if (EventHandler != null)
            {
                EventHandler.safeInvoke(sender, param); 
            }
        }
    }

    // 2 param
    public class CustomEvent<TSender, TP1, TP2>
    {
        public CustomEventHandler<TSender, TP1, TP2> EventHandler { get; set; }

        public CustomEvent() { }
        public CustomEvent(string name) { Name = name; }
        public string Name { get; private set; }

        /// <summary>
        /// Only an asynchronous path exists for two or more parameters; there is no fireNow here.
        /// </summary>
        public void fire(TSender sender, TP1 p1, TP2 p2)
        {
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate (object arg)
            {
                if (EventHandler != null)
                {
                    EventHandler.safeInvoke(sender, p1, p2 ); 
                }
                return null;
            });

            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, sender);
        } 

    }
    // 3 param
    public class CustomEvent<TSender, TP1, TP2, TP3>
    {
        public CustomEventHandler<TSender, TP1, TP2, TP3> EventHandler { get; set; }

        public CustomEvent() { }
        public CustomEvent(string name) { Name = name; }
        public string Name { get; private set; }

        /// <summary>
        /// p1 to p3 are captured at fire time, so later changes to the variables passed in do not
        /// reach the handler.
        /// </summary>
        public void fire(TSender sender, TP1 p1, TP2 p2, TP3 p3)
        {
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate (object arg)
            {
                if (EventHandler != null)
                {
                    EventHandler.safeInvoke(sender, p1, p2, p3 ); 
                }
                return null;
            });

            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, sender);
        }   
    }

    // 4 param
    public class CustomEvent<TSender, TP1, TP2, TP3, TP4>
    {
        public CustomEventHandler<TSender, TP1, TP2, TP3, TP4> EventHandler { get; set; }

        public CustomEvent() { }
        public CustomEvent(string name) { Name = name; }
        public string Name { get; private set; }

        public void fire(TSender sender, TP1 p1, TP2 p2, TP3 p3, TP4 p4)
        {
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate (object arg)
            {
                if (EventHandler != null)
                {
                    EventHandler.safeInvoke(sender, p1, p2, p3, p4); 
                }
                return null;
            });

            // Reading the shared field into a local makes no difference, because BeginInvoke is
            // still called on the dispatcher stored at this moment.
            System.Windows.Threading.Dispatcher dispatcher = CustomEvent.Dispatcher;
            dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, sender);

              
        }

    }

    // 5 param
    public class CustomEvent<TSender, TP1, TP2, TP3, TP4, TP5>
    {
        public CustomEventHandler<TSender, TP1, TP2, TP3, TP4, TP5> EventHandler { get; set; }

        public CustomEvent() { }
        public CustomEvent(string name) { Name = name; }
        public string Name { get; private set; }

        public void fire(TSender sender, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5)
        {
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate (object arg)
            {
                if (EventHandler != null)
                {
                    EventHandler.safeInvoke(sender, p1, p2, p3, p4, p5); 
                }
                return null;
            });

            // Uses the same Normal priority as the other variants. Callbacks queued from one
            // thread at equal priority run in the order they were queued.
            CustomEvent.Dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, sender);
        }


    }
}
