/*
 * Binds a native COM logging object into .NET: creating the class activates the coclass registered
 * under its Guid, and each member is an extern call the runtime forwards through COM. Besides
 * logging, the same object exposes a validation-error list through explicitly implemented
 * IValidationErrors members.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 2)]
    [Guid("8D91DA10-3780-40DB-9CD9-5EB56E375882")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class DebugLoggingClass : IDebugLogging, DebugLogging, IValidationErrors
    {
        [DispId(1)] public virtual extern object InMemoryLogCompressed { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Log([In] DVLogLevel level, [In, MarshalAs(UnmanagedType.BStr)] string category, [In, MarshalAs(UnmanagedType.BStr)] string message);
        /// <summary>
        /// Explicit implementation, so this indexer, Count and MethodName are reachable only after
        /// casting the object to IValidationErrors; DispId 1 on Count does not clash with
        /// InMemoryLogCompressed because dispatch ids are scoped per interface.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        /// <summary>
        /// Being public, this is what foreach over a DebugLoggingClass calls; the custom marshaler
        /// adapts the returned IEnumVARIANT to IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
