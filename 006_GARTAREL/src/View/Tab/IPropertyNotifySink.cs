/*
 * Managed declaration of the OLE IPropertyNotifySink interface. Through it an object reports
 * property changes and asks permission to edit, with each property identified by its DispId.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GARTAREL.View.Tab
{
    [ComImport, Guid("9BFBBC02-EFF1-101A-84ED-00AA00341D07"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPropertyNotifySink
    {
        /// <summary>
        /// Because of PreserveSig, each method's int result is the raw HRESULT rather than an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        int OnChanged(int dispId);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        int OnRequestEdit(int dispId);
    }
}
