/*
 * Describes HTTP proxy settings as read-only COM properties. All of them are written through a
 * single method that takes every value as an optional VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("017DD0F8-76BC-462F-9871-620A527ADADD"), TypeLibType((short) 0x10c0)]
    public interface IHTTPProxySettings
    {
        [DispId(1)] DVHTTPProxyMode Mode { [DispId(1)] get; }
        [DispId(2)] string Address { [DispId(2)] get; }
        [DispId(3)] int Port { [DispId(3)] get; }
        [DispId(4)] string Domain { [DispId(4)] get; }
        [DispId(5)] string User { [DispId(5)] get; }
        [DispId(6)] string Password { [DispId(6)] get; }
        [DispId(7)] string ScriptURL { [DispId(7)] get; }
        /// <summary>
        /// The arguments follow the same order as the getters above. When supplied, Port goes in as
        /// a boxed int and Mode as a boxed DVHTTPProxyMode.
        /// </summary>
        [DispId(9)]
        void SetProxy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Port, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Domain, [In, Optional, MarshalAs(UnmanagedType.Struct)] object User, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ScriptURL);
    }
}
