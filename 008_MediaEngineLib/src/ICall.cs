/*
 * Declares the dual COM interface for a single call. Its methods drive the call through its life:
 * Invite or Answer and Refuse, then Hold, Resume and Reinvite, and finally Hangup and Remove.
 * Further methods send DTMF tones and VRCP messages and handle transfers. Its properties expose
 * the state, mode, call info, media permissions, bitrates and video window. They also give access
 * to per-call sub-objects such as the camera control manager and the incoming and outgoing
 * presentations.
 */
namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8310421E-9CAB-4AB5-9723-F918FCA29F9D"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICall
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Invite();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Answer();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Refuse();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Hangup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Hold();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Resume();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void Reinvite();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void SendDTMFTone([In] DTMFDigit digit);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Transfer([In, MarshalAs(UnmanagedType.BStr)] string targetURL, [In, MarshalAs(UnmanagedType.BStr)] string targetDisplayName);
        /// <summary>
        /// DualTransfer and AcceptTransfer return a Call rather than void, so the caller receives a
        /// further call object from the transfer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Call DualTransfer([In, MarshalAs(UnmanagedType.BStr)] string myTargetURL, [In, MarshalAs(UnmanagedType.BStr)] string myTargetDisplayName, [In, MarshalAs(UnmanagedType.BStr)] string theirTargetURL, [In, MarshalAs(UnmanagedType.BStr)] string theirTargetDisplayName);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Call AcceptTransfer();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void RejectTransfer();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void SendVRCPMessage([In, MarshalAs(UnmanagedType.BStr)] string message);
        [DispId(15)] DVCallState State { [DispId(15)] get; }
        [DispId(16)] DVCallMode Mode { [DispId(16)] get; }
        [DispId(17)] string CallID { [DispId(17)] get; }
        [DispId(18)] CallInfo CallInfo { [DispId(18)] get; }
        /// <summary>
        /// AllowAudio, AllowVideo, HasVideo and UseRemoteOffer are typed int, not bool, and pass to
        /// and from the native side unchanged.
        /// </summary>
        [DispId(19)] int AllowAudio { [DispId(19)] get; [DispId(19)] set; }
        [DispId(20)] int AllowVideo { [DispId(20)] get; [DispId(20)] set; }
        [DispId(21)] DVMediaMode AllowedVideoMode { [DispId(21)] get; [DispId(21)] set; }
        [DispId(22)] DVMediaMode VideoMode { [DispId(22)] get; }
        [DispId(23)] int HasVideo { [DispId(23)] get; }
        /// <summary>
        /// The window handle is carried as a 32-bit int rather than an IntPtr, so a handle value
        /// has to fit in 32 bits to pass through this property.
        /// </summary>
        [DispId(24)] int VideoWindowHandle { [DispId(24)] get; [DispId(24)] set; }
        /// <summary>
        /// The maximum bitrates are settable limits, while the negotiated values below are
        /// read-only results.
        /// </summary>
        [DispId(25)] int MaximumReceiveBitrate { [DispId(25)] get; [DispId(25)] set; }
        [DispId(26)] int MaximumTransmitBitrate { [DispId(26)] get; [DispId(26)] set; }
        [DispId(27)] int NegotiatedReceiveBitrate { [DispId(27)] get; }
        [DispId(28)] int NegotiatedTransmitBitrate { [DispId(28)] get; }
        [DispId(29)] FECCManager FECCManager { [DispId(29)] get; }
        [DispId(30)] IncomingPresentation IncomingPresentation { [DispId(30)] get; }
        [DispId(31)] OutgoingPresentation OutgoingPresentation { [DispId(31)] get; }
        [DispId(32)] certificate RemoteCertificate { [DispId(32)] get; }
        [DispId(33)] int UseRemoteOffer { [DispId(33)] get; [DispId(33)] set; }
        [DispId(34)] DVMediaMode AllowedAudioMode { [DispId(34)] get; [DispId(34)] set; }
    }
}
