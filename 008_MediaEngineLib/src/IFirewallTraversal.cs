/*
 * Exposes the engine's firewall traversal status and configuration over COM. Read-only properties
 * report the state, reason, firewall type, servers, credentials and media options. Changes go
 * through one bulk setter, and Enable, Disable and ConnectNow act on the traversal directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, TypeLibType((short) 0x1040), Guid("2E2647A2-F509-4A20-9FAC-367B55426354")]
    public interface IFirewallTraversal
    {
        [DispId(1)] DVFirewallTraversalState State { [DispId(1)] get; }
        [DispId(2)] DVFirewallTraversalReasonCode reasonCode { [DispId(2)] get; }
        [DispId(3)] DVFirewallType firewallType { [DispId(3)] get; }
        [DispId(4)] string FirewallTraversalServerAddresses { [DispId(4)] get; }
        [DispId(5)]
        void Enable();
        [DispId(6)]
        void Disable();
        [DispId(7)] string CurrentFirewallTraversalServer { [DispId(7)] get; }
        [DispId(8)] string Username { [DispId(8)] get; }
        [DispId(9)] string Password { [DispId(9)] get; }
        [DispId(10)] DVFirewallTraversalSignalingMode SignalingMode { [DispId(10)] get; }
        /// <summary>
        /// These three switches are typed as int rather than bool, so callers read and pass integer
        /// values.
        /// </summary>
        [DispId(11)] int AlwaysTunnelMedia { [DispId(11)] get; }
        [DispId(12)] int EnableICE { [DispId(12)] get; }
        [DispId(13)] int EnableSTUN { [DispId(13)] get; }
        [DispId(14)] HTTPProxySettings HTTPProxySettings { [DispId(14)] get; }
        /// <summary>
        /// Each of the seven arguments is an optional VARIANT. A caller may supply only some of
        /// them, and each omitted one reaches the native side as a missing-parameter VARIANT.
        /// </summary>
        [DispId(0x11)]
        void SetFirewallTraversal([In, Optional, MarshalAs(UnmanagedType.Struct)] object ftsAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SignalingMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlwaysTunnelMedia, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableICE, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableSTUN);
        [DispId(0x12)]
        void ConnectNow();
    }
}
