/*
 * Combines the audio, video and data RTP stream statistics of a call into overall packet and
 * throughput figures. The constructor copies the current and total info of each direction from
 * whichever streams are present. Every figure then sums over the non-null parts, so a missing
 * stream counts as zero. The loss, late, dropped and skipped ratios are computed on each read and
 * return 0 when nothing was counted in that direction.
 */
using MediaEngineLib;

namespace Shared.Model.Common
{
    internal class TotalInfo : IPacketsInfo
    {
        /// <summary>
        /// Current snapshots feed the rates and jitter; the Total fields below hold the counters
        /// used for the ratios.
        /// </summary>
        private readonly CallRTPCurrentInfo audioCurrentReceiving;
        private readonly CallRTPCurrentInfo audioCurrentSending;
        private readonly CallRTPCurrentInfo videoCurrentReceiving;
        private readonly CallRTPCurrentInfo videoCurrentSending;
        private readonly CallRTPCurrentInfo dataCurrentReceiving;
        private readonly CallRTPCurrentInfo dataCurrentSending;

        private readonly CallRTPTotalInfo audioTotalReceiving;
        private readonly CallRTPTotalInfo audioTotalSending;
        private readonly CallRTPTotalInfo videoTotalReceiving;
        private readonly CallRTPTotalInfo videoTotalSending;
        private readonly CallRTPTotalInfo dataTotalReceiving;
        private readonly CallRTPTotalInfo dataTotalSending;

        public TotalInfo(CallRTPStreamInfo audio, CallRTPStreamInfo video, CallRTPStreamInfo data)
        {
            // A null stream leaves all four of its fields null.
            audioCurrentReceiving = audio?.CurrentReceiving;
            audioCurrentSending = audio?.CurrentSending;
            audioTotalReceiving = audio?.TotalReceiving;
            audioTotalSending = audio?.TotalSending;

            videoCurrentReceiving = video?.CurrentReceiving;
            videoCurrentSending = video?.CurrentSending;
            videoTotalReceiving = video?.TotalReceiving;
            videoTotalSending = video?.TotalSending;

            dataCurrentReceiving = data?.CurrentReceiving;
            dataCurrentSending = data?.CurrentSending;
            dataTotalReceiving = data?.TotalReceiving;
            dataTotalSending = data?.TotalSending;
        }

        public double ReceivePacketLoss
        {
            get
            {
                if (TotalReceivedPackets > 0)
                {
                    // Lost over lost plus received, e.g. 5 lost with 95 received gives 5 / 100 =
                    // 0.05. With no packets received the result is 0, even if some were lost.
                    return (double)ReceivePacketsLost / (ReceivePacketsLost + TotalReceivedPackets);
                }
                return 0;
            }
        }

        public double SendPacketLoss
        {
            get
            {
                if (TotalSentPackets > 0)
                {
                    // Same formula as the receive side, applied to the sending totals.
                    return (double)SendPacketsLost / (SendPacketsLost + TotalSentPackets);
                }
                return 0;
            }
        }

        /// <summary>
        /// Sums are taken as long and then cast to ulong; receiving totals of 100 audio, 900 video
        /// and no data stream give 1000.
        /// </summary>
        private ulong TotalReceivedPackets =>
            (ulong)(
            ((audioTotalReceiving != null) ? (long)audioTotalReceiving.Packets : 0L) +
            ((videoTotalReceiving != null) ? (long)videoTotalReceiving.Packets : 0L) +
            ((dataTotalReceiving != null) ? (long)dataTotalReceiving.Packets : 0L));

        private ulong TotalSentPackets =>
            (ulong)(
            ((audioTotalSending != null) ? (long)audioTotalSending.Packets : 0L) +
            ((videoTotalSending != null) ? (long)videoTotalSending.Packets : 0L) +
            ((dataTotalSending != null) ? (long)dataTotalSending.Packets : 0L));

        public ulong ReceivePacketsLost
        {
            get
            {
                return (ulong)(
                ((audioTotalReceiving != null) ? (long)audioTotalReceiving.LostPackets : 0L)
                + ((videoTotalReceiving != null) ? (long)videoTotalReceiving.LostPackets : 0L)
                + ((dataTotalReceiving != null) ? (long)dataTotalReceiving.LostPackets : 0L)
                );
            }
        }

        public ulong SendPacketsLost
        {
            get
            {
                return (ulong)(
                ((audioTotalSending != null) ? (long)audioTotalSending.LostPackets : 0L)
                + ((videoTotalSending != null) ? (long)videoTotalSending.LostPackets : 0L)
                + ((dataTotalSending != null) ? (long)dataTotalSending.LostPackets : 0L));
            }
        }

        public double PacketsLate
        {
            get
            {
                // Late packets are divided by received packets only, not by received plus lost;
                // e.g. 10 late out of 1000 received gives 0.01. Only the receiving totals are
                // read.
                double cnt = ((audioTotalReceiving != null) ? audioTotalReceiving.LatePackets : 0)
                             + ((videoTotalReceiving != null) ? videoTotalReceiving.LatePackets : 0)
                             + ((dataTotalReceiving != null) ? dataTotalReceiving.LatePackets : 0);
                if (TotalReceivedPackets > 0)
                {
                    return cnt / TotalReceivedPackets;
                }
                return 0;
            }
        }

        public double PacketsDropped
        {
            get
            {
                // Same ratio as PacketsLate, applied to dropped packets.
                double cnt = ((audioTotalReceiving != null) ? audioTotalReceiving.DroppedPackets : 0)
                             + ((videoTotalReceiving != null) ? videoTotalReceiving.DroppedPackets : 0)
                             + ((dataTotalReceiving != null) ? dataTotalReceiving.DroppedPackets : 0);
                if (TotalReceivedPackets > 0)
                {
                    return cnt / TotalReceivedPackets;
                }
                return 0;
            }
        }

        public double FramesSkipped
        {
            get
            {
                // Frames, not packets, are the denominator here: 3 skipped out of 300 frames gives
                // 0.01, and no frames gives 0.
                double numberOfFrames = ((audioTotalReceiving != null) ? audioTotalReceiving.Frames : 0)
                                        + ((videoTotalReceiving != null) ? videoTotalReceiving.Frames : 0)
                                        + ((dataTotalReceiving != null) ? dataTotalReceiving.Frames : 0);
                double numberOfSkippedFrames = ((audioTotalReceiving != null) ? audioTotalReceiving.SkippedFrames : 0)
                                               + ((videoTotalReceiving != null) ? videoTotalReceiving.SkippedFrames : 0)
                                               + ((dataTotalReceiving != null) ? dataTotalReceiving.SkippedFrames : 0);
                if (numberOfFrames > 0)
                {
                    return numberOfSkippedFrames / numberOfFrames;
                }
                return 0;
            }
        }

        /// <summary>
        /// Adds the current jitter of both directions of all three streams into one figure.
        /// </summary>
        public int JitterBufferSize => (int)(
                ((audioCurrentReceiving != null) ? audioCurrentReceiving.Jitter : 0)
                + ((audioCurrentSending != null) ? audioCurrentSending.Jitter : 0)
                + ((videoCurrentReceiving != null) ? videoCurrentReceiving.Jitter : 0)
                + ((videoCurrentSending != null) ? videoCurrentSending.Jitter : 0)
                + ((dataCurrentReceiving != null) ? dataCurrentReceiving.Jitter : 0)
                + ((dataCurrentSending != null) ? dataCurrentSending.Jitter : 0)
            );

        /// <summary>
        /// Payload data rates of the sending side summed over all streams; DataReceivedSpeed does
        /// the same for the receiving side.
        /// </summary>
        public int DataSendSpeed => (int)(
            ((audioCurrentSending != null) ? audioCurrentSending.PayloadDataRate : 0)
                + ((videoCurrentSending != null) ? videoCurrentSending.PayloadDataRate : 0)
                + ((dataCurrentSending != null) ? dataCurrentSending.PayloadDataRate : 0)
        );

        public int DataReceivedSpeed => (int)(
            ((audioCurrentReceiving != null) ? audioCurrentReceiving.PayloadDataRate : 0)
                + ((videoCurrentReceiving != null) ? videoCurrentReceiving.PayloadDataRate : 0)
                + ((dataCurrentReceiving != null) ? dataCurrentReceiving.PayloadDataRate : 0)
        );
    }
}
