/*
 * Imports COM IPropertyNotifySink; each PreserveSig method takes a property's DISPID and returns
 * its HRESULT as an int.
 */
using System.Runtime.InteropServices;

namespace GARTAREL.View.Tab
{
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [ComImport]
   [Guid("9BFBBC02-EFF1-101A-84ED-00AA00341D07")]
   public interface IPropertyNotifySink
   {
      [PreserveSig]
      int OnChanged(int dispId);

      [PreserveSig]
      int OnRequestEdit(int dispId);
   }
}
