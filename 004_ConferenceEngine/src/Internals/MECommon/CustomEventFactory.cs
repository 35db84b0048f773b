using System;


namespace ConferenceEngine.Internals.MECommon
{
    /**
     * <p>
     * Custom event implementation
     * </p>
     */
    internal static class CustomEventFactory
    {
        public static ICustomEvent CreateCustomEvent()
        {
            return new CustomEvent();
        }

        public static ICustomEvent<T> CreateCustomEvent<T>()
        {
            return new CustomEvent<T>();
        }

        public static ICustomEvent<T1, T2> CreateCustomEvent<T1, T2>()
        {
            return new CustomEvent<T1, T2> ();
        }

        public static ICustomEvent<T1, T2, T3> CreateCustomEvent<T1, T2, T3>()
        {
            return new CustomEvent<T1, T2, T3> ();
        }

        /// <summary>
        /// Shared base for all event arities. Each handler is wrapped in a Marshaller, and firing
        /// is handed to BlockedEventsDispatcher so handlers run on its single thread.
        /// </summary>
        private class CustomEventInternal
        {
            /// <summary>
            /// This lock is static, so Add, Remove and fire are serialized across every event
            /// instance, not just per event.
            /// </summary>
            static Object LockObject = new Object();

            delegate void CustomEventHandlerInternal(params object[] param);

            class Marshaller
            {
                static Logger logger = new Logger(typeof(Marshaller));
                public Delegate val;

                public Marshaller(Delegate val)
                {
                    this.val = val;
                }

                public void CHI(params object[] param)
                {
                    try
                    {
                        if (val != null)
                        {
                            // A delegate runs only if it is static or still has a target instance.
                            if ((!(val.Method.IsStatic) && val.Target != null) || (val.Method.IsStatic))
                            {
                                val.DynamicInvoke(param);
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        if (val != null) logger.debug("Invocation failure " + val.Method.Name);
                        logger.debug(e.ToString());
                    }
                }
            }

            CustomEventHandlerInternal _event = null;


            private event CustomEventHandlerInternal _EventHandler
            {
                add
                {
                    lock (LockObject)
                    {
                        // Removing before adding keeps at most one copy of an equal delegate in
                        // the list.
                        _event -= value;
                        _event += value;
                    }
                }
                remove
                {
                    lock (LockObject)
                    {
                        _event -= value;
                    }
                }
            }

            /// <summary>
            /// Add event
            /// </summary>
            /// <param name="val">An event delegate</param>
            protected void Add(Delegate val)
            {
                lock (LockObject)
                {
                    if (_event != null)
                    {
                        if (_event.GetInvocationList().Length > 0)
                        {
                            // Duplicates are detected by the wrapped delegate, not the wrapper.
                            // Each Add creates a new Marshaller, so the handler delegates
                            // themselves never compare equal.
                            foreach (Delegate item in _event.GetInvocationList())
                            {
                                if (item.Target != null)
                                {
                                    if ((((Marshaller)item.Target).val == val))
                                        return;
                                }
                            }
                        }
                    }
                    _EventHandler += new Marshaller(val).CHI;
                }
            }


            /// <summary>
            /// Remove event
            /// </summary>
            /// <param name="val">Event delegate</param>
            protected void Remove(Delegate val)
            {
                lock (LockObject)
                {
                    if (_event != null)
                    {
                        if (_event.GetInvocationList().Length > 0)
                        {
                            foreach (Delegate item in _event.GetInvocationList())
                            {
                                if (item.Target != null)
                                {
                                    if ((((Marshaller)item.Target).val != val)) continue;
                                    ((Marshaller)item.Target).val = null;
                                }
                                _EventHandler -= (CustomEventHandlerInternal)item;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Fire event with parameters, which is dispatched to single thread
            /// </summary>
            /// <param name="param">Generic parameters</param>
            protected void fire(params object[] param)
            {
                lock (LockObject)
                {
                    if (_event == null)
                    {
                        return;
                    }
                    // The current invocation list is captured here. Handlers added after this call
                    // are not part of the queued invocation.
                    var e = _event;
                    Action myDelegate = () => e(param);
                    // Queueing while LockObject is held means that fires from different threads
                    // reach the dispatcher in the same order they took the lock.
                    BlockedEventsDispatcher.getInstance().addTask(myDelegate);
                }
            }

            /// <summary>
            /// Fire event with parameters, which is dispatched to single thread and blocked for execution
            /// </summary>
            /// <param name="param">Generic parameters</param>
            protected void fireBlocked(params object[] param)
            {
                CustomEventHandlerInternal e;
                lock (LockObject)
                {
                 
                if (_event == null)
                    {
                        return;
                    }
                    e = _event;
                }
                // This waits outside LockObject. A handler running on the dispatcher thread can
                // then call Add or Remove without blocking on a lock held by the waiting caller.
                Action myDelegate = () => e(param);
                BlockedEventsDispatcher.getInstance().addTaskBlocked(myDelegate);
            }

            /// <summary>
            /// Clean up event handlers
            /// </summary>
            public virtual void cleanup()
            {
                lock (this)
                {
                    if (_event != null)
                    {
                        if (_event.GetInvocationList().Length > 0)
                        {
                            foreach (Delegate item in _event.GetInvocationList())
                            {
                                _EventHandler -= (CustomEventHandlerInternal)item;
                            }
                        }
                    }
                }
            }
        }

        private class CustomEvent : CustomEventInternal, ICustomEvent
        {

            /// <summary>
            /// Fire event without parameters, which is dispatched to single thread
            /// </summary>
            public void fire()
            {
                // An empty argument array is passed so handlers are invoked with no parameters.
                fire(new object[0]);
            }

            /// <summary>
            /// Fire event without parameters, which is dispatched to single thread and blocked for execution
            /// </summary>
            public void fireBlocked()
            {
                fireBlocked(new object[0]);
            }

            /// <summary>
            /// Event accessor
            /// </summary>
            public event EventHandler EventHandler
            {
                add
                {
                    Add(value);
                }
                remove
                {
                    Remove(value);
                }
            }
        }

        private class CustomEvent<TP1> : CustomEventInternal, ICustomEvent<TP1>
        {

            /// <summary>
            /// Fire event with one parameter, which is dispatched to single thread
            /// </summary>
            public void fire(TP1 p1)
            {
                base.fire(p1);
            }

            /// <summary>
            /// Fire event with one parameter, which is dispatched to single thread and blocked for execution
            /// </summary>
            public void fireBlocked(TP1 p1)
            {
                base.fireBlocked(p1);
            }

            /// <summary>
            /// Event accessor
            /// </summary>
            public event EventHandler<TP1> EventHandler
            {
                add
                {
                    Add(value);
                }
                remove
                {
                    Remove(value);
                }
            }
        }

        private class CustomEvent<TP1, TP2> : CustomEventInternal, ICustomEvent<TP1, TP2>
        {

            /// <summary>
            /// Fire event with two parameters, which is dispatched to single thread
            /// </summary>
            public void fire(TP1 p1, TP2 p2)
            {
                base.fire(p1, p2);
            }

            /// <summary>
            /// Fire event with two parameters, which is dispatched to single thread and blocked for execution
            /// </summary>
            public void fireBlocked(TP1 p1, TP2 p2)
            {
                base.fireBlocked(p1, p2);
            }

            /// <summary>
            /// Event accessor
            /// </summary>
            public event EventHandler<TP1, TP2> EventHandler
            {
                add
                {
                    Add(value);
                }
                remove
                {
                    Remove(value);
                }
            }
        }

        private class CustomEvent<TP1, TP2, TP3> : CustomEventInternal, ICustomEvent<TP1, TP2, TP3>
        {

            /// <summary>
            /// Fire event with three parameters, which is dispatched to single thread
            /// </summary>
            public void fire(TP1 p1, TP2 p2, TP3 p3)
            {
                base.fire(p1, p2, p3);
            }

            /// <summary>
            /// Fire event with three parameters, which is dispatched to single thread and blocked for execution
            /// </summary>
            public void fireBlocked(TP1 p1, TP2 p2, TP3 p3)
            {
                base.fireBlocked(p1, p2, p3);
            }

            /// <summary>
            /// Event accessor
            /// </summary>
            public event EventHandler<TP1, TP2, TP3> EventHandler
            {
                add
                {
                    Add(value);
                }
                remove
                {
                    Remove(value);
                }
            }
        }
  
    }
}
