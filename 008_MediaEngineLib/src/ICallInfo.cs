/*
 * Declares a dual COM interface that describes one call record. It covers the IDs, the call type,
 * the local and remote parties, and the start, accept and end times. It also holds the end reason,
 * the signaling, RTP and media details, and several flags. Only MetaData and
 * SynchronizationPending can be written, and DeleteFromCallLog removes the record from the call
 * log.
 */
namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F7903073-F75A-4076-A6DB-7D37C41E31EC"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface ICallInfo
    {
        [DispId(1)] string CallID { [DispId(1)] get; }
        [DispId(2)] DVCallType Type { [DispId(2)] get; }
        [DispId(3)] string RemoteDisplayName { [DispId(3)] get; }
        [DispId(4)] string RemoteURL { [DispId(4)] get; }
        [DispId(5)] string RemoteContact { [DispId(5)] get; }
        [DispId(6)] string LocalDisplayName { [DispId(6)] get; }
        [DispId(7)] string LocalURL { [DispId(7)] get; }
        /// <summary>
        /// COM date values are converted to System.DateTime. For a call that was never accepted or
        /// has not yet ended, the value is whatever the native side supplies.
        /// </summary>
        [DispId(8)] System.DateTime StartTime { [DispId(8)] get; }
        [DispId(9)] System.DateTime AcceptTime { [DispId(9)] get; }
        [DispId(10)] System.DateTime EndTime { [DispId(10)] get; }
        [DispId(11)] DVCallReasonCode EndReasonCode { [DispId(11)] get; }
        [DispId(12)] CallSignalingInfo SignalingInfo { [DispId(12)] get; }
        [DispId(13)] CallRTPInfo RTPInfo { [DispId(13)] get; }
        [DispId(14)] CallMediaInfo MediaInfo { [DispId(14)] get; }
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteFromCallLog();
        [DispId(16)] string PreviousCallID { [DispId(16)] get; }
        [DispId(17)] string MetaData { [DispId(17)] get; [DispId(17)] set; }
        [DispId(18)] bool RemoteSupportsTransfer { [DispId(18)] get; }
        [DispId(19)] bool Secured { [DispId(19)] get; }
        [DispId(20)] bool SynchronizationPending { [DispId(20)] get; [DispId(20)] set; }
    }
}
