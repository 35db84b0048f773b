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
    }
}
