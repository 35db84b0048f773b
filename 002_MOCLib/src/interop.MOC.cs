/*
 * Declares two COM interfaces, IMessengerAdvanced (which extends IMessenger3) and
 * IMessengerContact, that let managed code call a messenger automation server through the
 * runtime's COM interop layer. Neither interface has a managed body. The runtime wraps the
 * server's COM object and, when a caller casts it to one of these types, queries the object for
 * the GUID given in that interface's GuidAttribute. It then forwards each call either through the
 * object's vtable or, for late-bound callers, through IDispatch using the listed DispID. Many
 * IMessengerAdvanced members return plain object values marshaled as IDispatch, which callers cast
 * to a specific interface such as IMessengerContact before reading them.
 */
namespace MOCLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Casting a wrapped COM object to this interface makes the runtime call QueryInterface with
    /// this GUID, and an InvalidCastException follows if the object does not support it. With no
    /// InterfaceType attribute the interface is treated as dual, so early-bound calls use vtable
    /// slots assigned in declaration order after the IUnknown and IDispatch slots. The runtime does
    /// not place IMessenger3's members into these slots. Inserting, removing or reordering members
    /// here, including a property's accessors, therefore shifts every later slot and sends calls to
    /// the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DA0635E8-09AF-480C-88B2-AA9FA1D9DB27")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IMessengerAdvanced : MOCLib.IMessenger3 {
        
        /// <summary>
        /// Read-only property whose value arrives as a runtime wrapper typed as object. Callers
        /// must cast it to whatever interface the returned COM object supports; a failed cast
        /// throws instead of returning null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1283)]
        object Window {
            [System.Runtime.InteropServices.DispIdAttribute(1283)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// vContact is marshaled as a VARIANT (UnmanagedType.Struct on an object parameter). A
        /// wrapped COM object is sent as an interface VARIANT, a string as VT_BSTR and null as
        /// VT_EMPTY. Which kinds the server accepts is decided on its side, and a failing HRESULT
        /// surfaces as a managed exception such as COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1285)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ViewProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact);
        
        /// <summary>
        /// The BSTR returned by the getter is converted to a managed string and then freed by the
        /// marshaler, so the caller holds only the managed copy; a null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1280)]
        string ReceiveFileDirectory {
            [System.Runtime.InteropServices.DispIdAttribute(1280)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// vContact follows the same VARIANT rules as ViewProfile. The result is an IDispatch
        /// object, or null if the server hands back a null pointer, so check it before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1281)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object StartVoice([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact);
        
        /// <summary>
        /// bstrAppID is copied into a temporary BSTR for the call and released when the call
        /// returns, so the server gets no lasting ownership of it; a null string is passed as a
        /// null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1295)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object InviteApp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAppID);
        
        /// <summary>
        /// Returns nothing, so the only sign of failure is the exception the runtime raises from a
        /// failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1298)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SendMail([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact);
        
        /// <summary>
        /// Takes no arguments; a late-bound caller reaches it as a method invocation on DispID 1293
        /// with an empty argument list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1293)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenInbox();
        
        /// <summary>
        /// bstrFileName crosses only as a string and nothing is opened on the managed side, so the
        /// path must already be in whatever form the server expects; the returned IDispatch object
        /// may be null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1292)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SendFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so failure shows up only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1291)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Signout();
        
        /// <summary>
        /// hwndParent is declared as int, so it crosses as a plain 32-bit value with no handle
        /// marshaling. Converting an IntPtr with ToInt32 throws OverflowException for a value
        /// outside the int range. Both strings are copied into temporary BSTRs for the duration of
        /// the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1297)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Signin([System.Runtime.InteropServices.InAttribute()] int hwndParent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSigninName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);
        
        /// <summary>
        /// Takes two strings and returns an IDispatch object. To read its fields, cast it to
        /// IMessengerContact, which throws InvalidCastException if the server's object does not
        /// answer QueryInterface for that interface's GUID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1286)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetContact([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSigninName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrServiceId);
        
        /// <summary>
        /// ComAliasName only records the type library's alias name for the parameter type and
        /// changes nothing about how the value is marshaled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1287)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OptionsPages([System.Runtime.InteropServices.InAttribute()] int hwndParent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MOPTIONPAGE")] MOCLib.MOPTIONPAGE MOPTIONPAGE);
        
        /// <summary>
        /// hwndParent uses the same int convention as Signin, and bstrEMail is passed as a
        /// temporary BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1288)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddContact([System.Runtime.InteropServices.InAttribute()] int hwndParent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEMail);
        
        /// <summary>
        /// The last three parameters are optional VARIANTs. Passing Type.Missing marks one as not
        /// supplied, and the marshaler then sends a VT_ERROR VARIANT carrying DISP_E_PARAMNOTFOUND.
        /// Passing null instead sends VT_EMPTY, which the server receives as a different value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1289)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FindContact([System.Runtime.InteropServices.InAttribute()] int hwndParent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFirstName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLastName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vbstrCity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vbstrState, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vbstrCountry);
        
        /// <summary>
        /// vContact uses the VARIANT rules described at ViewProfile, and the returned IDispatch
        /// object may be null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1290)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object InstantMessage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact);
        
        /// <summary>
        /// The phone type and bstrNumber are separate arguments, so each is supplied independently.
        /// ComAliasName on ePhoneNumber does not affect marshaling, and the result is an IDispatch
        /// object like the other conversation-style members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1300)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Phone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MPHONE_TYPE")] MOCLib.MPHONE_TYPE ePhoneNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNumber);
        
        /// <summary>
        /// Only the int window value crosses, under the same 32-bit convention as Signin.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1301)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MediaWizard([System.Runtime.InteropServices.InAttribute()] int hwndParent);
        
        /// <summary>
        /// Same shape as InstantMessage: one VARIANT argument and an IDispatch result that callers
        /// cast before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1302)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Page([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact);
        
        /// <summary>
        /// Unlike Signin, no window value or credentials are passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1299)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoSignin();
        
        /// <summary>
        /// Getter-only property returning IDispatch. Every read is a fresh call to the server, so
        /// the managed side keeps no copy between reads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1303)]
        object MyContacts {
            [System.Runtime.InteropServices.DispIdAttribute(1303)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BSTR getter; the returned text is converted and its native buffer freed on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1304)]
        string MySigninName {
            [System.Runtime.InteropServices.DispIdAttribute(1304)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same BSTR return rules as MySigninName, reached through its own DispID 1282.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1282)]
        string MyFriendlyName {
            [System.Runtime.InteropServices.DispIdAttribute(1282)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write property. Its getter and setter occupy two consecutive vtable slots in the
        /// order shown. Through IDispatch they share DispID 1305 and are told apart by the
        /// property-get versus property-put invoke flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1305)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MISTATUS")]
        MOCLib.MISTATUS MyStatus {
            [System.Runtime.InteropServices.DispIdAttribute(1305)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MISTATUS")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The value is passed in only, so the server cannot change the caller's variable; a
            // rejected value comes back as an exception from the setter.
            [System.Runtime.InteropServices.DispIdAttribute(1305)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MISTATUS")]
            set;
        }
        
        /// <summary>
        /// C# exposes this parameterized COM property as an indexer, so it is read as
        /// messenger[folder], and IndexerName gives the accessor the name get_UnreadEmailCount. All
        /// indexers of a C# type must share one name, so the other parameterized properties of this
        /// interface are declared below as get_ and set_ methods instead.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("UnreadEmailCount")]
        [System.Runtime.InteropServices.DispIdAttribute(1284)]
        int this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MUAFOLDER")] MOCLib.MUAFOLDER mFolder] {
            // Late-bound, this is a property-get on DispID 1284 with one argument; there is no
            // setter, so the count can only be read.
            [System.Runtime.InteropServices.DispIdAttribute(1284)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BSTR getter with the same conversion rules as the other string properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1294)]
        string MyServiceName {
            [System.Runtime.InteropServices.DispIdAttribute(1294)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A read-only parameterized property written as a method. SpecialName plus the get_ prefix
        /// marks it as a property-get accessor, and with no matching set_ member there is no put
        /// form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1296)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_MyPhoneNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MPHONE_TYPE")] MOCLib.MPHONE_TYPE PhoneType);
        
        /// <summary>
        /// Returns a VARIANT converted to object, so the managed type depends on what the server
        /// fills in. For example, VT_BSTR becomes string and VT_I4 becomes int, so callers must
        /// check or convert the result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1306)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_MyProperty([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MCONTACTPROPERTY")] MOCLib.MCONTACTPROPERTY ePropType);
        
        /// <summary>
        /// Shares DispID 1306 with get_MyProperty, so late-bound callers see one property with get
        /// and put forms. pvPropVal is turned into a VARIANT from its runtime type: a boxed int is
        /// sent as VT_I4 and a long as VT_I8, which a server expecting one specific type may
        /// refuse.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1306)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_MyProperty([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MCONTACTPROPERTY")] MOCLib.MCONTACTPROPERTY ePropType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvPropVal);
        
        /// <summary>
        /// BSTR getter; like every member here it has no managed body and forwards straight to the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1307)]
        string MyServiceId {
            [System.Runtime.InteropServices.DispIdAttribute(1307)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter-only IDispatch property; cast the result before use, and expect null if the
        /// server returns no object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1308)]
        object Services {
            [System.Runtime.InteropServices.DispIdAttribute(1308)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write with the same get and put pairing as MyStatus, here under DispID 1313.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1313)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MUASORT")]
        MOCLib.MUASORT ContactsSortOrder {
            [System.Runtime.InteropServices.DispIdAttribute(1313)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MUASORT")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter's value is an in-only argument, and the getter and setter keep their
            // relative vtable order.
            [System.Runtime.InteropServices.DispIdAttribute(1313)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MUASORT")]
            set;
        }
        
        /// <summary>
        /// Same shape as StartVoice: a VARIANT contact argument and an IDispatch result that may be
        /// null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1310)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object StartVideo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContact);
        
        /// <summary>
        /// Getter-only IDispatch property read afresh on every access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1311)]
        object MyGroups {
            [System.Runtime.InteropServices.DispIdAttribute(1311)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// bstrName goes as a temporary BSTR and vService as a VARIANT following the ViewProfile
        /// rules; the new object comes back as IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1312)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateGroup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vService);
        
        /// <summary>
        /// Messenger-level property read keyed by MMESSENGERPROPERTY under DispID 1314, with the
        /// same VARIANT-to-object result rules as get_MyProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1314)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_Property([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MMESSENGERPROPERTY")] MOCLib.MMESSENGERPROPERTY ePropType);
        
        /// <summary>
        /// Put form of DispID 1314. The value's runtime type decides the VARIANT type sent, as
        /// described at set_MyProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1314)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_Property([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MMESSENGERPROPERTY")] MOCLib.MMESSENGERPROPERTY ePropType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvPropVal);
        
        /// <summary>
        /// Returns a VARIANT rather than an IDispatch pointer, so the result can be any
        /// VARIANT-convertible value. Its five optional arguments follow the Type.Missing rule
        /// described at FindContact, and its DispID must be kept exactly as written for late-bound
        /// calls to reach it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940416)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object StartConversation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.CONVERSATION_TYPE")] MOCLib.CONVERSATION_TYPE ConversationType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vParticipants, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContextualData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSubject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vConversationIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vConversationData);
        
        /// <summary>
        /// Takes no arguments and returns a BSTR that the marshaler converts to a string and frees.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940417)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetAuthenticationInfo();
    }
    
    /// <summary>
    /// Dual COM interface for one contact object, obtained by casting an IDispatch object returned
    /// by the members above, which makes the runtime query for this GUID. It declares no base
    /// interface, so its vtable slots start right after IDispatch's and follow declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E7479A0F-BB19-44A5-968F-6F41D93EE0BC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IMessengerContact {
        
        /// <summary>
        /// Each read calls into the server, so two reads can return different text if the contact
        /// changes in between.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1536)]
        string FriendlyName {
            [System.Runtime.InteropServices.DispIdAttribute(1536)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only here, unlike MyStatus on IMessengerAdvanced, which also has a setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1537)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MISTATUS")]
        MOCLib.MISTATUS Status {
            [System.Runtime.InteropServices.DispIdAttribute(1537)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MISTATUS")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BSTR getter; a null BSTR from the server is returned as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1538)]
        string SigninName {
            [System.Runtime.InteropServices.DispIdAttribute(1538)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same BSTR rules as SigninName under its own DispID 1539.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1539)]
        string ServiceName {
            [System.Runtime.InteropServices.DispIdAttribute(1539)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A bool in a COM interface marshals as VARIANT_BOOL by default, so true crosses as -1 and
        /// false as 0. Besides set_Property, this setter is the only member of the interface that
        /// writes to the contact.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1540)]
        bool Blocked {
            [System.Runtime.InteropServices.DispIdAttribute(1540)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The new value is passed in only, and a refusal from the server surfaces as an
            // exception from the assignment.
            [System.Runtime.InteropServices.DispIdAttribute(1540)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only VARIANT_BOOL value, converted to a managed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1543)]
        bool CanPage {
            [System.Runtime.InteropServices.DispIdAttribute(1543)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read as contact[phoneType]; this is the type's only indexer, and IndexerName makes its
        /// accessor get_PhoneNumber. That is why Property below is declared as get_ and set_
        /// methods.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("PhoneNumber")]
        [System.Runtime.InteropServices.DispIdAttribute(1544)]
        string this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MPHONE_TYPE")] MOCLib.MPHONE_TYPE PhoneType] {
            // The getter takes the phone type as its one argument and returns a converted BSTR.
            [System.Runtime.InteropServices.DispIdAttribute(1544)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The DispIDs here do not follow declaration order (1543 and 1544 come before 1541). Late
        /// binding uses the DispIDs, while early binding uses the order of declarations, so sorting
        /// members by DispID would break vtable calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1541)]
        bool IsSelf {
            // Getter-only VARIANT_BOOL, converted to a managed bool.
            [System.Runtime.InteropServices.DispIdAttribute(1541)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Keyed by MCONTACTPROPERTY, the same key type that IMessengerAdvanced.get_MyProperty
        /// uses, and returns a VARIANT whose managed type depends on the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1542)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_Property([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MCONTACTPROPERTY")] MOCLib.MCONTACTPROPERTY ePropType);
        
        /// <summary>
        /// Shares DispID 1542 with get_Property. pvPropVal becomes a VARIANT according to its
        /// runtime type, as at set_MyProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1542)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_Property([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("MOCLib.MCONTACTPROPERTY")] MOCLib.MCONTACTPROPERTY ePropType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvPropVal);
        
        /// <summary>
        /// Declared last and read-only, so adding a member after it would not move any existing
        /// vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1545)]
        string ServiceId {
            [System.Runtime.InteropServices.DispIdAttribute(1545)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
