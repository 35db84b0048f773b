/*
 * Gives COM access to LDAP directory settings and refresh status. Getters report the configuration
 * and the last refresh outcome. SetLDAP writes the configuration, CheckCredentials tests a server
 * and login, and Refresh requests a directory refresh.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("10A95485-E345-4F0F-9C0D-74185C9A2F4C"), TypeLibType((short) 0x10c0)]
    public interface ILDAPSettings
    {
        [DispId(1)] bool Enabled { [DispId(1)] get; }
        [DispId(2)] string Server { [DispId(2)] get; }
        [DispId(3)] string Username { [DispId(3)] get; }
        [DispId(4)] string Password { [DispId(4)] get; }
        [DispId(5)] DVLdapAuthenticationType AuthenticationType { [DispId(5)] get; }
        [DispId(6)] string SearchBase { [DispId(6)] get; }
        [DispId(7)] string filter { [DispId(7)] get; }
        [DispId(8)] int RefreshPeriod { [DispId(8)] get; }
        [DispId(9)] DVLdapDirectoryType DirectoryType { [DispId(9)] get; }
        [DispId(10)] DVLdapStatus LastRefreshStatus { [DispId(10)] get; }
        /// <summary>
        /// The COM DATE value is converted to System.DateTime by the interop layer.
        /// </summary>
        [DispId(11)] System.DateTime LastRefreshTime { [DispId(11)] get; }
        /// <summary>
        /// Takes nine optional VARIANTs that must line up, in order, with the getters above:
        /// Enabled, Server, Username, and so on through DirectoryType. Omitted arguments arrive as
        /// missing-parameter VARIANTs.
        /// </summary>
        [DispId(14)]
        void SetLDAP([In, Optional, MarshalAs(UnmanagedType.Struct)] object Enabled, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Server, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AuthenticationType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchBase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RefreshPeriod, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DirectoryType);
        /// <summary>
        /// Unlike SetLDAP, every argument here is required, and the strings are passed as BSTRs.
        /// The outcome is returned directly as a DVLdapStatus value.
        /// </summary>
        [DispId(15)]
        DVLdapStatus CheckCredentials([In, MarshalAs(UnmanagedType.BStr)] string Server, [In, MarshalAs(UnmanagedType.BStr)] string Username, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In] DVLdapAuthenticationType AuthenticationType);
        [DispId(0x10)]
        void Refresh();
    }
}
