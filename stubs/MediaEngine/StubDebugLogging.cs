// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
using System;
using System.Diagnostics;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubDebugLogging : DebugLogging
    {
        public void Log(DVLogLevel level, string category, string message) => Trace.WriteLine(level + " " + category + ": " + message);

        public object InMemoryLogCompressed => throw new NotImplementedException();
    }
}
