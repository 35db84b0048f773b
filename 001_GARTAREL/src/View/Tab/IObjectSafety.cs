/*
 * Imports COM IObjectSafety, used to query and set safety options per interface ID; PreserveSig
 * returns each method's HRESULT as an int instead of throwing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GARTAREL.View.Tab
{
   [ComImport]
   [Guid("CB5BDC81-93C1-11cf-8F20-00805F2CD064")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   internal interface IObjectSafety
   {
      [MethodImpl(MethodImplOptions.PreserveSig)]
      int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);

      [MethodImpl(MethodImplOptions.PreserveSig)]
      int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions);
   }
}
