/*
 * Declares an extended COM interface with its own interface ID, which a native messenger object
 * may or may not support. It repeats every IMessenger member and then adds video calls and group
 * support. In COM interop, deriving from IMessenger does not lay out the base interface's vtable
 * slots. Those slots come only from the members listed here, in order. The repeated block
 * therefore has to mirror IMessenger exactly, and new members can only be appended after it.
 */
using System.Runtime.InteropServices;

namespace MOCLib
{
    /// <summary>
    /// The Guid differs from IMessenger's, so obtaining this interface needs its own
    /// QueryInterface, and a cast fails on an object that only supports the base interface.
    /// </summary>
    [ComImport]
    [TypeLibType(4160)]
    [Guid("D50C3286-0F89-48F8-B204-3604629DEE10")]
    public interface IMessenger2 : IMessenger
    {
        /// <summary>
        /// Every base member is repeated in the same order as IMessenger so the first slots line up
        /// with the native vtable. A missing or reordered entry would send calls to the wrong
        /// native function.
        /// </summary>
        [DispId(1285)]
        void ViewProfile([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [DispId(1281)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object StartVoice([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [DispId(1295)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object InviteApp([In][MarshalAs(UnmanagedType.Struct)] object vContact, [In][MarshalAs(UnmanagedType.BStr)] string bstrAppID);
        [DispId(1298)]
        void SendMail([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [DispId(1293)]
        void OpenInbox();
        [DispId(1292)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SendFile([In][MarshalAs(UnmanagedType.Struct)] object vContact, [In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(1291)]
        void Signout();
        [DispId(1297)]
        void Signin([In] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrSigninName, [In][MarshalAs(UnmanagedType.BStr)] string bstrPassword);
        [DispId(1286)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetContact([In][MarshalAs(UnmanagedType.BStr)] string bstrSigninName, [In][MarshalAs(UnmanagedType.BStr)] string bstrServiceId);
        [DispId(1287)]
        void OptionsPages([In] int hwndParent, [In][ComAliasName("MOCLib.MOPTIONPAGE")] MOPTIONPAGE MOPTIONPAGE);
        [DispId(1288)]
        void AddContact([In] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrEMail);
        [DispId(1289)]
        void FindContact([In] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrFirstName, [In][MarshalAs(UnmanagedType.BStr)] string bstrLastName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vbstrCity, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vbstrState, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vbstrCountry);
        [DispId(1290)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object InstantMessage([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [DispId(1300)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Phone([In][MarshalAs(UnmanagedType.Struct)] object vContact, [In][ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE ePhoneNumber, [In][MarshalAs(UnmanagedType.BStr)] string bstrNumber);
        [DispId(1301)]
        void MediaWizard([In] int hwndParent);
        [DispId(1302)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Page([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        [DispId(1299)]
        void AutoSignin();
        /// <summary>
        /// new hides the inherited property, so calls made through an IMessenger2 reference bind to
        /// this declaration's slot.
        /// </summary>
        [DispId(1303)]
        new object MyContacts { [DispId(1303)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1304)]
        new string MySigninName { [DispId(1304)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1296)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MyPhoneNumber([In][ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE PhoneType);
        [DispId(1306)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MyProperty([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType);
        /// <summary>
        /// This is the last repeated member. Everything after it occupies slots that exist only in
        /// the extended interface.
        /// </summary>
        [DispId(1306)]
        void set_MyProperty([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [In][MarshalAs(UnmanagedType.Struct)] object pvPropVal);
        /// <summary>
        /// Additions go after all repeated members, the only position where they leave the
        /// inherited slot layout untouched.
        /// </summary>
        [DispId(1310)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object StartVideo([In][MarshalAs(UnmanagedType.Struct)] object vContact);
        /// <summary>
        /// Like MyContacts, this read-only property returns a bare IDispatch for the caller to cast
        /// or late-bind.
        /// </summary>
        [DispId(1311)]
        object MyGroups { [DispId(1311)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The name crosses as a BSTR, while the service argument is a VARIANT, so any value the
        /// marshaller can wrap may be passed.
        /// </summary>
        [DispId(1312)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateGroup([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vService);
    }
}
