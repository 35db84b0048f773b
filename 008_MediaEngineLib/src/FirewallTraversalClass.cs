namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1b1a4685-818e-43be-8b55-7e2752cabb64"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class FirewallTraversalClass : IFirewallTraversal, FirewallTraversal, IValidationErrors
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Enable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Disable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetFirewallTraversal([In, Optional, MarshalAs(UnmanagedType.Struct)] object ftsAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SignalingMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlwaysTunnelMedia, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableICE, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnableSTUN);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        public virtual extern void ConnectNow();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
