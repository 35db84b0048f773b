/*
 * Declares a dual COM interface for the collection of CSTA sessions. It can be enumerated, and it
 * reports and sets whether CSTA is enabled. It creates a session either for a remote URL or for an
 * existing Call, and clears out sessions that have terminated.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A294FDB2-7F86-4A6D-B203-0689D81A0235"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICSTASessions : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// CSTAEnabled has no setter here. SetCSTASettings is the way to change it through this
        /// interface.
        /// </summary>
        [DispId(1)] bool CSTAEnabled { [DispId(1)] get; }
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCSTASettings([In] bool CSTAEnabled);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        CSTASession CreateNewCSTASession([In, MarshalAs(UnmanagedType.BStr)] string RemoteURL);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        CSTASession CreateCSTASessionForCall([In, MarshalAs(UnmanagedType.Interface)] Call pCall);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void RemoveTerminatedCSTASessions();
    }
}
