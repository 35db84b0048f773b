using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("017DD0F8-76BC-462F-9871-620A527ADADD"), TypeLibType((short) 0x10c0)]
    public interface IHTTPProxySettings
    {
        [DispId(9)]
        void SetProxy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Port, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Domain, [In, Optional, MarshalAs(UnmanagedType.Struct)] object User, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ScriptURL);
    }
}
