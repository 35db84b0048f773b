/*
 * Declares the managed COM interop surface for the MOCLib messaging type library, so .NET code can
 * drive the messenger application through late-bound dispatch calls and receive its events. The
 * Messenger interface is the entry point. Because it names MessengerClass as its CoClass, `new
 * Messenger()` in C# creates that class. Its calls and events are then handled by the runtime
 * against the registered COM object. Most results come back as untyped IDispatch objects or
 * VARIANT values, and the enums below supply the integer codes that the methods and property
 * accessors accept or return.
 */
namespace MOCLib
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;


   /// <summary>
   /// Dual, dispatchable window interface identified by its GUID. As a ComImport interface its
   /// members map to vtable slots in declaration order, so reordering or inserting members changes
   /// which native method each call reaches, even though every member also carries a DispId.
   /// </summary>
   [ComImport]
   [Guid("D6B0E4C8-FAD6-4885-B271-0DC5A584ADF8")]
   [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
   public interface IMessengerWindow
   {
      /// <summary>
      /// Close has DispId 0x805 but is declared before HWND (0x800). This order follows the vtable,
      /// not the dispatch numbering, and must stay as it is.
      /// </summary>
      [DispId(0x805)]
      void Close();
      /// <summary>
      /// Read-only window handle, exposed as a 32-bit int rather than IntPtr.
      /// </summary>
      [DispId(0x800)]
      int HWND { [DispId(0x800)] get; }
      /// <summary>
      /// Left, Top, Width and Height share one pattern: the getter and setter use the same DispId
      /// and the setter value is marked In. Each assignment is a separate COM call.
      /// </summary>
      [DispId(0x801)]
      int Left { [DispId(0x801)] get; [param: In] [DispId(0x801)] set; }
      [DispId(0x802)]
      int Top { [DispId(0x802)] get; [param: In] [DispId(0x802)] set; }
      [DispId(0x803)]
      int Width { [DispId(0x803)] get; [param: In] [DispId(0x803)] set; }
      [DispId(0x804)]
      int Height { [DispId(0x804)] get; [param: In] [DispId(0x804)] set; }
      [DispId(0x807)]
      bool IsClosed { [DispId(0x807)] get; }
      [DispId(0x806)]
      void Show();
      /// <summary>
      /// Parameterized property named "Property" for COM through IndexerName, used as an indexer in
      /// C#. Values cross as VARIANT (UnmanagedType.Struct), so the getter returns whatever boxed
      /// type the window supplies and callers must cast it.
      /// </summary>
      [DispId(0x808)]
      [IndexerName("Property")]
      object this[[In][ComAliasName("MOCLib.MWINDOWPROPERTY")] MWINDOWPROPERTY ePropType] { [DispId(0x808)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(0x808)] set; }
   }


   /// <summary>
   /// Status codes are not contiguous. They run 1, 2, then from 6 to 18 in steps of 4, then from 34
   /// to 178 in steps of 16. Casting an unlisted int yields an unnamed value rather than an error.
   /// </summary>
   public enum MISTATUS
   {
      MISTATUS_UNKNOWN = 0,
      MISTATUS_OFFLINE = 1,
      MISTATUS_ONLINE = 2,
      MISTATUS_INVISIBLE = 6,
      MISTATUS_BUSY = 10,
      MISTATUS_BE_RIGHT_BACK = 14,
      MISTATUS_IDLE = 18,
      MISTATUS_AWAY = 34,
      MISTATUS_ON_THE_PHONE = 50,
      MISTATUS_OUT_TO_LUNCH = 66,
      MISTATUS_IN_A_MEETING = 82,
      MISTATUS_OUT_OF_OFFICE = 98,
      MISTATUS_DO_NOT_DISTURB = 114,
      MISTATUS_IN_A_CONFERENCE = 130,
      MISTATUS_ALLOW_URGENT_INTERRUPTIONS = 146,
      MISTATUS_MAY_BE_AVAILABLE = 162,
      MISTATUS_CUSTOM = 178,
      /// <summary>
      /// The last four entries are multiples of 256 (256, 512, 768, 1024), so none collides with
      /// the lower codes, which all stay below 256.
      /// </summary>
      MISTATUS_LOCAL_FINDING_SERVER = 256,
      MISTATUS_LOCAL_CONNECTING_TO_SERVER = 512,
      MISTATUS_LOCAL_SYNCHRONIZING_WITH_SERVER = 768,
      MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER = 1024
   }


   /// <summary>
   /// The implicit member continues from 0, so MMESSENGERPROP_PLCID is 1. Values are passed to
   /// get_Property and set_Property.
   /// </summary>
   public enum MMESSENGERPROPERTY
   {
      MMESSENGERPROP_VERSION = 0,
      MMESSENGERPROP_PLCID
   }


   public enum MCONTACTPROPERTY
   {
      /// <summary>
      /// Starts at -1, so the first usable property, the groups property, is 0 and
      /// MCONTACTPROP_EMAIL is 1.
      /// </summary>
      MCONTACTPROP_INVALID_PROPERTY = -1,
      MCONTACTPROP_GROUPS_PROPERTY = 0,
      MCONTACTPROP_EMAIL
   }


   /// <summary>
   /// Index type for the IMessengerWindow "Property" indexer. -1 is the invalid entry, and the view
   /// options are 0 and 1.
   /// </summary>
   public enum MWINDOWPROPERTY
   {
      MWINDOWPROP_INVALID_PROPERTY = -1,
      MWINDOWPROP_VIEW_SIDEBAR = 0,
      MWINDOWPROP_VIEW_TOOLBAR
   }


   public enum MPHONE_TYPE
   {
      /// <summary>
      /// MPHONE_TYPE_ALL is -1 and the specific kinds follow as 0 to 3 (home, work, mobile,
      /// custom). get_MyPhoneNumber and Phone take this type.
      /// </summary>
      MPHONE_TYPE_ALL = -1,
      MPHONE_TYPE_HOME = 0,
      MPHONE_TYPE_WORK,
      MPHONE_TYPE_MOBILE,
      MPHONE_TYPE_CUSTOM
   }


   /// <summary>
   /// Eight pages numbered 0 to 7 in declaration order, passed to OptionsPages together with a
   /// parent window handle.
   /// </summary>
   public enum MOPTIONPAGE
   {
      MOPT_GENERAL_PAGE = 0,
      MOPT_PRIVACY_PAGE,
      MOPT_EXCHANGE_PAGE,
      MOPT_ACCOUNTS_PAGE,
      MOPT_CONNECTION_PAGE,
      MOPT_PREFERENCES_PAGE,
      MOPT_SERVICES_PAGE,
      MOPT_PHONE_PAGE
   }


   /// <summary>
   /// Two values, 0 and 1. Inserting a member before MUAFOLDER_ALL_OTHER_FOLDERS would shift its
   /// code.
   /// </summary>
   public enum MUAFOLDER
   {
      MUAFOLDER_INBOX = 0,
      MUAFOLDER_ALL_OTHER_FOLDERS
   }


   /// <summary>
   /// Declares only the invalid marker, -1.
   /// </summary>
   public enum MSERVICEPROPERTY
   {
      MSERVICEPROP_INVALID_PROPERTY = -1
   }


   /// <summary>
   /// Two sort choices numbered 0 and 1.
   /// </summary>
   public enum MUASORT
   {
      MUASORT_GROUPS = 0,
      MUASORT_ONOFFLINE
   }


   /// <summary>
   /// Property codes 0 to 10 are listed explicitly.
   /// </summary>
   public enum PRESENCE_PROPERTY
   {
      PRESENCE_PROP_MSTATE = 0,
      PRESENCE_PROP_AVAILABILITY = 1,
      PRESENCE_PROP_IS_BLOCKED = 2,
      PRESENCE_PROP_PRESENCE_NOTE = 3,
      PRESENCE_PROP_IS_OOF = 4,
      PRESENCE_PROP_TOOL_TIP = 5,
      PRESENCE_PROP_CUSTOM_STATUS_STRING = 6,
      PRESENCE_PROP_DEVICE_TYPE = 7,
      PRESENCE_PROP_CURRENT_CALENDAR_STATE = 8,
      PRESENCE_PROP_NEXT_CALENDAR_STATE = 9,
      PRESENCE_PROP_NEXT_CALENDAR_STATE_TIME = 10,
      /// <summary>
      /// One past the last real code, so 11 equals the number of properties 0 to 10 and can bound a
      /// loop over them.
      /// </summary>
      PRESENCE_PROP_MAX = 11
   }


   /// <summary>
   /// Combines the IMessenger3 methods with the event-subscription interface. Variables of this
   /// type therefore expose both calls and events on one reference.
   /// </summary>
   [ComImport]
   [Guid("D50C3386-0F89-48F8-B204-3604629DEE10")]
   [CoClass(typeof(MessengerClass))]
   public interface Messenger : IMessenger3, DMessengerEvents_Event
   {
   }


   /// <summary>
   /// COM class with no generated class interface. ComSourceInterfaces names DMessengerEvents in a
   /// null-separated, double-null-terminated string, which lets the runtime hook the extern events
   /// below to that source interface. Every member is extern, so the runtime forwards each call to
   /// the COM object.
   /// </summary>
   [ComImport]
   [Guid("8885370D-B33E-44B7-875D-28E403CF9270")]
   [ClassInterface(ClassInterfaceType.None)]
   [TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
   [ComSourceInterfaces("MOCLib.DMessengerEvents\0\0")]
   public class MessengerClass : IMessenger3, Messenger, DMessengerEvents_Event
   {
      /// <summary>
      /// vContact is marshaled as a VARIANT, so any object the COM side accepts as a contact
      /// identifier can be passed.
      /// </summary>
      [DispId(0x505)]
      public virtual extern void ViewProfile([In][MarshalAs(UnmanagedType.Struct)] object vContact);
      [DispId(0x501)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object StartVoice([In][MarshalAs(UnmanagedType.Struct)] object vContact /* [Struct] */);
      [DispId(0x50F)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object InviteApp([In][MarshalAs(UnmanagedType.Struct)] object vContact /* [Struct] */, [In][MarshalAs(UnmanagedType.BStr)] string bstrAppID);
      [DispId(0x512)]
      public virtual extern void SendMail([In][MarshalAs(UnmanagedType.Struct)] object vContact);
      [DispId(0x50C)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object SendFile([In][MarshalAs(UnmanagedType.Struct)] object vContact /* [Struct] */, [In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);
      /// <summary>
      /// The parent window handle is passed as a 32-bit int. The sign-in name and password each
      /// cross as a BSTR.
      /// </summary>
      [DispId(0x511)]
      public virtual extern void Signin([In][MarshalAs(UnmanagedType.I4)] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrSigninName, [In][MarshalAs(UnmanagedType.BStr)] string bstrPassword);
      /// <summary>
      /// Returns a bare IDispatch object for the contact. Callers cast it or use late binding to
      /// reach its members.
      /// </summary>
      [DispId(0x506)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object GetContact([In][MarshalAs(UnmanagedType.BStr)] string bstrSigninName, [In][MarshalAs(UnmanagedType.BStr)] string bstrServiceId);
      /// <summary>
      /// The parameter is named MOPTIONPAGE, the same as its enum type. Its value picks which
      /// options page opens under hwndParent.
      /// </summary>
      [DispId(0x507)]
      public virtual extern void OptionsPages([In][MarshalAs(UnmanagedType.I4)] int hwndParent, [In][ComAliasName("MOCLib.MOPTIONPAGE")] MOPTIONPAGE MOPTIONPAGE);
      [DispId(0x508)]
      public virtual extern void AddContact([In][MarshalAs(UnmanagedType.I4)] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrEMail);
      /// <summary>
      /// City, state and country are declared Optional VARIANTs, while first and last name are
      /// required BSTRs.
      /// </summary>
      [DispId(0x509)]
      public virtual extern void FindContact([In][MarshalAs(UnmanagedType.I4)] int hwndParent, [In][MarshalAs(UnmanagedType.BStr)] string bstrFirstName, [In][MarshalAs(UnmanagedType.BStr)] string bstrLastName, [Optional][In][MarshalAs(UnmanagedType.Struct)] object vbstrCity, [Optional][In][MarshalAs(UnmanagedType.Struct)] object vbstrState, [Optional][In][MarshalAs(UnmanagedType.Struct)] object vbstrCountry);
      [DispId(0x50A)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object InstantMessage([In][MarshalAs(UnmanagedType.Struct)] object vContact /* [Struct] */);
      [DispId(0x50B)]
      public virtual extern void Signout();
      [DispId(0x50D)]
      public virtual extern void OpenInbox();
      /// <summary>
      /// Combines a contact VARIANT, an MPHONE_TYPE code and a number string, and returns an
      /// IDispatch object.
      /// </summary>
      [DispId(0x514)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object Phone([In][MarshalAs(UnmanagedType.Struct)] object vContact, [In][ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE ePhoneNumber, [In][MarshalAs(UnmanagedType.BStr)] string bstrNumber);
      [DispId(0x515)]
      public virtual extern void MediaWizard([In][MarshalAs(UnmanagedType.I4)] int hwndParent);
      [DispId(0x516)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object Page([In][MarshalAs(UnmanagedType.Struct)] object vContact /* [Struct] */);
      [DispId(0x513)]
      public virtual extern void AutoSignin();
      /// <summary>
      /// Getter-only property that returns the contact collection as an untyped IDispatch object.
      /// </summary>
      [DispId(0x517)]
      public virtual extern object MyContacts { [DispId(0x517)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
      [DispId(0x518)]
      public virtual extern string MySigninName { [DispId(0x518)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
      /// <summary>
      /// Written as a SpecialName accessor method because C# cannot declare a named property with a
      /// parameter. Only a getter exists, so the phone number is read-only here.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(0x510)]
      [SpecialName]
      public virtual extern string get_MyPhoneNumber([In][ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE PhoneType);
      /// <summary>
      /// set_MyProperty and get_MyProperty share DispId 0x51A and together form one parameterized
      /// COM property keyed by MCONTACTPROPERTY. The value crosses as a VARIANT in both directions.
      /// </summary>
      [SpecialName]
      [DispId(0x51A)]
      public virtual extern void set_MyProperty([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [In][MarshalAs(UnmanagedType.Struct)] object pvPropVal);
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [SpecialName]
      [DispId(0x51A)]
      public virtual extern object get_MyProperty([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType);
      /// <summary>
      /// A second parameterized property, DispId 0x522, keyed by MMESSENGERPROPERTY. It follows the
      /// same get and set pairing as MyProperty.
      /// </summary>
      [DispId(0x522)]
      [SpecialName]
      public virtual extern void set_Property([In][ComAliasName("MOCLib.MMESSENGERPROPERTY")] MMESSENGERPROPERTY ePropType, [In][MarshalAs(UnmanagedType.Struct)] object pvPropVal);
      [DispId(0x522)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [SpecialName]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      public virtual extern object get_Property([In][ComAliasName("MOCLib.MMESSENGERPROPERTY")] MMESSENGERPROPERTY ePropType);
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [DispId(0x51E)]
      public virtual extern object StartVideo([In][MarshalAs(UnmanagedType.Struct)] object vContact /* [Struct] */);
      /// <summary>
      /// The group collection is returned untyped, like MyContacts.
      /// </summary>
      [DispId(0x51F)]
      public virtual extern object MyGroups { [DispId(0x51F)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
      /// <summary>
      /// Takes a group name and a service VARIANT, and returns the new group as an IDispatch
      /// object.
      /// </summary>
      [DispId(0x520)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      public virtual extern object CreateGroup([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object vService);
      /// <summary>
      /// Each extern event is served by the runtime through the DMessengerEvents source interface.
      /// Adding the first handler subscribes to the COM object, so handlers run when the messenger
      /// raises the event.
      /// </summary>
      public virtual extern event DMessengerEvents_OnGroupAddedEventHandler OnGroupAdded;
      public virtual extern event DMessengerEvents_OnGroupRemovedEventHandler OnGroupRemoved;
      public virtual extern event DMessengerEvents_OnGroupNameChangedEventHandler OnGroupNameChanged;
      public virtual extern event DMessengerEvents_OnContactAddedToGroupEventHandler OnContactAddedToGroup;
      public virtual extern event DMessengerEvents_OnContactRemovedFromGroupEventHandler OnContactRemovedFromGroup;
      public virtual extern event DMessengerEvents_OnIMWindowCreatedEventHandler OnIMWindowCreated;
      public virtual extern event DMessengerEvents_OnIMWindowDestroyedEventHandler OnIMWindowDestroyed;
      public virtual extern event DMessengerEvents_OnIMWindowContactAddedEventHandler OnIMWindowContactAdded;
      public virtual extern event DMessengerEvents_OnIMWindowContactRemovedEventHandler OnIMWindowContactRemoved;
      public virtual extern event DMessengerEvents_OnAppShutdownEventHandler OnAppShutdown;
      public virtual extern event DMessengerEvents_OnSigninEventHandler OnSignin;
      public virtual extern event DMessengerEvents_OnSignoutEventHandler OnSignout;
      public virtual extern event DMessengerEvents_OnContactListAddEventHandler OnContactListAdd;
      public virtual extern event DMessengerEvents_OnContactListRemoveEventHandler OnContactListRemove;
      public virtual extern event DMessengerEvents_OnMyFriendlyNameChangeEventHandler OnMyFriendlyNameChange;
      public virtual extern event DMessengerEvents_OnMyStatusChangeEventHandler OnMyStatusChange;
      public virtual extern event DMessengerEvents_OnMyPhoneChangeEventHandler OnMyPhoneChange;
      public virtual extern event DMessengerEvents_OnMyPropertyChangeEventHandler OnMyPropertyChange;
      public virtual extern event DMessengerEvents_OnContactFriendlyNameChangeEventHandler OnContactFriendlyNameChange;
      public virtual extern event DMessengerEvents_OnContactStatusChangeEventHandler OnContactStatusChange;
      public virtual extern event DMessengerEvents_OnContactPropertyChangeEventHandler OnContactPropertyChange;
      public virtual extern event DMessengerEvents_OnContactBlockChangeEventHandler OnContactBlockChange;
      public virtual extern event DMessengerEvents_OnContactPagerChangeEventHandler OnContactPagerChange;
      public virtual extern event DMessengerEvents_OnContactPhoneChangeEventHandler OnContactPhoneChange;
      public virtual extern event DMessengerEvents_OnUnreadEmailChangeEventHandler OnUnreadEmailChange;
      /// <summary>
      /// OnContactResolved is the last event declared on this class.
      /// </summary>
      public virtual extern event DMessengerEvents_OnContactResolvedEventHandler OnContactResolved;
   }


   /// <summary>
   /// Same members and values as MISTATUS. The ComAliasName attributes here refer to the named
   /// enums, so values move between the two twins by a plain integer cast.
   /// </summary>
   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0001
   {
      MISTATUS_UNKNOWN = 0,
      MISTATUS_OFFLINE = 1,
      MISTATUS_ONLINE = 2,
      MISTATUS_INVISIBLE = 6,
      MISTATUS_BUSY = 10,
      MISTATUS_BE_RIGHT_BACK = 14,
      MISTATUS_IDLE = 18,
      MISTATUS_AWAY = 34,
      MISTATUS_ON_THE_PHONE = 50,
      MISTATUS_OUT_TO_LUNCH = 66,
      MISTATUS_IN_A_MEETING = 82,
      MISTATUS_OUT_OF_OFFICE = 98,
      MISTATUS_DO_NOT_DISTURB = 114,
      MISTATUS_IN_A_CONFERENCE = 130,
      MISTATUS_ALLOW_URGENT_INTERRUPTIONS = 146,
      MISTATUS_MAY_BE_AVAILABLE = 162,
      MISTATUS_CUSTOM = 178,
      MISTATUS_LOCAL_FINDING_SERVER = 256,
      MISTATUS_LOCAL_CONNECTING_TO_SERVER = 512,
      MISTATUS_LOCAL_SYNCHRONIZING_WITH_SERVER = 768,
      MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER = 1024
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0002
   {
      MMESSENGERPROP_VERSION = 0,
      MMESSENGERPROP_PLCID
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0003
   {
      MCONTACTPROP_INVALID_PROPERTY = -1,
      MCONTACTPROP_GROUPS_PROPERTY = 0,
      MCONTACTPROP_EMAIL
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0004
   {
      MWINDOWPROP_INVALID_PROPERTY = -1,
      MWINDOWPROP_VIEW_SIDEBAR = 0,
      MWINDOWPROP_VIEW_TOOLBAR
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0005
   {
      MPHONE_TYPE_ALL = -1,
      MPHONE_TYPE_HOME = 0,
      MPHONE_TYPE_WORK,
      MPHONE_TYPE_MOBILE,
      MPHONE_TYPE_CUSTOM
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0006
   {
      MOPT_GENERAL_PAGE = 0,
      MOPT_PRIVACY_PAGE,
      MOPT_EXCHANGE_PAGE,
      MOPT_ACCOUNTS_PAGE,
      MOPT_CONNECTION_PAGE,
      MOPT_PREFERENCES_PAGE,
      MOPT_SERVICES_PAGE,
      MOPT_PHONE_PAGE
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0007
   {
      MUAFOLDER_INBOX = 0,
      MUAFOLDER_ALL_OTHER_FOLDERS
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0008
   {
      MSERVICEPROP_INVALID_PROPERTY = -1
   }


   public enum __MIDL___MIDL_itf_msgrua_0000_0000_0009
   {
      MUASORT_GROUPS = 0,
      MUASORT_ONOFFLINE
   }


   /// <summary>
   /// Address kinds start at 1, not 0, so a default-initialized field of this type (0) matches no
   /// member.
   /// </summary>
   public enum __MIDL___MIDL_itf_msgrua_0001_0050_0001
   {
      ADDRESS_TYPE_SMTP = 1,
      ADDRESS_TYPE_DISPLAY_NAME,
      ADDRESS_TYPE_EXTERNAL
   }


   /// <summary>
   /// Also starts at 1. The two values are 1 and 2.
   /// </summary>
   public enum __MIDL___MIDL_itf_msgrua_0001_0050_0002
   {
      CONTACT_RESOLUTION_CACHED_ONLY = 1,
      CONTACT_RESOLUTION_ANY
   }


   /// <summary>
   /// Every value is a distinct power of two, so combinations can be made with bitwise OR. For
   /// example, IM | AUDIO is 1 | 8 = 9. There is no Flags attribute, so ToString of 9 prints the
   /// number.
   /// </summary>
   public enum __MIDL___MIDL_itf_msgrua_0001_0050_0003
   {
      CONVERSATION_TYPE_IM = 1,
      CONVERSATION_TYPE_PHONE,
      CONVERSATION_TYPE_LIVEMEETING = 4,
      CONVERSATION_TYPE_AUDIO = 8,
      CONVERSATION_TYPE_VIDEO = 16,
      CONVERSATION_TYPE_PSTN = 32
   }


   /// <summary>
   /// Two contact property codes, 0 and 1.
   /// </summary>
   public enum __MIDL___MIDL_itf_msgrua_0001_0054_0001
   {
      CONTACT_PROP_TITLE = 0,
      CONTACT_PROP_OFFICE
   }


   /// <summary>
   /// Without explicit values the states run 0 to 5 in the order listed, starting with
   /// CALENDAR_STATE_NOT_AVAILABLE at 0.
   /// </summary>
   public enum __MIDL___MIDL_itf_msgrua_0001_0054_0002
   {
      CALENDAR_STATE_NOT_AVAILABLE,
      CALENDAR_STATE_FREE,
      CALENDAR_STATE_TENTATIVE,
      CALENDAR_STATE_NOTWORKING,
      CALENDAR_STATE_BUSY,
      CALENDAR_STATE_OUT_OF_OFFICE
   }


   /// <summary>
   /// Twin of PRESENCE_PROPERTY with identical codes 0 to 11, including the trailing MAX entry of
   /// 11.
   /// </summary>
   public enum __MIDL___MIDL_itf_msgrua_0001_0054_0003
   {
      PRESENCE_PROP_MSTATE = 0,
      PRESENCE_PROP_AVAILABILITY = 1,
      PRESENCE_PROP_IS_BLOCKED = 2,
      PRESENCE_PROP_PRESENCE_NOTE = 3,
      PRESENCE_PROP_IS_OOF = 4,
      PRESENCE_PROP_TOOL_TIP = 5,
      PRESENCE_PROP_CUSTOM_STATUS_STRING = 6,
      PRESENCE_PROP_DEVICE_TYPE = 7,
      PRESENCE_PROP_CURRENT_CALENDAR_STATE = 8,
      PRESENCE_PROP_NEXT_CALENDAR_STATE = 9,
      PRESENCE_PROP_NEXT_CALENDAR_STATE_TIME = 10,
      PRESENCE_PROP_MAX = 11
   }
}
