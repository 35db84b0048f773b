/*
 * COM-exposed contact record with four read-write properties. Because the interface is IDispatch
 * with fixed DispIds 1 to 4, changing a DispId changes which member a late-bound caller reaches.
 */
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("E73CD054-1247-4853-AF05-000000000003")]
    public interface IContact
    {
        [DispId(1)]
        string UserName { get; set; }
        [DispId(2)]
        string DisplayName { get; set; }
        [DispId(3)]
        ContactStatus Status { get; set; }
        [DispId(4)]
        string UserID { get; set; }
    }//interface IContact
}//namespace GARTAREL.Controller.SametimeConnect.Interfaces
