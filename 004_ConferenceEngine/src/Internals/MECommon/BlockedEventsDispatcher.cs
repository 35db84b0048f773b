/*
 * Runs queued actions one at a time on a single background thread named BlockedEventsDispatcher,
 * started when the singleton is built during static initialization. addTask enqueues and returns
 * at once. addTaskBlocked enqueues with its own monitor object and waits until the worker pulses
 * that monitor after the action ends, whether it returned or threw. The shared queue also serves
 * as the wake-up monitor: producers pulse it under its lock, and the worker waits on it while it
 * is empty.
 */
using System;
using System.Collections;
using System.Threading;

namespace ConferenceEngine.Internals.MECommon
{
    /**
     * <p>
     * Stand-alone blocked events dispatcher
     * </p>
     */
    internal class BlockedEventsDispatcher
    {
        public static readonly String DispatcherName = "BlockedEventsDispatcher";

        private static readonly Queue queue = Queue.Synchronized(new Queue());
        /// <summary>
        /// Static fields initialize in textual order, and this constructor starts the worker that
        /// reads queue, so queue must stay declared above singleton.
        /// </summary>
        private static readonly BlockedEventsDispatcher singleton = new BlockedEventsDispatcher();
        private static readonly Logger logger = new Logger(DispatcherName);

        /// <summary>
        /// A null monitor marks a fire-and-forget task from addTask; a non-null one belongs to a
        /// caller blocked in addTaskBlocked.
        /// </summary>
        private class BlockingAction
        {
            internal Action action = null;
            internal Object monitor = null;
            public BlockingAction(Action action, Object monitor)
            {
                this.action = action;
                this.monitor = monitor;
            }
        }

        /// <summary>
        /// Constructor, private (dispatcher is singleton)
        /// </summary>
        private BlockedEventsDispatcher()
        {
            Thread thread = new Thread(new ThreadStart(run));
            thread.IsBackground = true;
            thread.Name = DispatcherName;
            thread.Start();
        }

        /// <summary>
        /// Obtains a message dispatcher instance.
        /// </summary>
        /// <returns>BlockedEventsDispatcher object</returns>
        public static BlockedEventsDispatcher getInstance()
        {
            return singleton;
        }

        private static void run()
        {
            try
            {
                logger.debug(DispatcherName + " Started");
                while (true)
                {
                    lock (queue)
                    {
                        // The worker waits only when the queue is empty under the lock, so items
                        // added while it was draining are found by this count check rather than
                        // lost.
                        if (queue.Count == 0)
                        {
                            Monitor.Wait(queue);
                        }
                    }
                    // The queue is drained outside the lock, relying on the synchronized wrapper
                    // for Count and Dequeue, so producers can enqueue while an action runs.
                    while (queue.Count != 0)
                    {
                        BlockingAction task = (BlockingAction)queue.Dequeue();
                        // The finally releases a blocked caller even when the action throws; that
                        // exception then leaves run and ends the loop.
                        try
                        {
                            task.action();
                        }
                        finally
                        {
                            if (task.monitor != null)
                            {
                                // Pulse requires owning the monitor's lock; the blocked caller
                                // gives up that lock only inside its Wait.
                                lock (task.monitor)
                                {
                                    Monitor.Pulse(task.monitor);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                logger.debug(DispatcherName + " Stopped");
            }
        }

        /// <summary>
        /// Add new task to queue and wait for processing
        /// </summary>
        /// <param name="task">Task to process</param>
        public void addTaskBlocked(Action task)
        {
            // A call from the worker thread itself runs inline, since queuing and waiting there
            // would block the only thread that drains the queue; exceptions are logged and
            // swallowed.
            if (DispatcherName.Equals(Thread.CurrentThread.Name))
            {
                try
                {
                    task();
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            }
            else
            {
                Object monitor;
                lock (queue)
                {
                    monitor = new Object();
                    queue.Enqueue(new BlockingAction(task, monitor));
                    Monitor.Pulse(queue);
                    // The caller takes monitor before leaving the queue lock, so a worker that
                    // locks the monitor to pulse it must wait until Wait releases it.
                    Monitor.Enter(monitor);
                }
                try
                {
                    Monitor.Wait(monitor);
                }
                finally
                {
                    Monitor.Exit(monitor);
                }
            }
        }

        /// <summary>
        /// Add new task to queue and return immediately
        /// </summary>
        /// <param name="task">Task to process</param>
        public void addTask(Action task)
        {
            // Returns without waiting; the action runs later on the worker, in queue order.
            lock (queue)
            {
                queue.Enqueue(new BlockingAction(task, null));
                Monitor.Pulse(queue);
            }
        }
    }
}
