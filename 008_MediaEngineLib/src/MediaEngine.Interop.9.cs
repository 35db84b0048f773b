namespace MediaEngineLib
{
    using System.Runtime.InteropServices;

    // Interfaces the callers use whose IID is not known: the Guids below are new, not the engine's.

    [ComImport, Guid("B75FB6B4-ACA2-4944-81C6-AE8F54CA822C"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ISOCKSProxy
    {
    }

    [ComImport, Guid("87C23F51-B78A-48A2-8996-37A9475339FF"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IConferenceService
    {
    }

    [ComImport, Guid("F778BBCD-5239-43C5-B7D9-3395D55A3E01"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ISetting
    {
        [DispId(1)] string Name { [DispId(1)] get; }
        [DispId(2)] string Value { [DispId(2)] get; [DispId(2)] set; }
    }

    [ComImport, Guid("8E7DDB90-F97C-4FD4-87F3-32640F731383"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IAddressBook
    {
        [DispId(1)] Directory RootDirectory { [DispId(1)] get; }
        [DispId(2)] LDAPSettings LDAPSettings { [DispId(2)] get; }
    }

    [ComImport, Guid("21A9E109-1894-455D-ABB8-164B87C96E03"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICallMediaInfo
    {
        [DispId(1)] string AudioCaptureDevice { [DispId(1)] get; }
        [DispId(2)] int AudioTransmitSamplingRate { [DispId(2)] get; }
        [DispId(3)] string AudioPlaybackDevice { [DispId(3)] get; }
        [DispId(4)] int AudioReceiveSamplingRate { [DispId(4)] get; }
        [DispId(5)] string VideoCaptureDevice { [DispId(5)] get; }
        [DispId(6)] int VideoCaptureWidth { [DispId(6)] get; }
        [DispId(7)] int VideoCaptureHeight { [DispId(7)] get; }
        [DispId(8)] int VideoCapturePictureAspectRatioNum { [DispId(8)] get; }
        [DispId(9)] int VideoCapturePictureAspectRatioDenom { [DispId(9)] get; }
        [DispId(10)] double VideoCaptureNominalRate { [DispId(10)] get; }
        [DispId(11)] double VideoCaptureCurrentRate { [DispId(11)] get; }
        [DispId(12)] double VideoCaptureAverageRate { [DispId(12)] get; }
        [DispId(13)] string VideoPlaybackMethod { [DispId(13)] get; }
        [DispId(14)] int VideoPlaybackWidth { [DispId(14)] get; }
        [DispId(15)] int VideoPlaybackHeight { [DispId(15)] get; }
        [DispId(16)] int VideoPlaybackPictureAspectRatioNum { [DispId(16)] get; }
        [DispId(17)] int VideoPlaybackPictureAspectRatioDenom { [DispId(17)] get; }
        [DispId(18)] double VideoPlaybackCurrentRate { [DispId(18)] get; }
        [DispId(19)] double VideoPlaybackAverageRate { [DispId(19)] get; }
        [DispId(20)] METxResolutionConstraint TransmitResolutionConstraint { [DispId(20)] get; }
        [DispId(21)] MERxResolutionConstraint ReceiveResolutionConstraint { [DispId(21)] get; }
        [DispId(22)] int VideoTransmitWidth { [DispId(22)] get; }
        [DispId(23)] int VideoTransmitHeight { [DispId(23)] get; }
        [DispId(24)] string PresentationVideoCaptureDevice { [DispId(24)] get; }
        [DispId(25)] int PresentationVideoCaptureWidth { [DispId(25)] get; }
        [DispId(26)] int PresentationVideoCaptureHeight { [DispId(26)] get; }
        [DispId(27)] int PresentationVideoCapturePictureAspectRatioNum { [DispId(27)] get; }
        [DispId(28)] int PresentationVideoCapturePictureAspectRatioDenom { [DispId(28)] get; }
        [DispId(29)] double PresentationVideoCaptureNominalRate { [DispId(29)] get; }
        [DispId(30)] double PresentationVideoCaptureCurrentRate { [DispId(30)] get; }
        [DispId(31)] double PresentationVideoCaptureAverageRate { [DispId(31)] get; }
        [DispId(32)] string PresentationVideoPlaybackMethod { [DispId(32)] get; }
        [DispId(33)] int PresentationVideoPlaybackWidth { [DispId(33)] get; }
        [DispId(34)] int PresentationVideoPlaybackHeight { [DispId(34)] get; }
        [DispId(35)] int PresentationVideoPlaybackPictureAspectRatioNum { [DispId(35)] get; }
        [DispId(36)] int PresentationVideoPlaybackPictureAspectRatioDenom { [DispId(36)] get; }
        [DispId(37)] double PresentationVideoPlaybackCurrentRate { [DispId(37)] get; }
        [DispId(38)] double PresentationVideoPlaybackAverageRate { [DispId(38)] get; }
        [DispId(39)] METxResolutionConstraint PresentationTransmitResolutionConstraint { [DispId(39)] get; }
        [DispId(40)] MERxResolutionConstraint PresentationReceiveResolutionConstraint { [DispId(40)] get; }
        [DispId(41)] int PresentationVideoTransmitWidth { [DispId(41)] get; }
        [DispId(42)] int PresentationVideoTransmitHeight { [DispId(42)] get; }
        [DispId(43)] MEAudioReceptionStatus AudioReceptionStatus { [DispId(43)] get; }
        [DispId(44)] MEVideoReceptionStatus VideoReceptionStatus { [DispId(44)] get; }
        [DispId(45)] string VideoCaptureFormat { [DispId(45)] get; }
        [DispId(46)] double MicAudioLevel { [DispId(46)] get; }
        [DispId(47)] double ResidualEcho { [DispId(47)] get; }
        [DispId(48)] double EchoAttenuation { [DispId(48)] get; }
        [DispId(49)] int AECResets { [DispId(49)] get; }
        [DispId(50)] double EchoCoupling { [DispId(50)] get; }
    }

    [ComImport, Guid("ADA3323B-7D7B-4A3A-9E7A-62472C372311"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICallRTPStreamInfo
    {
        [DispId(1)] int LocalRTPPort { [DispId(1)] get; }
        [DispId(2)] string RemoteIP { [DispId(2)] get; }
        [DispId(3)] int RemoteRTPPort { [DispId(3)] get; }
        [DispId(4)] int SendingMediaTOS { [DispId(4)] get; }
        [DispId(5)] int SendingControlTOS { [DispId(5)] get; }
        [DispId(6)] CallRTPCurrentInfo CurrentSending { [DispId(6)] get; }
        [DispId(7)] CallRTPCurrentInfo CurrentReceiving { [DispId(7)] get; }
        [DispId(8)] CallRTPTotalInfo TotalSending { [DispId(8)] get; }
        [DispId(9)] CallRTPTotalInfo TotalReceiving { [DispId(9)] get; }
        [DispId(10)] string MediaType { [DispId(10)] get; }
        [DispId(11)] int LocalRTCPPort { [DispId(11)] get; }
        [DispId(12)] int RemoteRTCPPort { [DispId(12)] get; }
    }

    [ComImport, Guid("3524E6BB-1966-4C77-BE60-7A53012BF36B"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICallRTPCurrentInfo
    {
        [DispId(1)] string Codec { [DispId(1)] get; }
        [DispId(2)] double PayloadDataRate { [DispId(2)] get; }
        [DispId(3)] double FrameRate { [DispId(3)] get; }
        [DispId(4)] double Jitter { [DispId(4)] get; }
        [DispId(5)] double WireDataRate { [DispId(5)] get; }
        [DispId(6)] double PacketRate { [DispId(6)] get; }
        [DispId(7)] double PacketLossFraction { [DispId(7)] get; }
    }

    [ComImport, Guid("64652955-0A9D-4CA5-AD07-396F7295C6FD"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICallRTPTotalInfo
    {
        [DispId(1)] ulong Packets { [DispId(1)] get; }
        [DispId(2)] ulong Frames { [DispId(2)] get; }
        [DispId(3)] ulong LostPackets { [DispId(3)] get; }
        [DispId(4)] ulong LatePackets { [DispId(4)] get; }
        [DispId(5)] ulong DroppedPackets { [DispId(5)] get; }
        [DispId(6)] ulong DroppedFrames { [DispId(6)] get; }
        [DispId(7)] ulong SkippedFrames { [DispId(7)] get; }
        [DispId(8)] string Codec { [DispId(8)] get; }
        [DispId(9)] double Duration { [DispId(9)] get; }
        [DispId(10)] ulong WireBytes { [DispId(10)] get; }
        [DispId(11)] ulong PayloadBytes { [DispId(11)] get; }
        [DispId(12)] double AverageJitter { [DispId(12)] get; }
    }

    [ComImport, Guid("D5502EAE-FF48-478D-95C8-CC8F05A0FBC3"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICallSignalingInfo
    {
        [DispId(1)] DVFirewallType FirewallType { [DispId(1)] get; }
        [DispId(2)] string FirewallTraversalServer { [DispId(2)] get; }
        [DispId(3)] string SIPRoute { [DispId(3)] get; }
        [DispId(4)] string SIPVias { [DispId(4)] get; }
        [DispId(5)] string RemoteSIPServer { [DispId(5)] get; }
        [DispId(6)] string RemoteSIPUserAgent { [DispId(6)] get; }
        [DispId(7)] int SIPInviteResponseCode { [DispId(7)] get; }
        [DispId(8)] string SIPInviteResponseMessage { [DispId(8)] get; }
        [DispId(9)] int SIPInviteWarningCode { [DispId(9)] get; }
        [DispId(10)] string SIPInviteWarningHost { [DispId(10)] get; }
        [DispId(11)] string SIPInviteWarningMessage { [DispId(11)] get; }
    }

    [ComImport, Guid("E489EFD7-02FF-4A03-8D41-0FA20CA9AAB5"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICertificate
    {
        [DispId(1)] string Subject { [DispId(1)] get; }
        [DispId(2)] string Issuer { [DispId(2)] get; }
        [DispId(3)] string Serial { [DispId(3)] get; }
        [DispId(4)] string ValidFrom { [DispId(4)] get; }
        [DispId(5)] string ValidUntil { [DispId(5)] get; }
        [DispId(6)] string X509 { [DispId(6)] get; }
    }

    [ComImport, Guid("181E845B-A86C-494C-8A6D-8AD115F2B33C"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IValidationError
    {
        [DispId(1)] DVValidationErrorCode ErrorCode { [DispId(1)] get; }
        [DispId(2)] string ParameterName { [DispId(2)] get; }
    }

    [ComImport, Guid("3C2FE4C6-AD81-4C20-8120-E35ED080645C"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IStringValidationError : IValidationError
    {
        [DispId(1)] new DVValidationErrorCode ErrorCode { [DispId(1)] get; }
        [DispId(2)] new string ParameterName { [DispId(2)] get; }
        [DispId(3)] string Value { [DispId(3)] get; }
        [DispId(4)] int Offset { [DispId(4)] get; }
        [DispId(5)] int MaxLength { [DispId(5)] get; }
        [DispId(6)] bool MustBeNonEmpty { [DispId(6)] get; }
    }

    [ComImport, Guid("77928FA8-43A9-4778-8D32-C6F1DF806E01"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IIntegerValidationError : IValidationError
    {
        [DispId(1)] new DVValidationErrorCode ErrorCode { [DispId(1)] get; }
        [DispId(2)] new string ParameterName { [DispId(2)] get; }
        [DispId(3)] int Value { [DispId(3)] get; }
        [DispId(4)] int MinValue { [DispId(4)] get; }
        [DispId(5)] int MaxValue { [DispId(5)] get; }
    }

    // Values not known: numbered in the order of the states of a session.
    public enum CSTASessionState
    {
        CSSS_IDLE,
        CSSS_INVITING,
        CSSS_RECEIVING,
        CSSS_ESTABLISHED,
        CSSS_FINISHED
    }
}
