using System;
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    /// <summary>
    /// ISametime contacts enumeration interface
    /// </summary>
    [Guid("08991024-237D-43f8-B897-A4644DB38FF2"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    ComVisible(true)]
    public interface IContacts
    {
        /// <summary>
        /// Number of the contacts in the current enumeration object
        /// </summary>
        [DispId(1)]
        int Count { get; }

        /// <summary>
        /// Adds a new IContact contact to the enumeration
        /// </summary>
        [DispId(2)]
        void Add(IContact contact);

        /// <summary>
        /// Removes an IContact contact from the enumeration
        /// </summary>
        [DispId(3)]
        void Remove(IContact contact);

        /// <summary>
        /// Clears the enumeration (removes all contacts in the enumeration)
        /// </summary>
        [DispId(4)]
        void Clear();

        /// <summary>
        /// Gets the contact with the specified index
        /// </summary>
        [DispId(5)]
        IContact Get(int index);

        /// <summary>
        /// Gets the contact with the specified username
        /// </summary>
        [DispId(6)]
        IContact GetContact(string userName);

        /// <summary>
        /// Search for the specified text in all the contacts in the enumeration
        /// </summary>
        /// <param name="text">Text to be searched</param>
        /// <returns>Contacts found in the enumeration</returns>
        [DispId(7)]
        IContacts FindContacts(string text);
    }
}
