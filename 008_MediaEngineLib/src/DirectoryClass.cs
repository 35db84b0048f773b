/*
 * Exposes a directory of contacts held by a native COM object as a creatable .NET class. Every
 * member is extern, so the runtime forwards each call to the native object and none of the
 * behaviour lives in managed code. Callers read the directory's name, contacts and subdirectories,
 * rename or delete it, and search it by ID, by text or by URL. The same object also acts as an
 * IValidationErrors collection. Those members are implemented explicitly, so they are reachable
 * only through a reference of that interface type.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the COM class ID the runtime uses to create the native object when this class is
    /// constructed. FCanCreate marks the class as creatable. ClassInterfaceType.None means clients
    /// see only the listed interfaces and no generated class interface.
    /// </summary>
    [ComImport]
    [Guid("6e1a52b0-cbad-4acb-9528-d11bb028f373")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DirectoryClass : IDirectory, Directory, IValidationErrors
    {
        [DispId(1)] public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] public virtual extern Contacts Contacts { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        [DispId(3)] public virtual extern Directories Subdirectories { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void Rename([In, MarshalAs(UnmanagedType.BStr)] string newName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern contact FindByID([In, MarshalAs(UnmanagedType.BStr)] string ContactID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Contacts SimpleSearch([In, MarshalAs(UnmanagedType.BStr)] string searchString, [In, Optional, MarshalAs(UnmanagedType.Struct)] object sortColumn, [In, Optional, MarshalAs(UnmanagedType.Struct)] object orderDescending, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nOffset, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nLimit);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Contacts SearchByURL([In, MarshalAs(UnmanagedType.BStr)] string url);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Contacts GetContacts([In] bool orderDescending, [In] bool recursively);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Directories GetSubdirectories([In] bool orderDescending, [In] bool recursively);
        /// <summary>
        /// DispIds 0 to 2 repeat numbers used by the directory's own members. Explicit
        /// implementation keeps them on the IValidationErrors dispatch table only, so they do not
        /// clash.
        /// </summary>
        [DispId(0)] extern IValidationError IValidationErrors.this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        [DispId(1)] extern int IValidationErrors.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] extern string IValidationErrors.MethodName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT as a .NET IEnumerator so that foreach
        /// can walk the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
