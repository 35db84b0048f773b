using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, TypeLibType((short) 0x1040), Guid("2E2647A2-F509-4A20-9FAC-367B55426354")]
    public interface IFirewallTraversal
    {
        [DispId(5)]
        void Enable();
        [DispId(6)]
        void Disable();
        [DispId(0x11)]
        void SetFirewallTraversal([In, Optional, MarshalAs(UnmanagedType.Struct)] object ftsAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SignalingMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlwaysTunnelMedia, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableICE, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableSTUN);
        [DispId(0x12)]
        void ConnectNow();
    }
}
