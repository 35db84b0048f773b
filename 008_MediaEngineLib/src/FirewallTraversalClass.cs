/*
 * Exposes firewall traversal state and configuration held by a native COM object. The getters
 * report the current state, reason code, firewall type, server addresses, credentials, signaling
 * mode, the tunnelling, ICE and STUN values and the HTTP proxy settings, and none of them can be
 * assigned. Changes go through SetFirewallTraversal, whose seven optional arguments line up with
 * those configuration properties. Enable, Disable and ConnectNow act on the connection itself. The
 * object also implements IValidationErrors explicitly, with its own DispIds and enumerator.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1b1a4685-818e-43be-8b55-7e2752cabb64"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class FirewallTraversalClass : IFirewallTraversal, FirewallTraversal, IValidationErrors
    {
        [DispId(1)] public virtual extern DVFirewallTraversalState State { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] public virtual extern DVFirewallTraversalReasonCode reasonCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        [DispId(3)] public virtual extern DVFirewallType firewallType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
        [DispId(4)] public virtual extern string FirewallTraversalServerAddresses { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Enable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Disable();
        [DispId(7)] public virtual extern string CurrentFirewallTraversalServer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] get; }
        [DispId(8)] public virtual extern string Username { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] get; }
        [DispId(9)] public virtual extern string Password { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] get; }
        [DispId(10)] public virtual extern DVFirewallTraversalSignalingMode SignalingMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] get; }
        /// <summary>
        /// AlwaysTunnelMedia, EnableICE and EnableSTUN are typed int rather than bool. Their values
        /// are passed through exactly as the native side returns them.
        /// </summary>
        [DispId(11)] public virtual extern int AlwaysTunnelMedia { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] get; }
        [DispId(12)] public virtual extern int EnableICE { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] get; }
        [DispId(13)] public virtual extern int EnableSTUN { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(13)] get; }
        /// <summary>
        /// Returns the proxy settings object, which has its own SetProxy method for making changes.
        /// </summary>
        [DispId(14)] public virtual extern HTTPProxySettings HTTPProxySettings { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(14)] get; }
        /// <summary>
        /// Each argument is optional and marshaled as a VARIANT, so callers can pass only some of
        /// them. How omitted values are treated is up to the native method. In order, the arguments
        /// are address, user name, password, signaling mode, tunnelling, ICE and STUN.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetFirewallTraversal([In, Optional, MarshalAs(UnmanagedType.Struct)] object ftsAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SignalingMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlwaysTunnelMedia, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableICE, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableSTUN);
        /// <summary>
        /// 0x12 is 18. DispIds 15 and 16 are not used anywhere in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        public virtual extern void ConnectNow();
        /// <summary>
        /// These three members are explicit, so they are reached only through an IValidationErrors
        /// reference. Their DispIds 0 to 2 live in that interface's own dispatch space and do not
        /// clash with State or reasonCode.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
