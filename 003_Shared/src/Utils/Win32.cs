/*
 * P/Invoke declarations and constants for opening a registry key, asking for change notification
 * on it and closing it, as used by RegistryObserver.
 */
using System;
using System.Runtime.InteropServices;

namespace Shared.Utils
{
    public static class Win32
    {
        public const int KEY_QUERY_VALUE = 0x0001;
        public const int KEY_NOTIFY = 0x0010;
        public const int STANDARD_RIGHTS_READ = 0x00020000;
        public const int RegChangeNotifyFilter_Value = (0x0004);

        /// <summary>
        /// unchecked lets the literal, which exceeds int range, wrap to a negative int, which
        /// IntPtr then sign-extends on 64-bit.
        /// </summary>
        public static readonly IntPtr HKEY_CURRENT_USER = new IntPtr(unchecked((int)0x80000001));

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegOpenKeyEx(IntPtr hKey, string subKey, uint options, int samDesired, out IntPtr phkResult);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegNotifyChangeKeyValue(IntPtr hKey, bool bWatchSubtree, int dwNotifyFilter, IntPtr hEvent, bool fAsynchronous);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegCloseKey(IntPtr hKey);
    }
}
