/*
 * Declares a dual COM interface that extends IMessenger2 and maps each member to a dispatch ID on
 * an external messenger component. The runtime supplies every call, so no managed class implements
 * these members. Most contact and value arguments travel as VARIANTs, and most returned objects
 * come back as raw IDispatch references that callers cast or use late-bound. Indexed properties
 * appear as paired get_/set_ methods because C# cannot declare named properties that take
 * parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace MOCLib
{
    /// <summary>
    /// ComImport with this Guid makes a cast to this interface query the COM object for that IID.
    /// Declaration order fixes the vtable slots, so reordering, inserting or removing members
    /// shifts every later call to the wrong slot.
    /// </summary>
    [ComImport]
    [Guid("D50C3386-0F89-48F8-B204-3604629DEE10")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IMessenger3 : IMessenger2
    {
        /// <summary>
        /// The contact travels as a VARIANT, so the caller may pass any COM-compatible value. Which
        /// forms the component accepts is decided on its side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1285)]
        void ViewProfile([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        /// <summary>
        /// The result is a bare IDispatch object that the caller must cast or call late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1281)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object StartVoice([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1295)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object InviteApp([In][MarshalAs(UnmanagedType.Struct)] object vContact, [In][MarshalAs(UnmanagedType.BStr)] string bstrAppID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1298)]
        void SendMail([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1293)]
        void OpenInbox();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1292)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SendFile([In][MarshalAs(UnmanagedType.Struct)] object vContact, [In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1291)]
        void Signout();
        /// <summary>
        /// The parent window handle is a 32-bit int, so an IntPtr handle must be converted before
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1297)]
        void Signin([In] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrSigninName, [In][MarshalAs(UnmanagedType.BStr)] string bstrPassword);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1286)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetContact([In][MarshalAs(UnmanagedType.BStr)] string bstrSigninName, [In][MarshalAs(UnmanagedType.BStr)] string bstrServiceId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1287)]
        void OptionsPages([In] int hwndParent, [In][ComAliasName("MOCLib.MOPTIONPAGE")] MOPTIONPAGE MOPTIONPAGE);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1288)]
        void AddContact([In] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrEMail);
        /// <summary>
        /// City, state and country are optional VARIANTs. When a C# caller omits them, COM interop
        /// passes a missing value rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1289)]
        void FindContact([In] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrFirstName, [In][MarshalAs(UnmanagedType.BStr)] string bstrLastName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vbstrCity, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vbstrState, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vbstrCountry);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1290)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object InstantMessage([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        /// <summary>
        /// The phone type enum and the number string are passed alongside the contact.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1300)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Phone([In][MarshalAs(UnmanagedType.Struct)] object vContact, [In][ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE ePhoneNumber, [In][MarshalAs(UnmanagedType.BStr)] string bstrNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1301)]
        void MediaWizard([In] int hwndParent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1302)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Page([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1299)]
        void AutoSignin();
        /// <summary>
        /// The `new` modifier hides the IMessenger2 member of the same name, so this property has
        /// its own slot in this interface's layout.
        /// </summary>
        [DispId(1303)]
        new object MyContacts { [DispId(1303)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1304)]
        new string MySigninName { [DispId(1304)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// SpecialName marks this as an accessor of the indexed property MyPhoneNumber, keyed by
        /// phone type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1296)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MyPhoneNumber([In][ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE PhoneType);
        /// <summary>
        /// This getter shares dispatch ID 1306 with set_MyProperty below. Late-bound callers pick
        /// one or the other by the property-get or property-put flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1306)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MyProperty([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType);
        /// <summary>
        /// The value is a VARIANT, so its accepted type depends on the chosen property kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1306)]
        void set_MyProperty([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [In][MarshalAs(UnmanagedType.Struct)] object pvPropVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1310)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object StartVideo([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        /// <summary>
        /// This property is redeclared with `new` for the same slot reason as MyContacts.
        /// </summary>
        [DispId(1311)]
        new object MyGroups { [DispId(1311)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The service argument is a VARIANT and is passed to the component unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1312)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateGroup([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vService);
        /// <summary>
        /// This getter and set_Property share dispatch ID 1314, distinct from MyProperty's 1306.
        /// That keeps messenger-wide properties separate from per-user contact properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1314)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Property([In][ComAliasName("MOCLib.MMESSENGERPROPERTY")] MMESSENGERPROPERTY ePropType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1314)]
        void set_Property([In][ComAliasName("MOCLib.MMESSENGERPROPERTY")] MMESSENGERPROPERTY ePropType, [In][MarshalAs(UnmanagedType.Struct)] object pvPropVal);
    }
}
