namespace Shared.Model.Common
{
    using System;

    using Shared.Model.Session2;

    /// <summary>
    /// Call info/details for a particular call.
    /// </summary>
    public interface ICallInfo
    {
        /// <summary>
        ///   Get call ID.
        /// </summary>
        string CallID { get; }

        /// <summary>
        ///   Get call type (Inbound/Outbound/Missed).
        /// </summary>
        CallType Type { get; } //; Required;
        /// <summary>
        ///   Get call display name for remote party.
        /// </summary>
        string RemoteDisplayName { get; } //; Required;
        /// <summary>
        ///   Get call remote URL.
        /// </summary>
        string RemoteURL { get; } //; Required;
        /// <summary>
        ///   Get call remote URI.
        /// </summary>
        string RemoteContact { get; }//; Required;
        /// <summary>
        ///   Get call display name for local party.
        /// </summary>
        string LocalDisplayName { get; }//; Required;
        /// <summary>
        ///   Get call local URL.
        /// </summary>
        string LocalURL { get; }  //; Required;
        /// <summary>
        ///   Get call start time (when INVITE was sent).
        /// </summary>
        DateTime StartTime { get; } //; Required;
        /// <summary>
        ///   Get call accept time
        /// </summary>
        DateTime? AcceptTime { get; }//; Optional; Valid when the call has been accepted.;
        /// <summary>
        ///   Get time the call is finished
        /// </summary>
        DateTime? EndTime { get; }//; Optional; Valid when the call is terminated.;
        /// <summary>
        ///   Get call end reason code.
        /// </summary>
        EndReasonCode EndReasonCode { get; } //;; Required;
        /// <summary>
        ///   Get the call signaling information.
        /// </summary>
        ICallSignalingInfo SignalingInfo { get; } //; Optional; Valid when the call is connected.;
        /// <summary>
        ///   Get the call RTP information.
        /// </summary>
        ICallRTPInfo RtpInfo { get; }
        /// <summary>
        ///   Get the media information.
        /// </summary>
        ICallMediaInfo MediaInfo { get;}
        /// <summary>
        ///   Get ID of the call this call is transferred from.
        /// </summary>
        string PreviousCallID { get; } //; Call ID of the original transferer's call.;
        /// <summary>
        ///   Get the meta data for the call.
        /// </summary>
        string MetaData { get; }
        /// <summary>
        ///   Whether the call supports transer or not.
        /// </summary>
        bool RemoteSupportsTransfer { get; }


        /// <summary>
        ///  Is the call secured?
        /// </summary>
        bool Secured { get; }

        /// <summary>
        /// This is the only member of ICallInfo that is not a read-only property. Every other
        /// member reports call state without changing it.
        /// </summary>
        void SetSynchronized(); //Set synchronized;
    }

    /// <summary>
    /// Media info and details for a particular call.
    /// </summary>
    public interface ICallMediaInfo
    {
        /// <summary>
        ///  Get the capture device used by the call.
        /// </summary>
        string AudioCaptureDevice { get; } //; Audio send device.;
        /// <summary>
        ///  Get the audio transmission sampling rate.
        /// </summary>
        long AudioTransmitSamplingRate { get; } //; Audio transmit sampling rate.;
        /// <summary>
        /// Get the audio playback devices.
        /// </summary>
        string AudioPlaybackDevice { get; } //; Audio receive device.;
        /// <summary>
        ///  Get the audio receive sampling rate.
        /// </summary>
        long AudioReceiveSamplingRate { get; } //; Audio receive sampling rate.;
        /// <summary>
        ///  Get the device capturing the call video.
        /// </summary>
        string VideoCaptureDevice { get; } //; Video send device.;
        /// <summary>
        ///  Gets the width of the call's video.
        /// </summary>
        long VideoCaptureWidth { get; } //; Video width.;
        /// <summary>
        ///  Gets the height of the call's video.
        /// </summary>
        long VideoCaptureHeight { get; } //; Video height.;
        /// <summary>
        ///  Get the call video picture aspect ratio's numerator value.
        /// </summary>
        long VideoCapturePictureAspectRatioNum { get;} //; Video picture aspect ratio numerator.;
        /// <summary>
        ///  Get the call video picture aspect ratio's denominator value.
        /// </summary>
        long VideoCapturePictureAspectRatioDenom { get;} //; Video picture aspect ratio denominator.;
        /// <summary>
        /// The capture rates are double, unlike the long sizes above, so they can hold fractional
        /// values. This interface fixes no unit for them. Nominal, current and average are reported
        /// separately. The aspect ratio above is kept as two integers, such as 16 and 9. Divide
        /// them as double to get about 1.78, because long division gives 1. Check the denominator
        /// for zero first.
        /// </summary>
        double VideoCaptureNominalRate { get; } //; Video nominal rate.;
        /// <summary>
        /// This is read alongside the nominal and average rates. A caller comparing them should
        /// take all three from the same ICallMediaInfo instance.
        /// </summary>
        double VideoCaptureCurrentRate { get; } //; Video current rate.;
        /// <summary>
        /// This is the third of the capture rate trio. It is double like the other two.
        /// </summary>
        double VideoCaptureAverageRate { get; } //; Video average rate.;
        /// <summary>
        ///  Get the video playback method.
        /// </summary>
        string VideoPlaybackMethod { get; } //; Video playback method.;
        /// <summary>
        /// Gets the width of the call's video playback.
        /// </summary>
        long VideoPlaybackWidth { get; } //; Video playback width.;
        /// <summary>
        ///  Gets the height of the callvideo playback.
        /// </summary>
        long VideoPlaybackHeight { get;} //; Video playback height.;
        /// <summary>
        ///  Gets the video playback picture aspect ratio numerator.
        /// </summary>
        long VideoPlaybackPictureAspectRatioNum { get; } //; Video playback picture aspect ratio numerator.;
        /// <summary>
        ///  Gets the video playback picture aspect ratio denominator.
        /// </summary>
        long VideoPlaybackPictureAspectRatioDenom { get; } //; Video playback picture aspect ratio denominator.;
        /// <summary>
        /// Playback exposes only current and average rates. Capture also has a nominal rate, so
        /// code walking both sides cannot assume the same three members.
        /// </summary>
        double VideoPlaybackCurrentRate { get; } //; Video playback current rate.;
        /// <summary>
        /// This is the average counterpart of the playback current rate above. It is double, and
        /// the interface fixes no unit.
        /// </summary>
        double VideoPlaybackAverageRate { get; } //; Video playback average rate.;
        /// <summary>
        ///  Get the transmission resolution constraint.
        /// </summary>
        ResolutionConstraintType TransmitResolutionConstraint { get; } //; Video transmit resolution constraint.;
        /// <summary>
        ///  Get the reveiving resolution constraint.
        /// </summary>
        ResolutionConstraintType ReceiveResolutionConstraint { get; } //; Video receive resolution constraint.;
        /// <summary>
        ///  Get the calls video width.
        /// </summary>
        long VideoTransmitWidth { get; } //; Video transmit width.;
        /// <summary>
        ///  Get the calls video height.
        /// </summary>
        long VideoTransmitHeight { get; } //; Video transmit height.;
        /// <summary>
        /// Get the capture device for transmit the call's presentation.
        /// </summary>
        string PresentationVideoCaptureDevice { get; } //; Video send device.;
        /// <summary>
        ///  Gets the width of the call's video presentation.
        /// </summary>
        long PresentationVideoCaptureWidth { get; } //; Video width.;
        /// <summary>
        ///  Gets the height of the call's video presentation.
        /// </summary>
        long PresentationVideoCaptureHeight { get; } //; Video height.;
        /// <summary>
        ///  Get the call video presentation aspect ratio's numerator value.
        /// </summary>
        long PresentationVideoCapturePictureAspectRatioNum { get; } //; Video picture aspect ratio numerator.;
        /// <summary>
        ///  Get the call video presentation aspect ratio's denominator value.
        /// </summary>
        long PresentationVideoCapturePictureAspectRatioDenom { get; } //; Video picture aspect ratio denominator.;
        /// <summary>
        /// The presentation block repeats the main video block member for member, with a
        /// Presentation prefix. A member added to one block has no counterpart in the other unless
        /// it is added there too. The same two-integer aspect ratio rule applies: 16 and 9 divided
        /// as double gives about 1.78.
        /// </summary>
        double PresentationVideoCaptureNominalRate { get; } //; Video nominal rate.;
        /// <summary>
        /// This mirrors VideoCaptureCurrentRate for the presentation stream.
        /// </summary>
        double PresentationVideoCaptureCurrentRate { get; } //; Video current rate.;
        /// <summary>
        /// This mirrors VideoCaptureAverageRate for the presentation stream.
        /// </summary>
        double PresentationVideoCaptureAverageRate { get; } //; Video average rate.;
        /// <summary>
        ///  Get the video playback method for a call's presentation.
        /// </summary>
        string PresentationVideoPlaybackMethod { get; } //; Video playback method.;
        /// <summary>
        /// Gets the width of the call's video presentation playback.
        /// </summary>
        long PresentationVideoPlaybackWidth { get; } //; Video playback width.;
        /// <summary>
        ///  Gets the height of the callvideo presentation playback.
        /// </summary>
        long PresentationVideoPlaybackHeight { get;} //; Video playback height.;
        /// <summary>
        /// Gets the video presentation playback picture aspect ratio numerator.
        /// </summary>
        long PresentationVideoPlaybackPictureAspectRatioNum { get; } //; Video playback picture aspect ratio numerator.;
        /// <summary>
        /// Gets the video presentation playback picture aspect ratio denominator.
        /// </summary>
        long PresentationVideoPlaybackPictureAspectRatioDenom { get; } //; Video playback picture aspect ratio denominator.;
        /// <summary>
        /// Presentation playback, like main playback, has current and average rates but no nominal
        /// rate.
        /// </summary>
        double PresentationVideoPlaybackCurrentRate { get; } //; Video playback current rate.;
        /// <summary>
        /// This mirrors VideoPlaybackAverageRate for the presentation stream.
        /// </summary>
        double PresentationVideoPlaybackAverageRate { get; } //; Video playback average rate.;
        /// <summary>
        ///  Get the transmission resolution constraint for presentation.
        /// </summary>
        ResolutionConstraintType PresentationTransmitResolutionConstraint { get; } //; Video transmit resolution constraint.;
        /// <summary>
        ///  Get the presentation reveiving resolution constraint.
        /// </summary>
        ResolutionConstraintType PresentationReceiveResolutionConstraint { get; } //; Video receive resolution constraint.;
        /// <summary>
        ///  Get the presentation calls video width.
        /// </summary>
        long PresentationVideoTransmitWidth { get; } //; Video transmit width.;
        /// <summary>
        ///  Get the presentation calls video height.
        /// </summary>
        long PresentationVideoTransmitHeight { get; } //; Video transmit height.;

    }

    /// <summary>
    /// Current call RTP information and details for a particular call.
    /// </summary>
    public interface ICallRTPCurrentInfo
    {
        /// <summary>
        ///  Get the codec of the call.
        /// </summary>
        string Codec { get; }//; Codec name.;
        /// <summary>
        ///  Gets the wire date rate of the call.
        /// </summary>
        double WireDataRate { get; }//; Wire data rate.;
        /// <summary>
        ///  Get the payload data rate of the call.
        /// </summary>
        double PayloadDataRate { get; }  //; Payload data rate.;
        /// <summary>
        ///  Get the packet rate of the call.
        /// </summary>
        double PacketRate { get; }  //; Packet rate.;
        /// <summary>
        ///  Gets the packet loss fraction rate of the call.
        /// </summary>
        double PacketLossFraction { get; }  //; Packet loss fraction rate.;
        /// <summary>
        ///  Gets the frame rate of the call.
        /// </summary>
        double FrameRate { get; }  //; Frame rate.;
        /// <summary>
        ///  Get the arrival jitter rate of the call.
        /// </summary>
        double Jitter { get; }  //; Arrival jitter rate.;
    }

    /// <summary>
    ///   Get the different streams of data inside the RTP being transmitted as part of the call.
    /// </summary>
    public interface ICallRTPInfo
    {
        /// <summary>
        ///   Info of all the streams in the RTP data stream that is being transmitted as part of the call.
        /// </summary>
        ICallRTPStreamInfo[] Items { get;}

        /// <summary>
        ///   Number of items in the RTP data stream that is being transmitted as part of the call.
        /// </summary>
        long Count { get;}
    }

    /// <summary>
    /// The details of an RTP related information for a particular call.
    /// </summary>
    public interface ICallRTPStreamInfo
    {
        /// <summary>
        ///   Get the media type for a particular data in the RTP used for a call.
        /// </summary>
        string MediaType { get; }//; Media type "Audio" | "Video".;
        /// <summary>
        ///   Get the local RTP port where incoming traffic is being received.
        /// </summary>
        long LocalRTPPort { get; }//; Local RTP port.;
        /// <summary>
        ///   Get the local RTCP port where incoming traffic is being received.
        /// </summary>
        long LocalRTCPPort { get; }//; Local RTCP port.;
        /// <summary>
        ///   Get the destination IP the data is being sent in RTP.
        /// </summary>
        string RemoteIP { get; }//; Remote IP.;
        /// <summary>
        ///   Get the  the destination RTP port where the data is being transmitted in RTP.
        /// </summary>
        long RemoteRTPPort { get; }//; Remote RTP port.;
        /// <summary>
        ///   Get the the destination RTCP port where the data is being transmitted in RTP.
        /// </summary>
        long RemoteRTCPPort { get; }//; Remote RTCP port.;
        /// <summary>
        ///   Get the Type of Service (TOS) on the media port.
        /// </summary>
        long SendingMediaTOS { get; }//; Type of Service (TOS) on the media port.;
        /// <summary>
        ///   Get  the Type of Service (TOS) on the control port.
        /// </summary>
        long SendingControlTOS { get; }//; Type of Service (TOS) on the control port.;
        /// <summary>
        ///   Gets the details of the statistics about the data being sent in the particular stream .
        /// </summary>
        ICallRTPCurrentInfo CurrentSending { get;} //; Current sending stream quality.;
        /// <summary>
        ///   Gets the details of the statistics about the data being received in the particular stream .
        /// </summary>
        ICallRTPCurrentInfo CurrentReceiving { get; }//; Current receiving stream quality.;
        /// <summary>
        ///   Gets the total statistics about the data being sent from beginning of the call .
        /// </summary>
        ICallRTPTotalInfo TotalSending { get; }//; Total sending stream quality.;
        /// <summary>
        ///   Gets the total statistics about the data being received from beginning of the call .
        /// </summary>
        ICallRTPTotalInfo TotalReceiving { get; }//; Total receiving stream quality.;
    }

    /// <summary>
    /// The total amount of RTP traffic going out and coming in for a call.
    /// </summary>
    public interface ICallRTPTotalInfo
    {
        /// <summary>
        ///   Get the codec used in the data being transmitted on the network in the call.
        /// </summary>
        string Codec { get; }//; Codec name.;
        /// <summary>
        ///   Get the duration of the data being transmitted on the network in the call.
        /// </summary>
        double Duration { get; }//; Data duration.;
        /// <summary>
        ///   Get the totl amount of Wire bytes sent for a particular call.
        /// </summary>
        ulong WireBytes { get; }//; Total wire bytes.;
        /// <summary>
        ///   Get the total amount of payload bytes for the data being transmitted over the network for a call.
        /// </summary>
        ulong PayloadBytes { get; }//; Total payload bytes.;
        /// <summary>
        ///   Get the total amount of packets that have been transmitted in a particular call.
        /// </summary>
        ulong Packets { get; }//; Total packets.;
        /// <summary>
        ///   Get the total number of frames that have been transmitted in a particular call.
        /// </summary>
        ulong Frames { get; }//; Total frames.;
        /// <summary>
        ///   Get the total number of packets lost in a particular call.
        /// </summary>
        ulong LostPackets { get; }//; Total lost packets.;
        /// <summary>
        /// Get the total number of packets transmitted late for a particualr call.
        /// </summary>
        ulong LatePackets { get; }//; Total late packets.;
        /// <summary>
        /// Get the total number of packets which were dropped for a particular call.
        /// </summary>
        ulong DroppedPackets { get; }//; Total dropped packets.;
        /// <summary>
        /// Get the total number of frames dropped for a particular call.
        /// </summary>
        ulong DroppedFrames { get; }//; Total dropped frames.;
        /// <summary>
        /// Get the total number of skipped frames for a particular call.
        /// </summary>
        ulong SkippedFrames { get; }//; Total skipped frames.;
        /// <summary>
        /// Get the total average of jitter for a particular call.
        /// </summary>
        double AverageJitter { get; }//; Average jitter in ms.;
    }

    /// <summary>
    /// Call signaling info and details for a particular call.
    /// </summary>
    public interface ICallSignalingInfo
    {
        /// <summary>
        /// Get the firewall type.
        /// </summary>
        FirewallType FirewallType { get; }//; Required;
        /// <summary>
        ///   Get the traversal firewall server used by the call.
        /// </summary>
        string FirewallTraversalServer { get; }//; Optional; Valid when firewall type is not OpenInternet or UDPBlocked.;
        /// <summary>
        ///   Get the SIP route used to reach the destination.
        /// </summary>
        string SIPRoute { get; }//; Required;
        /// <summary>
        ///   Get the SIP vias used to reach the destination.
        /// </summary>
        string SIPVias { get; }//; Required;
        /// <summary>
        ///   Get the SIP server used by the remote party to send the call.
        /// </summary>
        string RemoteSIPServer { get; }//; Optional; The name or ip of the remote end SIP server/gateway. May be split into two fields - 1. actual server address. 2. ip address.;
        /// <summary>
        ///   Get the SIP user agent used by the remote party to send the call.
        /// </summary>
        string RemoteSIPUserAgent { get; }//; Optional User agent - remote client type and version.;
        /// <summary>
        ///   Get the SIP response code. This is the status line of the INVITE response.
        /// </summary>
        long SIPInviteResponseCode { get; }//; Optional; SIP/2.0 200 OK;
        /// <summary>
        /// Get the SIP response message. This is the for specified SIP response code.
        /// </summary>
        string SIPInviteResponseMessage { get; }//; Optional;
        /// <summary>
        ///   Get the SIP response code. This is the Warning: field of the INVITE response.
        /// </summary>
        long SIPInviteWarningCode { get; }//; Optional; Warning code of the INVITE response.;
        /// <summary>
        /// Get the SIP sender that has sent this warning code.
        /// </summary>
        string SIPInviteWarningHost { get; }//; Optional; Warning host of the INVITE response.;
        /// <summary>
        /// Get the SIP response message for the specified response code.
        /// </summary>
        string SIPInviteWarningMessage { get; }
    }

    /// <summary>
    /// Container to hold a list of <see cref="ErrorEntity"/>.
    /// </summary>
    public interface IErrorsContainer
    {
        /// <summary>
        /// Is Error list empty.
        /// </summary>
        bool IsEmpty { get; }
        /// <summary>
        /// Get the method that caused the error.
        /// </summary>
        string Method { get; }
        /// <summary>
        ///  Get the list of error info.
        /// </summary>
        System.Collections.Generic.IList<ErrorEntity> Errors { get; }
    }

    /// <summary>
    /// External(extension) packets/traffic information for a particular call. These info are used only if the counters that use raw data packets of media stream is not sufficient and rely on extended data.
    /// </summary>
    public interface IExPacketsInfo
    {
        /// <summary>
        ///   Get the local port on which the data is being sent.
        /// </summary>
        string LocalRTPPort { get; }
        /// <summary>
        ///   Get the URL of the end point that is sending data.
        /// </summary>
        string LocalRTPUrl { get; }
        /// <summary>
        /// Get the destination port of the end point that is sending data.
        /// </summary>
        string RemoteRTPPort { get; }
        /// <summary>
        ///   Get the URL of the destination end point that is receiving data.
        /// </summary>
        string RemoteRTPUrl { get; }
        /// <summary>
        ///   Get the type of service applied to the media packets being sent in the call.
        /// </summary>
        string SendingMediaTOS { get; }
        /// <summary>
        ///   Get the type of service applied to the control packets.
        /// </summary>
        string SendingControlTOS { get; }
    }

    /// <summary>
    ///   Packet loss and other information for a particular call.
    /// </summary>
    public interface IPacketsInfo
    {
        /// <summary>
        ///   Get the received packet loss for a particular call.
        /// </summary>
        double ReceivePacketLoss { get; }
        /// <summary>
        ///   Get the send packet loss information for a particular call.
        /// </summary>
        double SendPacketLoss { get; }
        /// <summary>
        ///  Get the number of receive packets lost for a particular call.
        /// </summary>
        ulong ReceivePacketsLost { get; }
        /// <summary>
        ///   Get the number of packets lost during the send for a particular call.
        /// </summary>
        ulong SendPacketsLost { get; }
        /// <summary>
        ///   Get the number of the packet that is late during send.
        /// </summary>
        double PacketsLate { get; }
        /// <summary>
        ///   Get the number of packets dropped for a particular call.
        /// </summary>
        double PacketsDropped { get; }
        /// <summary>
        ///   Get the number of frames dropped during the call.
        /// </summary>
        double FramesSkipped { get; }
        /// <summary>
        ///   Get the jitter buffer size in milliseconds for audio.
        /// </summary>
        int JitterBufferSize { get;} //; in milliseconds (audio only);
        /// <summary>
        ///   Get the data rate of the sending stream.
        /// </summary>
        int DataSendSpeed { get; } //; in Kb/sec;
        /// <summary>
        ///   Get the data rate of the receiving stream.
        /// </summary>
        int DataReceivedSpeed { get; } //; in Kb/sec;
    }
    /// <summary>
    ///   Raw packets/traffic information for a particular call.
    /// </summary>
    public interface IRawPacketsInfo
    {
        /// <summary>
        ///   Get the late send packets.
        /// </summary>
        ulong SendPacketsLate { get; }
        /// <summary>
        ///   Get the late receive packets.
        /// </summary>
        ulong ReceivePacketsLate { get; }
        /// <summary>
        ///   Get the dropped send packets.
        /// </summary>
        ulong SendPacketsDropped { get; }
        /// <summary>
        ///  Get the dropped Receive packets.
        /// </summary>
        ulong ReceivePacketsDropped { get; }
        /// <summary>
        ///    Get the sending packets.
        /// </summary>
        ulong SendPackets { get; }
        /// <summary>
        ///   Get the receive packets.
        /// </summary>
        ulong ReceivePackets { get; }
        /// <summary>
        ///   Get the skipped send frames.
        /// </summary>
        ulong SendFramesSkipped { get; }
        /// <summary>
        ///   Get the skipped receive frames.
        /// </summary>
        ulong ReceiveFramesSkipped { get; }
        /// <summary>
        ///   Get the dropped send frames.
        /// </summary>
        ulong SendFramesDropped { get; }
        /// <summary>
        ///  Get the dropped receive frames.
        /// </summary>
        ulong ReceiveFramesDropped { get; }
        /// <summary>
        ///   Get the send frames.
        /// </summary>
        ulong SendFrames { get; }
        /// <summary>
        ///   Get the receive frames.
        /// </summary>
        ulong ReceiveFrames { get; }
    }

    /// <summary>
    /// Video and Audio resolution call info.
    /// </summary>
    public interface IResolutionInfo
    {
        /// <summary>
        /// Get the frame rate of the video transmission for a call.
        /// </summary>
        double VideoFrameRate { get; }
        /// <summary>
        /// Get the video resultion for a call.
        /// </summary>
        string VideoResolution { get; }
        /// <summary>
        /// Get the resolution constraint.
        /// </summary>
        ResolutionConstraintType ResolutionConstraint { get; }
        /// <summary>
        /// Get the video codec used for a call.
        /// </summary>
        string VideoCodec { get; }
        /// <summary>
        /// Get the audio codec used for a call.
        /// </summary>
        string AudioCodec { get; }
    }
}
