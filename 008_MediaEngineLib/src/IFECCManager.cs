/*
 * A COM interface for checking camera-control capabilities per video source and for sending camera
 * commands through the native engine object. The capability checks take a video source ID. The
 * command methods take a command or preset number. Every one of these values is marshaled as a
 * single unsigned byte.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    /// <summary>
    /// The interface is imported from COM and flagged as dual and dispatchable, so the runtime may
    /// bind members by vtable slot. Members must keep their declared order. DispIds govern only
    /// late-bound calls.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("E4A01B9A-100C-4F92-923F-020B08023825")]
    public interface IFECCManager
    {
        [DispId(4)]
        bool IsPanSupported([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
        [DispId(5)]
        bool IsTiltSupported([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
        [DispId(6)]
        bool IsZoomSupported([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
        [DispId(7)]
        bool IsFocusSupported([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
        [DispId(8)]
        bool IsMotionVideoSupported([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
        [DispId(9)]
        bool IsNormalResolutionSISupported([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
        [DispId(10)]
        bool IsDoubleResolutionSISupported([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
        /// <summary>
        /// The timed form sends a command together with a timeout in one call. The Start and Stop
        /// pair below split a command across two separate calls.
        /// </summary>
        [DispId(11)]
        void SendCommandPTZF([In, MarshalAs(UnmanagedType.U1)] byte command, [In] int timeOut);
        [DispId(12)]
        void SendCommandPTZFStart([In, MarshalAs(UnmanagedType.U1)] byte command);
        [DispId(13)]
        void SendCommandPTZFStop([In, MarshalAs(UnmanagedType.U1)] byte command);
        [DispId(14)]
        void SendCommandSelectVideoSource([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID, [In] DVFECCVideoMode Mode);
        [DispId(15)]
        void SendCommandStorePreset([In, MarshalAs(UnmanagedType.U1)] byte presetNumber);
        [DispId(0x10)]
        void SendCommandActivatePreset([In, MarshalAs(UnmanagedType.U1)] byte presetNumber);
        /// <summary>
        /// The result comes back as a plain object marshaled from a VARIANT, so the caller must
        /// inspect or cast it before use.
        /// </summary>
        [DispId(0x11)]
        object GetVideoSourceIDs();
        [DispId(0x12)]
        string VideoSourceName([In, MarshalAs(UnmanagedType.U1)] byte VideoSourceID);
    }
}
