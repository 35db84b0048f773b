/*
 * Declares the dispatch-only COM event interface that the messenger client calls back into, with
 * one method per notification about sign-in, status, contacts, groups, IM windows, mail and
 * address resolution. Because it is IDispatch-based, the client invokes each method by its DispId
 * rather than by name or declaration order, so the ids must stay as written. Contacts, groups and
 * windows arrive as plain object references to IDispatch pointers, which a handler has to cast or
 * call late-bound.
 */
namespace MOCLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///     Events sent by the client
    /// </summary>
    [ComImport, Guid("C9A6A6B6-9BC1-43A5-B06B-E58874EEBC96"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface DMessengerEvents
    {
        /// <summary>
        /// 1045 is 0x415 written in decimal, which places this method between
        /// OnIMWindowContactRemoved (0x414) and OnGroupRemoved (0x416) in the id sequence.
        /// </summary>
        [DispId(1045)]
        void OnGroupAdded([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup);
        [DispId(0x416)]
        void OnGroupRemoved([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup);
        [DispId(0x417)]
        void OnGroupNameChanged([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup);
        /// <summary>
        /// Group comes before contact here, the reverse of OnIMWindowContactAdded; dispatch binds
        /// arguments by position, so swapping them would hand each value to the wrong parameter.
        /// </summary>
        [DispId(0x418)]
        void OnContactAddedToGroup([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pMGroup, [MarshalAs(UnmanagedType.IDispatch), In] object pMContact);
        [DispId(0x419)]
        void OnContactRemovedFromGroup([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pMGroup, [MarshalAs(UnmanagedType.IDispatch), In] object pMContact);
        [DispId(0x411)]
        void OnIMWindowCreated([In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);
        [DispId(0x412)]
        void OnIMWindowDestroyed([In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);
        [DispId(0x413)]
        void OnIMWindowContactAdded([MarshalAs(UnmanagedType.IDispatch), In] object pContact, [In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);
        [DispId(0x414)]
        void OnIMWindowContactRemoved([MarshalAs(UnmanagedType.IDispatch), In] object pContact, [In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);
        [DispId(0x408)]
        void OnAppShutdown();
        [DispId(0x400)]
        void OnSignin([In] int hr);
        [DispId(0x401)]
        void OnSignout();
        [DispId(0x402)]
        void OnContactListAdd([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pMContact);
        [DispId(0x403)]
        void OnContactListRemove([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pMContact);
        [DispId(0x405)]
        void OnMyFriendlyNameChange([In] int hr, [MarshalAs(UnmanagedType.BStr), In] string bstrPrevFriendlyName);
        /// <summary>
        /// ComAliasName only records the COM alias in metadata; the status travels as the MISTATUS
        /// enum's underlying integer.
        /// </summary>
        [DispId(0x407)]
        void OnMyStatusChange([In] int hr, [In, ComAliasName("MOCLib.MISTATUS")] MISTATUS mMyStatus);
        [DispId(0x40e)]
        void OnMyPhoneChange([ComAliasName("MOCLib.MPHONE_TYPE"), In] MPHONE_TYPE PhoneType, [MarshalAs(UnmanagedType.BStr), In] string bstrNumber);
        /// <summary>
        /// MarshalAs Struct marshals vPropVal as a VARIANT, so its runtime type depends on which
        /// property ePropType names.
        /// </summary>
        [DispId(0x409)]
        void OnMyPropertyChange([In] int hr, [In, ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [MarshalAs(UnmanagedType.Struct), In] object vPropVal);
        [DispId(0x404)]
        void OnContactFriendlyNameChange([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pMContact, [MarshalAs(UnmanagedType.BStr), In] string bstrPrevFriendlyName);
        /// <summary>
        /// Unlike most events here, this one carries no hr argument, only the contact and a
        /// MISTATUS value.
        /// </summary>
        [DispId(0x406)]
        void OnContactStatusChange([MarshalAs(UnmanagedType.IDispatch), In] object pMContact, [ComAliasName("MOCLib.MISTATUS"), In] MISTATUS mStatus);
        [DispId(0x40a)]
        void OnContactPropertyChange([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pContact, [In, ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [In, MarshalAs(UnmanagedType.Struct)] object vPropVal);
        /// <summary>
        /// This bool and the one in OnContactPagerChange are passed in only, so a handler's changes
        /// to them are not returned.
        /// </summary>
        [DispId(0x40b)]
        void OnContactBlockChange([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pContact, [In] bool pBoolBlock);
        [DispId(0x40c)]
        void OnContactPagerChange([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pContact, [In] bool pBoolPage);
        [DispId(0x40d)]
        void OnContactPhoneChange([In] int hr, [MarshalAs(UnmanagedType.IDispatch), In] object pContact, [ComAliasName("MOCLib.MPHONE_TYPE"), In] MPHONE_TYPE PhoneType, [MarshalAs(UnmanagedType.BStr), In] string bstrNumber);
        /// <summary>
        /// pBoolfEnableDefault is the only ref parameter in the interface; it is marshaled in and
        /// out, so a value the handler writes goes back to the caller.
        /// </summary>
        [DispId(0x40f)]
        void OnUnreadEmailChange([In, ComAliasName("MOCLib.MUAFOLDER")] MUAFOLDER mFolder, [In] int cUnreadEmail, [Out, In] ref bool pBoolfEnableDefault);
        [DispId(0x41a)]
        void OnContactResolved([In] int hr, [ComAliasName("MOCLib.ADDRESS_TYPE"), In] ADDRESS_TYPE AddressType, [In, MarshalAs(UnmanagedType.BStr)] string bstrAddress, [MarshalAs(UnmanagedType.BStr), In] string bstrIMAddress);
    }
}
