// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (History).
// The call log: every call that ended, newest last, at most MaxEntries of them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubCallLog : CallLog
    {
        readonly List<StubCallInfo> records = new List<StubCallInfo>();

        public int MaxEntries { get; private set; } = 100;

        public IList<StubCallInfo> Records { get { lock (records) return records.ToArray(); } }

        public void Set(object MaxEntries, object MaxAge)
        {
            this.MaxEntries = StubValidated.Arg(MaxEntries, this.MaxEntries);
            Trim();
        }

        public void Purge()
        {
            lock (records)
                records.Clear();
        }

        public CallInfos Query(DVCallLogFilter filter, DVCallLogSortOrder sortOrder)
        {
            IEnumerable<StubCallInfo> result = Records.Where(r =>
                filter == DVCallLogFilter.DVCLF_Any
                || filter == DVCallLogFilter.DVCLF_Inbound && r.Type == DVCallType.DVCT_Inbound
                || filter == DVCallLogFilter.DVCLF_Outbound && r.Type == DVCallType.DVCT_Outbound
                || filter == DVCallLogFilter.DVCLF_Missed && r.Type == DVCallType.DVCT_Missed
                || filter == DVCallLogFilter.DVCLF_Unsynchronized && r.SynchronizationPending);
            switch (sortOrder)
            {
                case DVCallLogSortOrder.DVCLSO_StartDateAscending: result = result.OrderBy(r => r.StartTime); break;
                case DVCallLogSortOrder.DVCLSO_StartDateDescending: result = result.OrderByDescending(r => r.StartTime); break;
                case DVCallLogSortOrder.DVCLSO_DisplayNameAscending: result = result.OrderBy(r => r.RemoteDisplayName); break;
                default: result = result.OrderByDescending(r => r.RemoteDisplayName); break;
            }
            return new StubCallInfos(result.ToList());
        }

        internal void Add(StubCallInfo info)
        {
            lock (records)
                records.Add(info);
            Trim();
        }

        internal void Delete(StubCallInfo info)
        {
            lock (records)
                records.Remove(info);
        }

        void Trim()
        {
            lock (records)
                while (records.Count > MaxEntries)
                    records.RemoveAt(0);
        }
    }

    public class StubCallInfos : CallInfos
    {
        readonly IList<StubCallInfo> infos;

        public StubCallInfos(IList<StubCallInfo> infos)
        {
            this.infos = infos;
        }

        public IEnumerator GetEnumerator() => infos.GetEnumerator();
    }
}
