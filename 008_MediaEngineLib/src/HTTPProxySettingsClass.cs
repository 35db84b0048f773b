/*
 * Holds HTTP proxy configuration in a native COM object. The getters read the mode, address, port,
 * domain, user, password and script URL, and none of them can be set directly; SetProxy writes
 * them. SetProxy's seven optional parameters follow the order of the seven getters at DispIds 1 to
 * 7, and a caller may pass only some of them. Like the firewall traversal class, it also
 * implements IValidationErrors explicitly, along with an enumerator.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("310ef38e-09fb-4f84-af4a-207ead561a2e"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class HTTPProxySettingsClass : IHTTPProxySettings, HTTPProxySettings, IValidationErrors
    {
        [DispId(1)] public virtual extern DVHTTPProxyMode Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] public virtual extern string Address { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        /// <summary>
        /// Port is read as a plain int. No range is enforced in managed code, so any check against
        /// 1 to 65535 happens on the native side, if at all.
        /// </summary>
        [DispId(3)] public virtual extern int Port { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
        [DispId(4)] public virtual extern string Domain { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
        [DispId(5)] public virtual extern string User { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] get; }
        [DispId(6)] public virtual extern string Password { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] get; }
        [DispId(7)] public virtual extern string ScriptURL { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetProxy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Port, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Domain, [In, Optional, MarshalAs(UnmanagedType.Struct)] object User, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ScriptURL);
        /// <summary>
        /// These are explicit members, reachable only by casting to IValidationErrors.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
