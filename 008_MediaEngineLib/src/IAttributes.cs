/*
 * Declares a dual COM interface for a collection of attributes. It can be enumerated, indexed by a
 * VARIANT, extended with Add by name and tested with HasKey.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("58D82E18-0C4B-49C5-AB65-EC408415FEBC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAttributes : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so foreach uses DispId -4, the
        /// standard new-enum ID. The marshaler turns the native enumerator into an IEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0)] Attribute this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        Attribute Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        bool HasKey([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
