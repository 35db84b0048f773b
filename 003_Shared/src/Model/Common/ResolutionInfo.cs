/*
 * Presents the main audio and video streams' statistics for one direction of a call. Frame rate
 * and codecs come from the RTP info, while resolution and its limiting cause come from the media
 * info. The sent flag picks transmit or receive values.
 */
using MediaEngineLib;

namespace Shared.Model.Common
{
    internal class ResolutionInfo : IResolutionInfo
    {
        private MediaEngineLib.ICallRTPCurrentInfo audio;
        private MediaEngineLib.ICallRTPCurrentInfo video;
        private MediaEngineLib.ICallMediaInfo media;
        private bool sent;
        public ResolutionInfo(MediaEngineLib.ICallRTPCurrentInfo audio, MediaEngineLib.ICallRTPCurrentInfo video, MediaEngineLib.ICallMediaInfo media, bool sent)
        {
            this.audio = audio;
            this.video = video;
            this.media = media;
            this.sent = sent;
        }

        public double VideoFrameRate
        {
            get
            {
                return video == null ? 0 : video.FrameRate;
            }
        }

        public string VideoResolution
        {
            get
            {
                // Size is reported only while video flows. A frame rate of 0, including missing
                // video info, zeroes both sides and yields ""; e.g. 640 and 480 at 15 fps give
                // "640 x 480".
                int width = (int)(sent ? media.VideoTransmitWidth : media.VideoPlaybackWidth);
                width = VideoFrameRate == 0 ? 0 : width;
                int height = (int)(sent ? media.VideoTransmitHeight : media.VideoPlaybackHeight);
                height = VideoFrameRate == 0 ? 0 : height;
                if (width > 0 && height > 0)
                {
                    return (width + " x " + height);
                }
                else
                {
                    return "";
                }
            }
        }

        public ResolutionConstraintType ResolutionConstraint
        {
            get
            {
                // Unlike the presentation variant, the constraint is read from the media info even
                // when video info is missing.
                if (!sent)
                {
                    return media.ReceiveResolutionConstraint.getReceiveResolutionConstraintType();
                }
                else
                {
                    return media.TransmitResolutionConstraint.getTransmitResolutionConstraintType();
                }
            }
        }

        public string AudioCodec
        {
            get
            {
                return audio == null ? "" : audio.Codec;
            }
        }

        public string VideoCodec
        {
            get
            {
                return video == null ? "" : video.Codec;
            }
        }
    }
}
