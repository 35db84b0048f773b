using System;
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    /// <summary>
    /// ISametime contact interface
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    Guid("E73CD054-1247-4853-AF05-000000000003"),
    ComVisible(true)]
    public interface IContact
    {
        /// <summary>
        /// Contact username
        /// </summary>
        [DispId(1)]
        string UserName { get; set; }

        /// <summary>
        /// Friendly name of the contact
        /// </summary>
        [DispId(2)]
        string DisplayName { get; set; }

        /// <summary>
        /// Status of the contact (ContactStatus enum)
        /// </summary>
        [DispId(3)]
        ContactStatus Status { get; set; }

        /// <summary>
        /// Contact e-mail
        /// </summary>
        [DispId(4)]
        string UserID { get; set; }
    }
}
