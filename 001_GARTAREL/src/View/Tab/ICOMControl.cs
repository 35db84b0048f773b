/*
 * Declares a control reached by COM through IDispatch, with a string value and an enabled flag.
 */
using System.Runtime.InteropServices;

namespace GARTAREL.View.Tab
{
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ICOMControl
   {
      // - DISPID_VALUE property and property with DISPID 1
      [DispId(0)]
      string Value { get; set; }

      [DispId(1)]
      bool Enabled { get; set; }
   }
}
