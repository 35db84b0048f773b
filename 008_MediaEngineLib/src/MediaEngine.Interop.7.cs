/*
 * Declares managed wrappers for a COM media engine's device profiles, their collection and ICE
 * firewall traversal settings, plus an event delegate and a transport enum. Each COM interface
 * appears twice under one GUID: an I-prefixed interface that defines the members, and a
 * plain-named interface whose CoClass attribute lets C# code write new DeviceProfile() and receive
 * a DeviceProfileClass instance. The class members are extern, so the runtime sends every call to
 * the underlying COM object. Profiles are created through the collection's Add and removed through
 * their own Delete.
 */
namespace MediaEngineLib {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;


    /// <summary>
    /// ComVisible(false) keeps this handler type out of COM export; the Conference argument arrives
    /// as a COM interface pointer.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnReceivedCallFromConferenceEventHandler([In, MarshalAs(UnmanagedType.Interface)] Conference pConference);

    /// <summary>
    /// UDP, TCP and TLS are each a single bit, and MASK is their OR (1|2|4=7).
    /// </summary>
    public enum MEIceTransport {

        MEICET_INVALID = 0,

        MEICET_UDP = 1,

        MEICET_TCP = 2,

        MEICET_TLS = 4,

        /// <summary>
        /// Masking keeps only the known transport bits: UDP plus TLS is 1|4=5, and 5&amp;7=5, while
        /// a stray bit such as 8 gives 8&amp;7=0, which equals INVALID.
        /// </summary>
        MEICET_MASK = 7,
    }

    /// <summary>
    /// A dual interface can be called through its vtable or through IDispatch. Each getter and
    /// setter repeats the property's DispId so both halves resolve to the same dispatch member.
    /// </summary>
    [ComImport()]
    [Guid("9927831C-D3F4-4C3E-9EEA-30CD8497DFB5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDeviceProfile {

        [DispId(1)] string Name { [DispId(1)] get; [DispId(1)] set; }
        [DispId(2)] device PreferredVideoInput { [DispId(2)] get; [DispId(2)] set; }
        [DispId(3)] device PreferredAudioInput { [DispId(3)] get; [DispId(3)] set; }
        [DispId(4)] device PreferredAudioOutput { [DispId(4)] get; [DispId(4)] set; }
        [DispId(5)]
        void Delete();
        [DispId(6)] bool AcousticEchoCancellation { [DispId(6)] get; [DispId(6)] set; }
        [DispId(7)] bool MicrophoneGainControl { [DispId(7)] get; [DispId(7)] set; }
    }


    /// <summary>
    /// It shares IDeviceProfile's GUID, so a cast between the two interfaces reaches the same COM
    /// interface.
    /// </summary>
    [ComImport()]
    [CoClass(typeof(DeviceProfileClass))]
    [Guid("9927831C-D3F4-4C3E-9EEA-30CD8497DFB5")]
    public interface DeviceProfile : IDeviceProfile {
    }


    /// <summary>
    /// FCanCreate allows this coclass to be instantiated. ClassInterfaceType.None means no extra
    /// class interface is generated, so callers go through IDeviceProfile.
    /// </summary>
    [ComImport()]
    [Guid("3876DA2A-7AFF-46A7-8D01-0013C2B109D6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DeviceProfileClass : IDeviceProfile, DeviceProfile {

        [DispId(1)] public virtual extern string Name { [DispId(1)] get; [DispId(1)] set; }
        [DispId(2)] public virtual extern device PreferredVideoInput { [DispId(2)] get; [DispId(2)] set; }
        [DispId(3)] public virtual extern device PreferredAudioInput { [DispId(3)] get; [DispId(3)] set; }
        [DispId(4)] public virtual extern device PreferredAudioOutput { [DispId(4)] get; [DispId(4)] set; }
        [DispId(5)]
        public virtual extern void Delete();
        [DispId(6)] public virtual extern bool AcousticEchoCancellation { [DispId(6)] get; [DispId(6)] set; }
        [DispId(7)] public virtual extern bool MicrophoneGainControl { [DispId(7)] get; [DispId(7)] set; }
    }


    /// <summary>
    /// Inheriting IEnumerable lets foreach walk the collection.
    /// </summary>
    [ComImport()]
    [Guid("FB943DC9-7111-4ECE-8D20-F7430042760D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDeviceProfiles : IEnumerable {

        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler turns the returned
        /// IEnumVARIANT into a managed IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DeviceProfile Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }


    /// <summary>
    /// DefaultMember names _NewEnum, the member that late-bound callers use to enumerate.
    /// </summary>
    [ComImport()]
    [CoClass(typeof(DeviceProfilesClass))]
    [DefaultMember("_NewEnum")]
    [Guid("FB943DC9-7111-4ECE-8D20-F7430042760D")]
    public interface DeviceProfiles : IDeviceProfiles {
    }


    /// <summary>
    /// GetEnumerator and Add carry the same DispIds and marshaling as IDeviceProfiles, so each
    /// class member maps to the same COM slot.
    /// </summary>
    [ComImport()]
    [Guid("F25C09F6-B4A0-4062-A3DC-2F9229CA3468")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DeviceProfilesClass : IDeviceProfiles, DeviceProfiles, IEnumerable {

        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeviceProfile Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }


    /// <summary>
    /// Firewall traversal settings are passed to the engine in a single call.
    /// </summary>
    [ComImport()]
    [Guid("56CFF947-61CE-41E1-B000-77F35DEC1ACB")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IIceFirewallTraversal {

        /// <summary>
        /// Every parameter is an optional object marshaled as a VARIANT, so callers may pass any
        /// value that fits in a VARIANT or leave trailing arguments out.
        /// </summary>
        [DispId(101)]
        void SetFirewallTraversal(
                [In, Optional, MarshalAs(UnmanagedType.Struct)] object stunServer, 
                [In, Optional, MarshalAs(UnmanagedType.Struct)] object turnServer, 
                [In, Optional, MarshalAs(UnmanagedType.Struct)] object TransportTypes, 
                [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, 
                [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, 
                [In, Optional, MarshalAs(UnmanagedType.Struct)] object AVEdgeURI);
    }


    [ComImport()]
    [Guid("6A1B322E-B2E7-4F8A-9119-EB8BE5CC9B08")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IceFirewallTraversalClass : IIceFirewallTraversal, IceFirewallTraversal {

        [DispId(101)]
        public virtual extern void SetFirewallTraversal(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object stunServer, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object turnServer, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object TransportTypes, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Username, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object AVEdgeURI);
    }

    /// <summary>
    /// Through the CoClass attribute, new IceFirewallTraversal() creates an
    /// IceFirewallTraversalClass.
    /// </summary>
    [ComImport(), 
     CoClass(typeof(IceFirewallTraversalClass)), 
     Guid("56CFF947-61CE-41E1-B000-77F35DEC1ACB")]
    public interface IceFirewallTraversal : IIceFirewallTraversal {
    }
}
