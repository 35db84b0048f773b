/*
 * Declares one delegate per DMessengerEvents method, each with the same name stem, parameter
 * order, types and marshaling attributes, so a managed method of that shape can stand for the
 * matching COM event. All are marked ComVisible(false), which keeps them out of any COM type
 * library exported from this assembly. Their order differs from the interface, which has no effect
 * because delegates are matched by name and signature, not position.
 */
namespace MOCLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Takes only the int hr, mirroring OnSignin; there is no object argument to cast.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnSigninEventHandler([In] int hr);

    /// <summary>
    /// Parameterless, like the OnAppShutdown delegate below; these two are the only events with no
    /// arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnSignoutEventHandler();

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactListAddEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMContact);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactListRemoveEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMContact);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnMyFriendlyNameChangeEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.BStr)] string bstrPrevFriendlyName);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactFriendlyNameChangeEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMContact, [In, MarshalAs(UnmanagedType.BStr)] string bstrPrevFriendlyName);

    /// <summary>
    /// Contact then status, with no hr, matching OnContactStatusChange; the OnMyStatusChange
    /// delegate below puts hr first instead.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactStatusChangeEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pMContact, [In, ComAliasName("MOCLib.MISTATUS")] MISTATUS mStatus);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnMyStatusChangeEventHandler([In] int hr, [In, ComAliasName("MOCLib.MISTATUS")] MISTATUS mMyStatus);

    /// <summary>
    /// vPropVal is marshaled as a VARIANT, so the same delegate serves every MCONTACTPROPERTY value
    /// whatever type that property uses.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnMyPropertyChangeEventHandler([In] int hr, [In, ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [In, MarshalAs(UnmanagedType.Struct)] object vPropVal);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactPropertyChangeEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pContact, [In, ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [In, MarshalAs(UnmanagedType.Struct)] object vPropVal);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactBlockChangeEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pContact, [In] bool pBoolBlock);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactPagerChangeEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pContact, [In] bool pBoolPage);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactPhoneChangeEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pContact, [In, ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE PhoneType, [In, MarshalAs(UnmanagedType.BStr)] string bstrNumber);

    /// <summary>
    /// Unlike the OnContactPhoneChange delegate above, this carries neither hr nor a contact, only
    /// the phone type and number.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnMyPhoneChangeEventHandler([In, ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE PhoneType, [In, MarshalAs(UnmanagedType.BStr)] string bstrNumber);

    /// <summary>
    /// The ref bool must keep its In, Out marshaling to match the interface; a handler that assigns
    /// it hands the value back to the event source.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnUnreadEmailChangeEventHandler([In, ComAliasName("MOCLib.MUAFOLDER")] MUAFOLDER mFolder, [In] int cUnreadEmail, [In, Out] ref bool pBoolfEnableDefault);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnIMWindowCreatedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnIMWindowDestroyedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);

    /// <summary>
    /// Contact comes before window here, matching OnIMWindowContactAdded; the group delegates below
    /// put the group before the contact.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnIMWindowContactAddedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pContact, [In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnIMWindowContactRemovedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pContact, [In, MarshalAs(UnmanagedType.IDispatch)] object pIMWindow);

    /// <summary>
    /// The three group delegates share one shape, hr plus the group object, and differ only in
    /// which interface method they mirror.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnGroupAddedEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnGroupRemovedEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnGroupNameChangedEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactAddedToGroupEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup, [In, MarshalAs(UnmanagedType.IDispatch)] object pMContact);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactRemovedFromGroupEventHandler([In] int hr, [In, MarshalAs(UnmanagedType.IDispatch)] object pMGroup, [In, MarshalAs(UnmanagedType.IDispatch)] object pMContact);

    [ComVisible(false)]
    public delegate void DMessengerEvents_OnAppShutdownEventHandler();

    /// <summary>
    /// AddressType is typed ADDRESS_TYPE, and both address strings are marshaled as BSTRs, as is
    /// every string parameter in these delegates.
    /// </summary>
    [ComVisible(false)]
    public delegate void DMessengerEvents_OnContactResolvedEventHandler([In] int hr, [In, ComAliasName("MOCLib.ADDRESS_TYPE")] ADDRESS_TYPE AddressType, [In, MarshalAs(UnmanagedType.BStr)] string bstrAddress, [In, MarshalAs(UnmanagedType.BStr)] string bstrIMAddress);
}
