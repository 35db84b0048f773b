using System.Collections.Generic;
using System.Linq;
using Xunit;
using static GARTAREL.Tests.C3.C3Harness;

namespace GARTAREL.Tests.C3
{
    [Collection("C3")]
    public class CstaRulesTests
    {
        [Fact]
        public void ServerRequests_EventsAreRead_UnknownOrMalformedRejected_OthersRefused()
        {
            using (var h = new C3Harness())
            {
                h.Start();
                var session = h.Session;
                const string ns = "http://www.ecma-international.org/standards/ecma-323/csta/ed5";
                int prefixed = session.SendFromServer($"<csta:ConnectionClearedEvent xmlns:csta=\"{ns}\"><csta:droppedConnection><csta:callID>p5</csta:callID></csta:droppedConnection></csta:ConnectionClearedEvent>");
                int unknown = session.SendFromServer(M("FooEvent"));
                int malformed = session.SendFromServer("<DeliveredEvent xmlns=");
                int request = session.SendFromServer(M("MakeCall"));
                WaitUntil(() => { lock (session.Rejected) return session.Rejected.Count == 3; });
                lock (session.Answered) Assert.Contains(prefixed, session.Answered);
                lock (session.Rejected)
                    Assert.Equal(new Dictionary<int, int> { [unknown] = 501, [malformed] = 501, [request] = 488 }, session.Rejected.ToDictionary(r => r.Key, r => r.Value));
            }
        }
    }
}
