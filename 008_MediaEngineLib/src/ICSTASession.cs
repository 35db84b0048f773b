/*
 * Declares a dual COM interface for one CSTA session tied to a call. It exposes the call, its ID
 * and its state, and sends requests. It answers or rejects incoming requests by integer ID and
 * consumes responses by ID. Hangup and Remove end the session.
 */
namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("14AA6F38-4806-4B63-83C0-6F6DF70FF864"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICSTASession
    {
        [DispId(1)] Call Call { [DispId(1)] get; }
        [DispId(2)] string CallID { [DispId(2)] get; }
        [DispId(3)] CSTASessionState State { [DispId(3)] get; }
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void SendRequest([In, MarshalAs(UnmanagedType.BStr)] string request);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void SendResponse([In] int requestID, [In, MarshalAs(UnmanagedType.BStr)] string response);
        /// <summary>
        /// SIPResultCode is passed through as a plain int. For example, 486 would be sent
        /// unchanged, with no check here that it is a valid SIP status.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void RejectRequest([In] int requestID, [In] int SIPResultCode);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void ConsumeResponse([In] int responseID);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void Hangup();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
    }
}
