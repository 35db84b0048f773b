/*
 * Presents the presentation stream's statistics for one direction of a call. Frame rate and codec
 * come from the RTP info, while resolution and the cause limiting it come from the media info. The
 * sent flag picks transmit or receive values.
 */
using MediaEngineLib;

namespace Shared.Model.Common
{
    internal class PresentationInfo : IResolutionInfo
    {
        private MediaEngineLib.ICallRTPCurrentInfo video;
        private MediaEngineLib.ICallMediaInfo media;
        private bool sent;
        public PresentationInfo(MediaEngineLib.ICallRTPCurrentInfo video, MediaEngineLib.ICallMediaInfo media, bool sent)
        {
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
                // Width and height are zeroed when the frame rate is 0, which includes missing
                // video info, so an idle stream shows "" rather than a stale size; e.g. 1280 by
                // 720 at 0 fps gives "".
                int width = (int)(sent ? media.PresentationVideoTransmitWidth : media.PresentationVideoPlaybackWidth);
                width = VideoFrameRate == 0 ? 0 : width;
                int height = (int)(sent ? media.PresentationVideoTransmitHeight : media.PresentationVideoPlaybackHeight);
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
                // Without video info no constraint is reported, even if the media info carries
                // one.
                if (video == null)
                {
                    return ResolutionConstraintType.None;
                }
                if (!sent)
                {
                    return media.PresentationReceiveResolutionConstraint.getReceiveResolutionConstraintType();
                }
                else
                {
                    return media.PresentationTransmitResolutionConstraint.getTransmitResolutionConstraintType();
                }
            }
        }

        public string AudioCodec
        {
            get
            {
                // Presentation info carries no audio, so this is always empty.
                return string.Empty;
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
