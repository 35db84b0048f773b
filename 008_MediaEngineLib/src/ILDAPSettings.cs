using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("10A95485-E345-4F0F-9C0D-74185C9A2F4C"), TypeLibType((short) 0x10c0)]
    public interface ILDAPSettings
    {
        [DispId(14)]
        void SetLDAP([In, Optional, MarshalAs(UnmanagedType.Struct)] object Enabled, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Server, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AuthenticationType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchBase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RefreshPeriod, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DirectoryType);
        [DispId(15)]
        DVLdapStatus CheckCredentials([In, MarshalAs(UnmanagedType.BStr)] string Server, [In, MarshalAs(UnmanagedType.BStr)] string Username, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In] DVLdapAuthenticationType AuthenticationType);
        [DispId(0x10)]
        void Refresh();
    }
}
