/*
 * Declares a dual COM interface for a single attribute. Its VARIANT value is read through Value
 * and replaced through Set, and the attribute can be removed with Delete.
 */
namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9EBA8884-56C7-4C03-A812-3228F72523F8"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAttribute
    {
        [DispId(1)] object Value { [DispId(1)] get; }
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Set([In, MarshalAs(UnmanagedType.Struct)] object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Delete();
    }
}
