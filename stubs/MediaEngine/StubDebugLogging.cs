// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// The engine's debug log: each line logged to it (by the application, and by the engine of the calls it places or
// receives) is traced and kept in memory, which the engine hands out gzip-compressed.
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubDebugLogging : DebugLogging
    {
        readonly StringBuilder log = new StringBuilder();

        public void Log(DVLogLevel level, string category, string message)
        {
            string line = level + " " + category + ": " + message;
            Trace.WriteLine(line);
            lock (log)
                log.AppendLine(line);
        }

        public object InMemoryLogCompressed
        {
            get
            {
                var compressed = new MemoryStream();
                using (var writer = new StreamWriter(new GZipStream(compressed, CompressionMode.Compress)))
                    lock (log)
                        writer.Write(log.ToString());
                return compressed.ToArray();
            }
        }
    }
}
