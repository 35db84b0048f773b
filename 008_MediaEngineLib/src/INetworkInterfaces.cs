/*
 * Makes a COM collection of network interfaces usable with foreach in C# through the standard COM
 * enumeration pattern.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, TypeLibType((short) 0x10c0), Guid("4B70D791-D9E0-43BC-9873-988261FC0C1A")]
    public interface INetworkInterfaces : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator for managed callers.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
