/*
 * Wraps a native COM collection of device objects so .NET code can index, count and enumerate it,
 * each member being an extern call dispatched through COM to the object created from the Guid.
 */
namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("73DEF808-091E-47B7-B88E-D7217052304D"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None)]
    public class DevicesClass : IDevices, Devices, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM standard id for the new-enumerator method; the custom marshaler
        /// turns the returned IEnumVARIANT into an IEnumerator, so foreach yields each item as
        /// object.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0)] public virtual extern device this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] get; }
        [DispId(1)] public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
    }
}
