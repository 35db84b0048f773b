// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// The engine raises its events from its own thread, after the call that caused them has returned: one thread per engine, in order.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace MediaEngineStub
{
    public class StubEngineThread
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public StubEngineThread()
        {
            var thread = new Thread(() =>
            {
                foreach (var action in queue.GetConsumingEnumerable())
                {
                    try { action(); }
                    catch (Exception e) { Trace.WriteLine("MediaEngineStub: " + e); }
                }
            }) { IsBackground = true, Name = "MediaEngineStub" };
            thread.Start();
        }

        public void Post(Action action) => queue.Add(action);

        /// <summary>Waits until the engine has done everything posted so far (and raised its events).</summary>
        public void Flush()
        {
            using (var done = new ManualResetEventSlim())
            {
                Post(done.Set);
                done.Wait();
            }
        }
    }
}
