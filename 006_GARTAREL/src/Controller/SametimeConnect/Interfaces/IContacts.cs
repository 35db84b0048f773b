/*
 * COM dispatch collection of IContact items that can be counted, added to, removed from, cleared,
 * and read by index or user name.
 */
using System;
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("08991024-237D-43f8-B897-A4644DB38FF2")]
    public interface IContacts
    {
        [DispId(1)]
        int Count { get; }
        [DispId(2)]
        void Add(IContact contact);
        [DispId(3)]
        void Remove(IContact contact);
        [DispId(4)]
        void Clear();
        [DispId(5)]
        IContact Get(int index);
        [DispId(6)]
        IContact GetContact(string userName);
        /// <summary>
        /// FindContacts returns another IContacts, so search results follow the same collection
        /// contract.
        /// </summary>
        [DispId(7)]
        IContacts FindContacts(string text);
    }//interface IContacts
}//namespace GARTAREL.Controller.SametimeConnect.Interfaces
