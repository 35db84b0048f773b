namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("310ef38e-09fb-4f84-af4a-207ead561a2e"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class HTTPProxySettingsClass : IHTTPProxySettings, HTTPProxySettings, IValidationErrors
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetProxy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Port, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Domain, [In, Optional, MarshalAs(UnmanagedType.Struct)] object User, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ScriptURL);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
