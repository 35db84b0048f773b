/*
 * Wraps a native COM collection of Directory objects, offering lookup by index, insertion by name,
 * a name check and enumeration, and on the same object a validation-error list reachable only by
 * casting to IValidationErrors. Each member is an extern call dispatched through COM.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("1C88C07E-CD37-4451-90AB-4D22AE754392"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DirectoriesClass : IDirectories, Directories, IValidationErrors, IEnumerable
    {
        [DispId(0)] public virtual extern Directory this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        /// <summary>
        /// Returns the Directory the native object hands back for Name, marshaled as an interface
        /// pointer; HasKey takes the same Name argument and can be queried before calling Add.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Directory Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Because this is the public GetEnumerator, foreach over a DirectoriesClass walks the
        /// directory collection and not the validation errors.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool HasKey([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// DispId 0 here repeats the collection indexer's id without conflict, since each dispatch
        /// interface has its own id space.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        /// <summary>
        /// Explicit and without a DispId, so it is used only when the object is typed as
        /// IValidationErrors.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern IEnumerator IValidationErrors.GetEnumerator();
    }
}
