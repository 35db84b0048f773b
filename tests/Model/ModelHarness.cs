using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Threading;
using MediaEngineStub;
using Shared.Common;
using Shared.Events;
using Shared.Model;
using Shared.Model.Conference2;
using Shared.Model.Session2;
using Xunit;

namespace GARTAREL.Tests.Model
{
    /// <summary>
    /// The model as GARTARELApplication joins it: ServiceFactory.initialize over the media-engine stand-in, called on a
    /// UI thread whose dispatcher delivers the model's events; the test records what the model tells the UI.
    /// </summary>
    sealed class ModelHarness : IDisposable
    {
        static readonly Dispatcher ui = StartUi();
        readonly List<string> log = new List<string>();
        public readonly StubMediaEngine Stub;

        public ModelHarness(ConferenceServerType serverType = ConferenceServerType.SydenixC3Conference)
        {
            StubMediaEngine engine = null;
            ServiceFactory.MediaEngineFactory = () => engine = new StubMediaEngine();
            try
            {
                Ui(() =>
                {
                    ServiceFactory.initialize("GARTAREL", serverType, EngineMode.Default);
                    // what GARTARELApplication's InitializeMediaEngine sets in the model next (the licence check
                    // in between finds no licence: the model is driven on as it allows, the application would stop)
                    EngineService.SessionMaxCount = 100;
                    EngineService.EnableConference = true;
                    EngineService.AutoTransferEnable = true;
                    EngineService.InitDefaultSettings();
                    EngineService.OnInboundSessionCreated.EventHandler += (e, s) => Tell("inbound " + s.State.Contact.DisplayName);
                });
            }
            catch
            {
                Ui(ServiceFactory.shutdown);
                throw;
            }
            Stub = engine;
        }

        public StubEndpoint Endpoint => Stub.StubEndpoint;
        public static Shared.Model.Engine EngineService => ServiceFactory.getEngineService();

        /// <summary>The UI places a call to name@example.com; the session's statuses are told as "name Status".</summary>
        public Session Call(string name, MediaMode mode = MediaMode.AudioVideo) =>
            Ui(() => Watch(name, EngineService.CreateSession(ContactFactory.CreateSipContact("sip:" + name + "@example.com", name), mode)));

        /// <summary>A call placed and answered by the far end.</summary>
        public Session InCall(string name)
        {
            var session = Call(name);
            Expect(name + " InCall");
            return session;
        }

        /// <summary>name@example.com calls: waits until the model hands the UI the inbound session.</summary>
        public Session Incoming(string name, out StubCall call)
        {
            call = Endpoint.Ring("sip:" + name + "@example.com", name);
            Expect("inbound " + name);
            return Ui(() => Watch(name, EngineService.InboundSessions.Find(s => s.State.Contact.DisplayName == name)));
        }

        public Session Watch(string name, Session session)
        {
            session.OnStatusChanged.EventHandler += (s, status) => Tell(name + " " + status);
            return session;
        }

        public StubCall EngineCall(Session session) => (StubCall)session.CallSession;

        public void Dispose()
        {
            try
            {
                // The calls end first, so that no engine event reaches the model while it shuts down.
                Ui(() => EngineService.ClearAllSession());
                Settle();
                Settle();
            }
            finally
            {
                Ui(ServiceFactory.shutdown);
                Settle();
                ServiceFactory.IsShuttingDown = false;
            }
        }

        static Dispatcher StartUi()
        {
            Dispatcher dispatcher = null;
            using (var ready = new ManualResetEventSlim())
            {
                new Thread(() =>
                {
                    dispatcher = Dispatcher.CurrentDispatcher;
                    // Mono's Dispatcher queues each priority's operations in a ring buffer which, when it fills up after
                    // wrapping around, grows without unwrapping: the operations queued then run out of order, and an
                    // event can reach the UI before the one that subscribed to it. Grown here, before anything has run
                    // (so not wrapped), it has room for any burst of the model's events and never grows again.
                    for (int i = 0; i < 4096; i++)
                        dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { }));
                    ready.Set();
                    Dispatcher.Run();
                }) { IsBackground = true, Name = "UI" }.Start();
                ready.Wait();
            }
            CustomEvent.Dispatcher = dispatcher;
            return dispatcher;
        }

        /// <summary>Runs on the UI thread, as the application's windows call the model.</summary>
        public static void Ui(Action action) => Ui(() => { action(); return 0; });

        public static T Ui<T>(Func<T> func)
        {
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                // BeginInvoke and wait: Mono's Dispatcher.Invoke from another thread does not return.
                ui.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    done.Set();
                }));
                done.Wait();
            }
            error?.Throw();
            return result;
        }

        /// <summary>Waits until the engine has raised what it was asked so far and the UI has been told of it.</summary>
        public void Settle()
        {
            Stub.Thread.Flush();
            Ui(() => { });
        }

        public void Tell(string entry)
        {
            lock (log)
            {
                log.Add(entry);
                Monitor.PulseAll(log);
            }
        }

        /// <summary>Waits until the UI was told each entry, in this order.</summary>
        public void Expect(params string[] entries)
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(15);
            lock (log)
            {
                for (TimeSpan left; !Told(entries) && (left = deadline - DateTime.UtcNow) > TimeSpan.Zero;)
                    Monitor.Wait(log, left);
                Assert.True(Told(entries), "expected [" + string.Join(", ", entries) + "] in [" + string.Join(", ", log) + "]");
            }
        }

        bool Told(string[] entries)
        {
            int i = 0;
            foreach (string e in log)
                if (i < entries.Length && e == entries[i]) i++;
            return i == entries.Length;
        }
    }
}
