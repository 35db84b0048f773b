using System.Collections.Generic;
using MediaEngineLib;

namespace Shared.Model.Common
{
    public class CallRTPInfoImpl : Shared.Model.Common.ICallRTPInfo
    {
        private readonly CallRTPInfo rtpInfo;

        public CallRTPInfoImpl(CallRTPInfo info)
        {
            rtpInfo = info;
        }

        public Shared.Model.Common.ICallRTPStreamInfo[] Items
        {
            get
            {
                List<Shared.Model.Common.ICallRTPStreamInfo> items = new List<Shared.Model.Common.ICallRTPStreamInfo>();
                foreach (CallRTPStreamInfo streamInfo in rtpInfo)
                {
                    items.Add(new CallRTPStreamInfoImpl(streamInfo));
                }
                return items.ToArray();
            }
        }

        public long Count
        {
            get { return rtpInfo.Count; }
        }
    }

    public class CallRTPStreamInfoImpl : Shared.Model.Common.ICallRTPStreamInfo
    {
        private readonly CallRTPStreamInfo streamInfo;

        public CallRTPStreamInfoImpl(CallRTPStreamInfo info)
        {
            streamInfo = info;
        }

        public string MediaType
        {
            get { return streamInfo.MediaType; }
        }

        public long LocalRTPPort
        {
            get { return streamInfo.LocalRTPPort; }
        }

        public long LocalRTCPPort
        {
            get { return streamInfo.LocalRTCPPort; }
        }

        public string RemoteIP
        {
            get { return streamInfo.RemoteIP; }
        }

        public long RemoteRTPPort
        {
            get { return streamInfo.RemoteRTPPort; }
        }

        public long RemoteRTCPPort
        {
            get { return streamInfo.RemoteRTCPPort; }
        }

        public long SendingMediaTOS
        {
            get { return streamInfo.SendingMediaTOS; }
        }

        public long SendingControlTOS
        {
            get { return streamInfo.SendingControlTOS; }
        }

        public Shared.Model.Common.ICallRTPCurrentInfo CurrentSending
        {
            get { return new CallRTPCurrentInfoImpl(streamInfo.CurrentSending); }
        }

        public Shared.Model.Common.ICallRTPCurrentInfo CurrentReceiving
        {
            get { return new CallRTPCurrentInfoImpl(streamInfo.CurrentReceiving); }
        }

        public Shared.Model.Common.ICallRTPTotalInfo TotalSending
        {
            get { return new CallRTPTotalInfoImpl(streamInfo.TotalSending); }
        }

        public Shared.Model.Common.ICallRTPTotalInfo TotalReceiving
        {
            get { return new CallRTPTotalInfoImpl(streamInfo.TotalReceiving); }
        }
    }

    public class CallRTPCurrentInfoImpl : Shared.Model.Common.ICallRTPCurrentInfo
    {
        private readonly CallRTPCurrentInfo currentInfo;

        public CallRTPCurrentInfoImpl(CallRTPCurrentInfo info)
        {
            currentInfo = info;
        }

        public string Codec
        {
            get { return currentInfo.Codec; }
        }

        public double WireDataRate
        {
            get { return currentInfo.WireDataRate; }
        }

        public double PayloadDataRate
        {
            get { return currentInfo.PayloadDataRate; }
        }

        public double PacketRate
        {
            get { return currentInfo.PacketRate; }
        }

        public double PacketLossFraction
        {
            get { return currentInfo.PacketLossFraction; }
        }

        public double FrameRate
        {
            get { return currentInfo.FrameRate; }
        }

        public double Jitter
        {
            get { return currentInfo.Jitter; }
        }
    }

    public class CallRTPTotalInfoImpl : Shared.Model.Common.ICallRTPTotalInfo
    {
        private readonly CallRTPTotalInfo totalInfo;

        public CallRTPTotalInfoImpl(CallRTPTotalInfo info)
        {
            totalInfo = info;
        }

        public string Codec
        {
            get { return totalInfo.Codec; }
        }

        public double Duration
        {
            get { return totalInfo.Duration; }
        }

        public ulong WireBytes
        {
            get { return (ulong)totalInfo.WireBytes; }
        }

        public ulong PayloadBytes
        {
            get { return (ulong)totalInfo.PayloadBytes; }
        }

        public ulong Packets
        {
            get { return (ulong)totalInfo.Packets; }
        }

        public ulong Frames
        {
            get { return (ulong)totalInfo.Frames; }
        }

        public ulong LostPackets
        {
            get { return (ulong)totalInfo.LostPackets; }
        }

        public ulong LatePackets
        {
            get { return (ulong)totalInfo.LatePackets; }
        }

        public ulong DroppedPackets
        {
            get { return (ulong)totalInfo.DroppedPackets; }
        }

        public ulong DroppedFrames
        {
            get { return (ulong)totalInfo.DroppedFrames; }
        }

        public ulong SkippedFrames
        {
            get { return (ulong)totalInfo.SkippedFrames; }
        }

        public double AverageJitter
        {
            get { return totalInfo.AverageJitter; }
        }
    }
}
