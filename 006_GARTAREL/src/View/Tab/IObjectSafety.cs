/*
 * Managed declaration of the standard COM IObjectSafety interface, identified by its fixed IID. A
 * host uses it to query and set a control's safety options for a given interface.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;

namespace GARTAREL.View.Tab
{
    [ComImport, Guid("CB5BDC81-93C1-11cf-8F20-00805F2CD064"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectSafety
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of turning failure codes into
        /// exceptions, so an implementation must return the code itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        int GetInterfaceSafetyOptions([In] ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);

        /// <summary>
        /// The mask selects which option bits to change, and dwEnabledOptions gives their new
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        int SetInterfaceSafetyOptions([In] ref Guid riid, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int dwOptionSetMask, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int dwEnabledOptions);
    };
}
