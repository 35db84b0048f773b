/*
 * Exposes camera control for video sources through a COM object, with each source addressed by a
 * byte ID. The Is...Supported queries report, per source, which of pan, tilt, zoom, focus, motion
 * video and the two resolution modes are available. The SendCommand methods then issue moves,
 * select a source and store or activate presets. Source IDs come from GetVideoSourceIDs and
 * display names from VideoSourceName, so a caller can list the sources, check their support and
 * then send commands.
 */
namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("911FF202-AFDD-4621-84B1-6A2A437D810A")]
    public class FECCManagerClass : IFECCManager, FECCManager
    {
        /// <summary>
        /// VideoSourceID is a byte, so only IDs from 0 to 255 can be queried.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool IsPanSupported([In] byte VideoSourceID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool IsTiltSupported([In] byte VideoSourceID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool IsZoomSupported([In] byte VideoSourceID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool IsFocusSupported([In] byte VideoSourceID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool IsMotionVideoSupported([In] byte VideoSourceID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool IsNormalResolutionSISupported([In] byte VideoSourceID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool IsDoubleResolutionSISupported([In] byte VideoSourceID);
        /// <summary>
        /// Unlike the Start and Stop pair below, this call carries its own timeOut value alongside
        /// the command byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SendCommandPTZF([In] byte command, [In] int timeOut);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SendCommandPTZFStart([In] byte command);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SendCommandPTZFStop([In] byte command);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void SendCommandSelectVideoSource([In] byte VideoSourceID, [In] DVFECCVideoMode Mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SendCommandStorePreset([In] byte presetNumber);
        /// <summary>
        /// 0x10 is 16, continuing the decimal DispIds after 15. The 0x11 and 0x12 below are 17 and
        /// 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        public virtual extern void SendCommandActivatePreset([In] byte presetNumber);
        /// <summary>
        /// Returns a VARIANT as object, so the caller must inspect or cast the result before using
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetVideoSourceIDs();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VideoSourceName([In] byte VideoSourceID);
    }
}
