using System;
using System.Runtime.InteropServices;

namespace Shared.Utils
{
    /// <summary>
    /// Windows shell calls.
    /// </summary>
    public static class ShellAPI
    {
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct PROPERTYKEY
        {
            public Guid fmtid;
            public uint pid;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PROPVARIANT
        {
            public ushort vt;
            public ushort wReserved1;
            public ushort wReserved2;
            public ushort wReserved3;
            public IntPtr p;
            public int p2;
        }

        [ComImport, Guid("886D8EEB-8CF2-4446-8D02-CDBA1DBDCF99"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IPropertyStore
        {
            void GetCount(out uint cProps);
            void GetAt(uint iProp, out PROPERTYKEY pkey);
            void GetValue(ref PROPERTYKEY key, out PROPVARIANT pv);
            void SetValue(ref PROPERTYKEY key, ref PROPVARIANT pv);
            void Commit();
        }

        private const ushort VT_BOOL = 11;
        private const short VARIANT_TRUE = -1;

        // System.AppUserModel.PreventPinning
        private static PROPERTYKEY PKEY_AppUserModel_PreventPinning = new PROPERTYKEY
        {
            fmtid = new Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"),
            pid = 9
        };

        [DllImport("shell32.dll")]
        private static extern int SHGetPropertyStoreForWindow(IntPtr hwnd, ref Guid iid, [Out, MarshalAs(UnmanagedType.Interface)] out IPropertyStore propertyStore);

        /// <summary>
        /// Keeps the window from being pinned to the taskbar (its taskbar button offers no "Pin" item).
        /// </summary>
        public static void PreventPinning(IntPtr hwnd)
        {
            Guid iid = typeof(IPropertyStore).GUID;
            IPropertyStore store;
            Marshal.ThrowExceptionForHR(SHGetPropertyStoreForWindow(hwnd, ref iid, out store));
            try
            {
                PROPVARIANT value = new PROPVARIANT { vt = VT_BOOL, p = (IntPtr)VARIANT_TRUE };
                store.SetValue(ref PKEY_AppUserModel_PreventPinning, ref value);
                store.Commit();
            }
            finally
            {
                Marshal.ReleaseComObject(store);
            }
        }
    }
}
