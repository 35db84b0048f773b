// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 004_ConferenceEngine.
using System;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubMediaEngine : MediaEngineLib.MediaEngine
    {
        public StubMediaEngine()
        {
            Thread = new StubEngineThread();
            StubEndpoint = new StubEndpoint(Thread);
            StubDebugLogging = new StubDebugLogging();
        }

        public StubEngineThread Thread { get; }
        public StubEndpoint StubEndpoint { get; }
        public StubDebugLogging StubDebugLogging { get; }

        public Endpoint Endpoint => StubEndpoint;
        public DebugLogging DebugLogging => StubDebugLogging;

        public AddressBook AddressBook => throw new NotImplementedException();
        public void Initialize(string applicationProfile) => throw new NotImplementedException();
        public void Terminate() => throw new NotImplementedException();
        public HardwareCaps HardwareCaps => throw new NotImplementedException();
        public Licensing Licensing => throw new NotImplementedException();
        public DVRemoteMode RemoteMode => throw new NotImplementedException();
        public MediaEngineMode RemoteModeConstraint { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool IsModeAllowed(MediaEngineMode Mode) => throw new NotImplementedException();
    }
}
