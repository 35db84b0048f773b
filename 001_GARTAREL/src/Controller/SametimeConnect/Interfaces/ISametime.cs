using System;
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    /// <summary>
    /// ISametime API interface
    /// </summary>
    [Guid("D6104D2E-723A-4602-B3B6-6B46D952CF57"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    ComVisible(true)]
    public interface ISametime
    {
        /// <summary>
        /// Checks if a user is logged on the Sametime server
        /// </summary>
        /// <returns>True if a user is logged in the Sametime server, false otherwise</returns>
        [DispId(1)]
        bool IsLogged();

        /// <summary>
        /// Gets the user that is currently logged in the Sametime server
        /// </summary>
        /// <returns>IContact object (or null if no one is logged in Sametime)</returns>
        [DispId(2)]
        IContact GetCurrentUser();

        /// <summary>
        /// Returns all the existing contacts (from all the groups) in the Sametime client contact list
        /// </summary>
        /// <returns>List of IContact objects</returns>
        [DispId(3)]
        IContacts GetContacts();

        /// <summary>
        /// Returns the IContact object for the corresponding username
        /// </summary>
        [DispId(4)]
        IContact GetContact(string userName);

        /// <summary>
        /// Search for the specified text (name and email) in all the contacts in the Sametime client contact list
        /// </summary>
        /// <param name="text">Text to be searched</param>
        /// <returns>List of IContact objects that match the search query</returns>
        [DispId(5)]
        IContacts FindContacts(string text);

        /// <summary>
        /// Checks if an IM can be opened to the specified contact
        /// </summary>
        [DispId(6)]
        bool CanOpenIM(string sipUrl);

        /// <summary>
        /// Sends an IM to the specified contact
        /// </summary>
        [DispId(7)]
        void SendMessage(IContact contact, string message);

        /// <summary>
        /// Sets your availability to the specified status
        /// </summary>
        [DispId(8)]
        void SetStatus(ContactStatus status);
    }
}
