/*
 * Exposes a call's media figures through ICallMediaInfo by reading each value straight from a
 * wrapped CallMediaInfo. The figures cover audio devices and sampling rates, plus capture,
 * playback and transmit figures for both the main video and the presentation video. Nothing is
 * cached or converted, except the four resolution constraint properties, which pass the raw value
 * through an extension method into a ResolutionConstraintType.
 */
using MediaEngineLib;

namespace Shared.Model.Common
{
    public class CallMediaInfoImpl : ICallMediaInfo
    {
        /// <summary>
        /// Held for the wrapper's lifetime; every getter reads it again, so consecutive reads show
        /// whatever the wrapped object reports at that moment, not one snapshot.
        /// </summary>
        private readonly CallMediaInfo mediaInfo;

        /// <summary>
        /// info must be non-null, since every getter dereferences it with no check.
        /// </summary>
        public CallMediaInfoImpl(CallMediaInfo info)
        {
            mediaInfo = info;
        }

        /// <summary>
        /// Audio values are paired by direction: the capture device with the transmit sampling
        /// rate, the playback device with the receive sampling rate.
        /// </summary>
        public string AudioCaptureDevice
        {
            get { return mediaInfo.AudioCaptureDevice; }
        }

        /// <summary>
        /// Sampling rates are longs taken as they are, in whatever unit the wrapped object uses.
        /// </summary>
        public long AudioTransmitSamplingRate
        {
            get { return mediaInfo.AudioTransmitSamplingRate; }
        }

        public string AudioPlaybackDevice
        {
            get { return mediaInfo.AudioPlaybackDevice; }
        }

        public long AudioReceiveSamplingRate
        {
            get { return mediaInfo.AudioReceiveSamplingRate; }
        }

        public string VideoCaptureDevice
        {
            get { return mediaInfo.VideoCaptureDevice; }
        }

        /// <summary>
        /// Width and height come back as longs exactly as the wrapped object gives them; no scaling
        /// or clamping happens here.
        /// </summary>
        public long VideoCaptureWidth
        {
            get { return mediaInfo.VideoCaptureWidth; }
        }

        public long VideoCaptureHeight
        {
            get { return mediaInfo.VideoCaptureHeight; }
        }

        /// <summary>
        /// The aspect ratio is returned as a separate numerator and denominator, neither reduced
        /// nor divided here, so a caller forming the ratio must handle a zero denominator.
        /// </summary>
        public long VideoCapturePictureAspectRatioNum
        {
            get { return mediaInfo.VideoCapturePictureAspectRatioNum; }
        }

        public long VideoCapturePictureAspectRatioDenom
        {
            get { return mediaInfo.VideoCapturePictureAspectRatioDenom; }
        }

        /// <summary>
        /// Nominal, current and average frame rates are passed through as doubles with no rounding.
        /// </summary>
        public double VideoCaptureNominalRate
        {
            get { return mediaInfo.VideoCaptureNominalRate; }
        }

        public double VideoCaptureCurrentRate
        {
            get { return mediaInfo.VideoCaptureCurrentRate; }
        }

        public double VideoCaptureAverageRate
        {
            get { return mediaInfo.VideoCaptureAverageRate; }
        }

        /// <summary>
        /// The playback method is a plain string from the wrapped object and is not mapped to any
        /// enumeration.
        /// </summary>
        public string VideoPlaybackMethod
        {
            get { return mediaInfo.VideoPlaybackMethod; }
        }

        public long VideoPlaybackWidth
        {
            get { return mediaInfo.VideoPlaybackWidth; }
        }

        public long VideoPlaybackHeight
        {
            get { return mediaInfo.VideoPlaybackHeight; }
        }

        public long VideoPlaybackPictureAspectRatioNum
        {
            get { return mediaInfo.VideoPlaybackPictureAspectRatioNum; }
        }

        public long VideoPlaybackPictureAspectRatioDenom
        {
            get { return mediaInfo.VideoPlaybackPictureAspectRatioDenom; }
        }

        public double VideoPlaybackCurrentRate
        {
            get { return mediaInfo.VideoPlaybackCurrentRate; }
        }

        public double VideoPlaybackAverageRate
        {
            get { return mediaInfo.VideoPlaybackAverageRate; }
        }

        /// <summary>
        /// Transmit and receive constraints use different converters,
        /// getTransmitResolutionConstraintType and getReceiveResolutionConstraintType, so swapping
        /// them between properties would change the mapping applied.
        /// </summary>
        public ResolutionConstraintType TransmitResolutionConstraint
        {
            get { return mediaInfo.TransmitResolutionConstraint.getTransmitResolutionConstraintType(); }
        }

        public ResolutionConstraintType ReceiveResolutionConstraint
        {
            get { return mediaInfo.ReceiveResolutionConstraint.getReceiveResolutionConstraintType(); }
        }

        public long VideoTransmitWidth
        {
            get { return mediaInfo.VideoTransmitWidth; }
        }

        public long VideoTransmitHeight
        {
            get { return mediaInfo.VideoTransmitHeight; }
        }

        /// <summary>
        /// The presentation block mirrors the main video block property for property, reading the
        /// Presentation-prefixed members of the wrapped object.
        /// </summary>
        public string PresentationVideoCaptureDevice
        {
            get { return mediaInfo.PresentationVideoCaptureDevice; }
        }

        public long PresentationVideoCaptureWidth
        {
            get { return mediaInfo.PresentationVideoCaptureWidth; }
        }

        public long PresentationVideoCaptureHeight
        {
            get { return mediaInfo.PresentationVideoCaptureHeight; }
        }

        public long PresentationVideoCapturePictureAspectRatioNum
        {
            get { return mediaInfo.PresentationVideoCapturePictureAspectRatioNum; }
        }

        public long PresentationVideoCapturePictureAspectRatioDenom
        {
            get { return mediaInfo.PresentationVideoCapturePictureAspectRatioDenom; }
        }

        public double PresentationVideoCaptureNominalRate
        {
            get { return mediaInfo.PresentationVideoCaptureNominalRate; }
        }

        public double PresentationVideoCaptureCurrentRate
        {
            get { return mediaInfo.PresentationVideoCaptureCurrentRate; }
        }

        public double PresentationVideoCaptureAverageRate
        {
            get { return mediaInfo.PresentationVideoCaptureAverageRate; }
        }

        public string PresentationVideoPlaybackMethod
        {
            get { return mediaInfo.PresentationVideoPlaybackMethod; }
        }

        public long PresentationVideoPlaybackWidth
        {
            get { return mediaInfo.PresentationVideoPlaybackWidth; }
        }

        public long PresentationVideoPlaybackHeight
        {
            get { return mediaInfo.PresentationVideoPlaybackHeight; }
        }

        public long PresentationVideoPlaybackPictureAspectRatioNum
        {
            get { return mediaInfo.PresentationVideoPlaybackPictureAspectRatioNum; }
        }

        public long PresentationVideoPlaybackPictureAspectRatioDenom
        {
            get { return mediaInfo.PresentationVideoPlaybackPictureAspectRatioDenom; }
        }

        public double PresentationVideoPlaybackCurrentRate
        {
            get { return mediaInfo.PresentationVideoPlaybackCurrentRate; }
        }

        public double PresentationVideoPlaybackAverageRate
        {
            get { return mediaInfo.PresentationVideoPlaybackAverageRate; }
        }

        /// <summary>
        /// As with the main video, presentation transmit and receive constraints each go through
        /// their own converter.
        /// </summary>
        public ResolutionConstraintType PresentationTransmitResolutionConstraint
        {
            get { return mediaInfo.PresentationTransmitResolutionConstraint.getTransmitResolutionConstraintType(); }
        }

        public ResolutionConstraintType PresentationReceiveResolutionConstraint
        {
            get { return mediaInfo.PresentationReceiveResolutionConstraint.getReceiveResolutionConstraintType(); }
        }

        /// <summary>
        /// The presentation transmit size is read separately from the presentation capture size
        /// above.
        /// </summary>
        public long PresentationVideoTransmitWidth
        {
            get { return mediaInfo.PresentationVideoTransmitWidth;}
        }

        public long PresentationVideoTransmitHeight
        {
            get { return mediaInfo.PresentationVideoTransmitHeight; }
        }

    }
}
