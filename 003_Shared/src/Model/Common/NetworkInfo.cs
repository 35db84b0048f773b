/*
 * Gathers a call's media statistics from a CallInfo (and the live Call, when there is one) and
 * fills them into a text template by replacing placeholders. The constructor reads the audio,
 * video and "secondary video" RTP stream info once. Each stream that exists is wrapped in a
 * PacketsInfo, and each missing one in an EmptyPacketsInfo that reports zeros and "N/A", so later
 * readers need no null checks. Totals, sent and received resolution, and presentation views are
 * built from the same three streams. GetStatistics then swaps each token in the template for a
 * value formatted by the small helpers p, n, ul, d and dfps.
 */
using System;
using System.Linq;
using System.Text;
using MediaEngineLib;
using Shared.Logger;
using Shared.Extension;

namespace Shared.Model.Common
{
    /// <summary>
    /// Every public view is built in the constructor and has a private setter, so an instance is a
    /// fixed snapshot taken when it was created.
    /// </summary>
    public class NetworkInfo
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(NetworkInfo));
        /// <summary>
        /// May be null: the constructor then treats the sent presentation as the default, and
        /// GetStatistics leaves the negotiated bandwidth tokens unreplaced.
        /// </summary>
        private Call call;
        private CallInfo info;
        /// <summary>
        /// Shared text for values that cannot be read, returned by EmptyPacketsInfo and by
        /// PacketsInfo when reading the stream fails.
        /// </summary>
        public static readonly string NA = "N/A";
        public NetworkInfo(Call call, CallInfo info)
        {
            this.call = call;
            this.info = info;

            // Any of the three streams may come back null; each is checked below before it is
            // wrapped or dereferenced.
            CallRTPStreamInfo audioRTPStreamInfo = ((CallRTPStreamInfo)info.getSafely_RtpInfo("audio"));
            CallRTPStreamInfo videoRTPStreamInfo = ((CallRTPStreamInfo)info.getSafely_RtpInfo("video"));
            CallRTPStreamInfo presentRTPStreamInfo = ((CallRTPStreamInfo)info.getSafely_RtpInfo("secondary video"));

            // Substituting EmptyPacketsInfo for a missing stream keeps Audio, Video and Data
            // non-null, so GetStatistics can read every property and cast to IExPacketsInfo
            // without a check.
            if (audioRTPStreamInfo == null)
            {
                this.Audio = new EmptyPacketsInfo();
            }
            else
            {
                this.Audio = new PacketsInfo(audioRTPStreamInfo);
            }
            if (videoRTPStreamInfo == null)
            {
                this.Video = new EmptyPacketsInfo();
            }
            else
            {
                this.Video = new PacketsInfo(videoRTPStreamInfo);
            }
            if (presentRTPStreamInfo == null)
            {
                this.Data = new EmptyPacketsInfo();
            }
            else
            {
                this.Data = new PacketsInfo(presentRTPStreamInfo);
            }
            // TotalInfo receives the raw stream objects rather than the wrappers above, so it sees
            // nulls for missing streams.
            this.Total = new TotalInfo(audioRTPStreamInfo, videoRTPStreamInfo, presentRTPStreamInfo);

            // The sending snapshots of audio and video, or null where a stream is missing, feed
            // the outgoing view; the final argument is true here and false for Received below.
            this.Sent = new ResolutionInfo(audioRTPStreamInfo == null ? null : audioRTPStreamInfo.CurrentSending,
                videoRTPStreamInfo == null ? null : videoRTPStreamInfo.CurrentSending, info.MediaInfo, true);
            this.Received = new ResolutionInfo(audioRTPStreamInfo == null ? null : audioRTPStreamInfo.CurrentReceiving,
                videoRTPStreamInfo == null ? null : videoRTPStreamInfo.CurrentReceiving, info.MediaInfo, false);

            // Presentation views come only from the "secondary video" stream, split the same way
            // into sending and receiving.
            this.PresentationSent = new PresentationInfo(presentRTPStreamInfo == null ? null : presentRTPStreamInfo.CurrentSending, info.MediaInfo, true);
            this.PresentationReceived = new PresentationInfo(presentRTPStreamInfo == null ? null : presentRTPStreamInfo.CurrentReceiving, info.MediaInfo, false);
            // If reading the outgoing presentation state throws, the error is logged and
            // DefaultPresentation stays null, while every other property is already set.
            try
            {
                // The null check short-circuits, so a null call selects the sent view without
                // touching OutgoingPresentation; with a call, only state DVPS_INACTIVE selects the
                // received view.
                bool isSentPresentImportant = call == null ||
                    call.OutgoingPresentation.PresentationState != DVPresentationState.DVPS_INACTIVE;
                this.DefaultPresentation = isSentPresentImportant ? this.PresentationSent : this.PresentationReceived;
            }
            catch (Exception exc)
            {
                logger.error(exc);
            }
        }
        public IPacketsInfo Audio { get; private set; }
        public IPacketsInfo Video { get; private set; }
        public IPacketsInfo Data { get; private set; }
        public IPacketsInfo Total { get; private set; }
        public IResolutionInfo Sent { get; private set; }
        public IResolutionInfo Received { get; private set; }
        public IResolutionInfo PresentationSent { get; private set; }
        public IResolutionInfo PresentationReceived { get; private set; }
        public IResolutionInfo DefaultPresentation { get; private set; }

        /// <summary>
        /// StringBuilder.Replace changes every occurrence of a token, so a token may appear several
        /// times in the template. Tokens the template lacks are skipped, and unknown tokens stay as
        /// literal text. Call this only after the constructor has run, because it reads the views
        /// built there.
        /// </summary>
        public string GetStatistics(String template)
        {
            StringBuilder result = new StringBuilder();
            result.Append(template);
            result.Replace("{t}", "\t");
            // ToShortTimeString follows the current culture, so the same call renders differently
            // on machines with different regional settings.
            result.Replace("{CallStartTime}", info.StartTime.ToShortTimeString());

            string end = info.EndTime!=null ? info.EndTime.ToShortTimeString() : NA;
            result.Replace("{CallEndTime}", end);
            string localContact, remoteContact;
            // For outbound calls the local and remote fields map directly. For any other call type
            // the display names and URLs are swapped, and so are the contacts: {remoteContact}
            // gets this endpoint's contact URL and {localContact} gets info.RemoteContact.
            if (info.Type == DVCallType.DVCT_Outbound)
            {
                localContact = getLocalContact();
                remoteContact = info.RemoteContact;
                result.Replace("{RemoteDisplayName}", info.getSafely_RemoteDisplayName());
                result.Replace("{RemoteURL}", info.RemoteURL);
                result.Replace("{LocalDisplayName}", info.LocalDisplayName);
                result.Replace("{LocalURL}", info.LocalURL);
                result.Replace("{remoteContact}", remoteContact);
                result.Replace("{localContact}", localContact);                
            }
            else
            {
                localContact = getLocalContact();
                remoteContact = info.RemoteContact;
                result.Replace("{RemoteDisplayName}", info.LocalDisplayName);
                result.Replace("{RemoteURL}", info.LocalURL);
                result.Replace("{LocalDisplayName}", info.getSafely_RemoteDisplayName());
                result.Replace("{LocalURL}", info.RemoteURL);
                result.Replace("{remoteContact}", localContact );
                result.Replace("{localContact}", remoteContact);
            }
            
            // The `as` casts cannot yield null, because the constructor assigns only PacketsInfo
            // or EmptyPacketsInfo, and both implement IExPacketsInfo.
            IExPacketsInfo audioPackets = Audio as IExPacketsInfo;
            result.Replace("{AudioLocalPort}", audioPackets.LocalRTPPort);
            result.Replace("{AudioRemoteUrl}", audioPackets.RemoteRTPUrl);

            IExPacketsInfo videoPackets = Video as IExPacketsInfo;
            result.Replace("{VideoLocalPort}", videoPackets.LocalRTPPort);
            result.Replace("{VideoRemoteUrl}", videoPackets.RemoteRTPUrl);            

            // The control TOS token is taken from the audio stream only; video contributes just
            // its media TOS.
            result.Replace("{SendingMediaTOSA}", audioPackets.SendingMediaTOS);
            result.Replace("{SendingControlTOS}", audioPackets.SendingControlTOS);
            result.Replace("{SendingMediaTOSV}", videoPackets.SendingMediaTOS);

            result.Replace("{VideoPlaybackMethod}", info.MediaInfo.VideoPlaybackMethod);
            result.Replace("{VideoPlaybackWidth}", n(info.MediaInfo.VideoPlaybackWidth));
            result.Replace("{VideoPlaybackHeight}", n(info.MediaInfo.VideoPlaybackHeight));

            // Loss, late, dropped and skipped values are ratios between 0 and 1 that p turns into
            // percentages with two decimals; lost packets below are absolute counts printed by ul.
            result.Replace("{PacketLossAudio}", p(Audio.ReceivePacketLoss));
            result.Replace("{PacketLossVideo}", p(Video.ReceivePacketLoss));
            result.Replace("{PacketLossData}", p(Data.ReceivePacketLoss));
            result.Replace("{PacketLossTotal}", p(Total.ReceivePacketLoss));

            result.Replace("{PacketsLostAudio}", ul(Audio.ReceivePacketsLost));
            result.Replace("{PacketsLostVideo}", ul(Video.ReceivePacketsLost));
            result.Replace("{PacketsLostData}", ul(Data.ReceivePacketsLost));
            result.Replace("{PacketsLostTotal}", ul(Total.ReceivePacketsLost));

            result.Replace("{PacketsLateAudio}", p(Audio.PacketsLate));
            result.Replace("{PacketsLateVideo}", p(Video.PacketsLate));
            result.Replace("{PacketsLateData}", p(Data.PacketsLate));
            result.Replace("{PacketsLateTotal}", p(Total.PacketsLate));

            result.Replace("{PacketsDroppedAudio}", p(Audio.PacketsDropped));
            result.Replace("{PacketsDroppedVideo}", p(Video.PacketsDropped));
            result.Replace("{PacketsDroppedData}", p(Data.PacketsDropped));
            result.Replace("{PacketsDroppedTotal}", p(Total.PacketsDropped));

            result.Replace("{FramesSkippedAudio}", p(Audio.FramesSkipped));
            result.Replace("{FramesSkippedVideo}", p(Video.FramesSkipped));
            result.Replace("{FramesSkippedData}", p(Data.FramesSkipped));
            result.Replace("{FramesSkippedTotal}", p(Total.FramesSkipped));

            // For a real stream this is the sum of receive and send jitter from the current
            // snapshots, not a buffer length read directly.
            result.Replace("{JitterBufferSizeAudio}", n(Audio.JitterBufferSize));
            result.Replace("{JitterBufferSizeVideo}", n(Video.JitterBufferSize));
            result.Replace("{JitterBufferSizeData}", n(Data.JitterBufferSize));
            result.Replace("{JitterBufferSizeTotal}", n(Total.JitterBufferSize));

            result.Replace("{DataSendSpeedAudio}", n(Audio.DataSendSpeed));
            result.Replace("{DataSendSpeedVideo}", n(Video.DataSendSpeed));
            result.Replace("{DataSendSpeedData}", n(Data.DataSendSpeed));
            result.Replace("{DataSendSpeedTotal}", n(Total.DataSendSpeed));

            result.Replace("{DataReceivedSpeedAudio}", n(Audio.DataReceivedSpeed));
            result.Replace("{DataReceivedSpeedVideo}", n(Video.DataReceivedSpeed));
            result.Replace("{DataReceivedSpeedData}", n(Data.DataReceivedSpeed));
            result.Replace("{DataReceivedSpeedTotal}", n(Total.DataReceivedSpeed));

            result.Replace("{VideoFrameRateSent}", d(Sent.VideoFrameRate));
            result.Replace("{VideoFrameRateReceived}", d(Received.VideoFrameRate));

            result.Replace("{VideoResolutionSent}", Sent.VideoResolution);
            result.Replace("{VideoResolutionReceived}", Received.VideoResolution);

            result.Replace("{LimitedBySent}", Sent.ResolutionConstraint.ToString());
            result.Replace("{LimitedByReceived}", Received.ResolutionConstraint.ToString());

            result.Replace("{VideoCodecSent}", Sent.VideoCodec);
            result.Replace("{VideoCodecReceived}", Received.VideoCodec);

            result.Replace("{AudioCodecSent}", Sent.AudioCodec);
            result.Replace("{AudioCodecReceived}", Received.AudioCodec);

            result.Replace("{VideoCapture}", info.MediaInfo.VideoCaptureFormat);

            // Without a call these two tokens are not replaced and appear literally in the output.
            if (call != null)
            {
                result.Replace("{BandwidthNegotiatedSend}", call.NegotiatedTransmitBitrate.ToString());
                result.Replace("{BandwidthNegotiatedReceive}", call.NegotiatedReceiveBitrate.ToString());
            }
            
            result.Replace("{AudioCaptureDevice}", info.MediaInfo.AudioCaptureDevice);
            result.Replace("{AudioPlaybackDevice}", info.MediaInfo.AudioPlaybackDevice);
            result.Replace("{AudioMicrophoneLevel}", d(info.MediaInfo.MicAudioLevel));
            result.Replace("{AudioResidualEcho}", d(info.MediaInfo.ResidualEcho));
            result.Replace("{AudioAttenuation}", d(info.MediaInfo.EchoAttenuation));
            result.Replace("{AudioAecResets}", d(info.MediaInfo.AECResets));
            result.Replace("{AudioEchoCoupling}", d(info.MediaInfo.EchoCoupling));

            result.Replace("{VideoCaptureDevice}", info.MediaInfo.VideoCaptureDevice);
            // Width and height are joined as "WxH", and the aspect ratio below uses the same
            // "numerator x denominator" form.
            result.Replace("{VideoCaptureResolution}", info.MediaInfo.VideoCaptureWidth + "x" + info.MediaInfo.VideoCaptureHeight);
            result.Replace("{VideoCaptureNominalRate}", dfps(info.MediaInfo.VideoCaptureNominalRate));
            result.Replace("{VideoCaptureAverageRate}", dfps(info.MediaInfo.VideoCaptureAverageRate));
            result.Replace("{VideoCaptureAspectRatio}", info.MediaInfo.VideoCapturePictureAspectRatioNum + "x" + info.MediaInfo.VideoCapturePictureAspectRatioDenom);
            result.Replace("{VideoPlaybackMethod}", info.MediaInfo.VideoPlaybackMethod);
            result.Replace("{VideoPlaybackAspectRatio}", info.MediaInfo.VideoPlaybackPictureAspectRatioNum + "x" + info.MediaInfo.VideoPlaybackPictureAspectRatioDenom);
            result.Replace("{VideoPlaybackAverageRate}", dfps(info.MediaInfo.VideoPlaybackAverageRate));

            
            return result.ToString();
        }
        
        /// <summary>
        /// Returns an empty string and logs the error if the networking endpoint cannot be read, so
        /// GetStatistics always gets a string.
        /// </summary>
        public string getLocalContact()
        {
            try
            {
                return ServiceFactory.meEndpoit.Networking.contactUrl;
            }
            catch (Exception e)
            {
                logger.error(e);
                return "";
            }
        }
        /// <summary>
        /// Turns a 0–1 ratio into a percentage string with two decimals. Tiny but non-zero values
        /// are raised to 0.01 so they do not print as zero, and values below 0.001 percent
        /// (including negatives) become 0. Example: 0.00005 → 0.005 → "0.01"; 0.000005 → 0.0005 →
        /// "0.00"; 0.0123 → "1.23". The decimal separator follows the current culture.
        /// </summary>
        public static string p(double val)
        {
            val = val * 100;
            if(val < 0.001)
            {
                val = 0;
            }
            else if (val < 0.01)
            {
                val = 0.01;
            }

            return string.Format("{0:0.00}", val);
        }
        /// <summary>
        /// Plain integer text, used for speeds, jitter and playback sizes, with no scaling.
        /// </summary>
        public static string n(int val)
        {
            return val.ToString();
        }
        public static string ul(ulong val)
        {
            return val.ToString();
        }
        /// <summary>
        /// Two decimals without clamping, so negative values such as echo levels keep their sign.
        /// </summary>
        public static string d(double val)
        {
            return string.Format("{0:0.00}", val);
        }
        /// <summary>
        /// Same clamping as p but with no ×100 scaling, for frame rates. Example: 0.005 → "0.01",
        /// 0.0005 → "0.00", 29.97 → "29.97".
        /// </summary>
        public static string dfps(double val)
        {
            if (val < 0.001)
            {
                val = 0;
            }
            else if (val < 0.01)
            {
                val = 0.01;
            }
            return string.Format("{0:0.00}", val);
        }
    }

    internal class EmptyPacketsInfo : IPacketsInfo, IRawPacketsInfo, IExPacketsInfo
    {
        public double ReceivePacketLoss { get { return 0; } }
        public double SendPacketLoss { get { return 0; } }
        public int Packets { get { return 0; } }

        public ulong ReceivePacketsLost { get { return 0; } }
        public ulong SendPacketsLost { get { return 0; } }

        public double PacketsLate { get { return 0; } }
        public double PacketsDropped { get { return 0; } }
        public double FramesSkipped { get { return 0; } }

        public int JitterBufferSize { get { return 0; } }
        public int DataSendSpeed { get { return 0; } }
        public int DataReceivedSpeed { get { return 0; } }

        #region IPacketsInfo Members


        public ulong SendPacketsLate
        {
            get { return 0; }
        }

        public ulong ReceivePacketsLate
        {
            get { return 0; }
        }


        public ulong SendPacketsDropped
        {
            get { return 0; }
        }

        public ulong ReceivePacketsDropped
        {
            get { return 0; }
        }

        public ulong SendPackets
        {
            get { return 0; }
        }

        public ulong ReceivePackets
        {
            get { return 0; }
        }

        public ulong SendFramesSkipped
        {
            get { return 0; }
        }

        public ulong ReceiveFramesSkipped
        {
            get { return 0; }
        }

        public ulong SendFramesDropped
        {
            get { return 0; }
        }

        public ulong ReceiveFramesDropped
        {
            get { return 0; }
        }

        public ulong SendFrames
        {
            get { return 0; }
        }

        public ulong ReceiveFrames
        {
            get { return 0; }
        }

        #endregion


        #region IExPacketsInfo Members

        public string LocalRTPPort
        {
            get { return NetworkInfo.NA; }
        }

        public string LocalRTPUrl
        {
            get { return NetworkInfo.NA; }
        }

        public string RemoteRTPPort
        {
            get { return NetworkInfo.NA; }
        }

        public string RemoteRTPUrl
        {
            get { return NetworkInfo.NA; }
        }

        public string SendingMediaTOS
        {
            get { return NetworkInfo.NA; }
        }

        public string SendingControlTOS
        {
            get { return NetworkInfo.NA; }
        }

        #endregion
    }

    /// <summary>
    /// Wraps one RTP stream. Ratios are computed from the cumulative totals, speeds and jitter come
    /// from the current snapshots, and port and TOS strings are read from the stream itself with an
    /// "N/A" fallback.
    /// </summary>
    internal class PacketsInfo : IPacketsInfo, IRawPacketsInfo, IExPacketsInfo
    {
        /// <summary>
        /// Reads the four sub-objects once and keeps those references; streamInfo is kept as well
        /// for the address, port and TOS getters. A null streamInfo would throw here, and
        /// NetworkInfo never passes one.
        /// </summary>
        public PacketsInfo(CallRTPStreamInfo streamInfo)
        {
            currentReceiving = streamInfo.CurrentReceiving;
            currentSending = streamInfo.CurrentSending;
            totalReceiving = streamInfo.TotalReceiving;
            totalSending = streamInfo.TotalSending;
            this.streamInfo = streamInfo;
        }

        public double ReceivePacketLoss
        {
            get
            {
                // Loss is lost / (lost + received); for example, 5 lost and 95 received gives
                // 0.05, which p prints as "5.00". When nothing was received the result is 0 even
                // if lost packets were counted, which also avoids dividing by zero.
                return totalReceiving.Packets > 0 ? (double)totalReceiving.LostPackets / (totalReceiving.LostPackets + totalReceiving.Packets) : 0;
            }
        }
        public double SendPacketLoss
        {
            get
            {
                return totalSending.Packets > 0 ? (double)totalSending.LostPackets / (totalSending.LostPackets + totalSending.Packets) : 0;
            }
        }
        private ulong TotalReceivedPackets
        {
            get
            {
                return totalReceiving.Packets;
            }
        }
        
        public ulong ReceivePacketsLost
        {
            get
            {
                return totalReceiving.LostPackets;
            }
        }
        public ulong SendPacketsLost
        {
            get
            {
                return totalSending.LostPackets;
            }
        }
        public double PacketsLate
        {
            get
            {
                // Unlike the loss ratio, the late ratio divides by received packets only: 10 late
                // out of 200 received gives 0.05.
                return TotalReceivedPackets > 0 ? (double)totalReceiving.LatePackets / TotalReceivedPackets : 0;
            }
        }
        public double PacketsDropped
        {
            get
            {
                return TotalReceivedPackets > 0 ? (double)totalReceiving.DroppedPackets / TotalReceivedPackets : 0;
            }
        }
        public double FramesSkipped
        {
            get
            {
                // Skipped frames are measured against received frames and fall back to 0 when no
                // frames have arrived.
                return totalReceiving.Frames > 0 ? (double)totalReceiving.SkippedFrames / totalReceiving.Frames : 0;
            }
        }
        public int JitterBufferSize
        {
            get
            {
                // Adds the jitter of both directions and casts the sum to int.
                return (int)(currentReceiving.Jitter + currentSending.Jitter);
            }
        }
        public int DataSendSpeed
        {
            get
            {
                // The current payload rate is cast to int, so the speed tokens print whole
                // numbers.
                return (int)currentSending.PayloadDataRate;
            }
        }
        public int DataReceivedSpeed
        {
            get
            {
                return (int)currentReceiving.PayloadDataRate;
            }
        }
        #region IPacketsInfo Members


        /// <summary>
        /// Raw cumulative counters pass straight through from the total snapshots, with no ratio or
        /// guard.
        /// </summary>
        public ulong SendPacketsLate
        {
            get { return totalSending.LatePackets; }
        }

        public ulong ReceivePacketsLate
        {
            get { return totalReceiving.LatePackets; }
        }


        public ulong SendPacketsDropped
        {
            get { return totalSending.DroppedPackets; }
        }

        public ulong ReceivePacketsDropped
        {
            get { return totalReceiving.DroppedPackets; }
        }

        public ulong SendPackets
        {
            get { return totalSending.Packets; }
        }

        public ulong ReceivePackets
        {
            get { return totalReceiving.Packets; }
        }

        public ulong SendFramesSkipped
        {
            get { return totalSending.SkippedFrames; }
        }

        public ulong ReceiveFramesSkipped
        {
            get { return totalReceiving.SkippedFrames; }
        }

        public ulong SendFramesDropped
        {
            get { return totalSending.DroppedFrames; }
        }

        public ulong ReceiveFramesDropped
        {
            get { return totalReceiving.DroppedFrames; }
        }

        public ulong SendFrames
        {
            get { return totalSending.Frames; }
        }

        public ulong ReceiveFrames
        {
            get { return totalReceiving.Frames; }
        }

        #endregion


        #region IExPacketsInfo Members

        public string LocalRTPPort
        {
            get
            {
                // Any exception while reading the port becomes "N/A", so one unreadable field does
                // not abort the whole report.
                try
                {
                    return streamInfo.LocalRTPPort.ToString();
                }
                catch (Exception)
                {
                    return NetworkInfo.NA;
                }
            }
        }

        /// <summary>
        /// This implementation always reports "N/A"; no local address is read from the stream.
        /// </summary>
        public string LocalRTPUrl
        {
            get { return NetworkInfo.NA; }
        }

        public string RemoteRTPPort
        {
            get
            {
                try
                {
                    return streamInfo.RemoteRTPPort.ToString();
                }
                catch (Exception)
                {
                    return NetworkInfo.NA;
                }
            }
        }

        public string RemoteRTPUrl
        {
            get {
                // Builds "ip:port" from the remote address and RTP port. The empty catch falls
                // through to the "N/A" return below.
                try
                {
                    return streamInfo.RemoteIP + ":" + streamInfo.RemoteRTPPort;                
                }
                catch (Exception)
                {
                }
                return NetworkInfo.NA;
            }
        }

        public string SendingMediaTOS
        {
            get
            {
                try
                {
                    return streamInfo.SendingMediaTOS.ToString();
                }
                catch (Exception)
                {
                    return NetworkInfo.NA;
                }
            }
        }

        public string SendingControlTOS
        {
            get
            {
                try
                {
                    return streamInfo.SendingControlTOS.ToString();
                }
                catch (Exception)
                {
                    return NetworkInfo.NA;
                }
            }
        }

        #endregion

        /// <summary>
        /// Assigned once in the constructor and never reassigned; every ratio and speed getter
        /// reads through these references.
        /// </summary>
        private CallRTPCurrentInfo currentReceiving;
        private CallRTPCurrentInfo currentSending;
        private CallRTPTotalInfo totalReceiving;
        private CallRTPTotalInfo totalSending;
        private CallRTPStreamInfo streamInfo;
    }
}
