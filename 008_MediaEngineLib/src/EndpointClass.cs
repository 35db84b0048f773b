/*
 * Wraps the native endpoint object that serves as the root of the media engine. Its read-only
 * properties hand out separate COM objects for calls, the call log, networking, SIP registration,
 * firewall traversal, media controls, CSTA sessions, certificates and conferences. Settings are
 * fetched one key at a time through GetSettings. State changes reach managed code as events on the
 * _IEndpointEvents source interface. Adding a handler connects it to the native object's
 * connection point, and it stays connected until it is removed.
 */
namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names _IEndpointEvents as the outgoing interface. The string uses null
    /// characters as separators, and the doubled null ends the list.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("fd0b5eae-3099-4f47-a7e8-11608fa1dc2b"), ComSourceInterfaces("MediaEngineLib._IEndpointEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EndpointClass : IEndpoint, Endpoint, _IEndpointEvents_Event
    {
        /// <summary>
        /// Each getter goes through the runtime to the native object on every read. Whether to
        /// cache the returned sub-object in managed code is the caller's choice.
        /// </summary>
        [DispId(1)] public virtual extern Calls Calls { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        [DispId(2)] public virtual extern CallLog CallLog { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; }
        [DispId(3)] public virtual extern Networking Networking { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
        [DispId(4)] public virtual extern SIPRegistration SIPRegistration { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
        [DispId(5)] public virtual extern FirewallTraversal FirewallTraversal { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] get; }
        [DispId(6)] public virtual extern MediaControls MediaControls { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] get; }
        [DispId(7)] public virtual extern CSTASessions CSTASessions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] get; }
        [DispId(8)] public virtual extern MicrosoftUCExtensions MicrosoftUCExtensions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] get; }
        [DispId(9)] public virtual extern CertificateProvider CertificateProvider { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] get; }
        [DispId(10)] public virtual extern ConferenceServices ConferenceServices { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] get; }
        /// <summary>
        /// InstanceUUID and epid come back as plain strings whose format is set by the native
        /// endpoint.
        /// </summary>
        [DispId(11)] public virtual extern string InstanceUUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] get; }
        [DispId(12)] public virtual extern string epid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] get; }
        /// <summary>
        /// Conferences uses DispId 14 because 13 is taken by GetSettings below. Late-bound callers
        /// depend on these numbers, so they must not be renumbered.
        /// </summary>
        [DispId(14)] public virtual extern Conferences Conferences { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(14)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Settings GetSettings([In, MarshalAs(UnmanagedType.BStr)] string settingsKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(300)]
        public virtual extern void Test([In, MarshalAs(UnmanagedType.BStr)] string testID, [In, MarshalAs(UnmanagedType.BStr)] string testArgs);
        /// <summary>
        /// Each event is declared extern. The runtime supplies add and remove accessors that route
        /// to the connection-point event provider for _IEndpointEvents. Handlers run when the
        /// native object raises the matching callback.
        /// </summary>
        public virtual extern event _IEndpointEvents_OnSIPRegistrationStateEventHandler OnSIPRegistrationState;
        public virtual extern event _IEndpointEvents_OnFirewallTraversalStateEventHandler OnFirewallTraversalState;
        public virtual extern event _IEndpointEvents_OnIncomingCallEventHandler OnIncomingCall;
        public virtual extern event _IEndpointEvents_OnNetworkingStateEventHandler OnNetworkingState;
        public virtual extern event _IEndpointEvents_OnNewCallAllowedStateEventHandler OnNewCallAllowedState;
        public virtual extern event _IEndpointEvents_OnDeviceAvailabilityChangedEventHandler OnDeviceAvailabilityChanged;
        public virtual extern event _IEndpointEvents_OnDeviceSelectionChangedEventHandler OnDeviceSelectionChanged;
        public virtual extern event _IEndpointEvents_OnIncomingCSTASessionEventHandler OnIncomingCSTASession;
        public virtual extern event _IEndpointEvents_OnOutgoingCallEventHandler OnOutgoingCall;
        public virtual extern event _IEndpointEvents_OnIncomingCallAsinEventHandler OnIncomingCallAsin;
        public virtual extern event _IEndpointEvents_OnAudioInputVolumeChangedEventHandler OnAudioInputVolumeChanged;
        public virtual extern event _IEndpointEvents_OnAudioOutputVolumeChangedEventHandler OnAudioOutputVolumeChanged;
        public virtual extern event _IEndpointEvents_OnRingingVolumeChangedEventHandler OnRingingVolumeChanged;
        public virtual extern event _IEndpointEvents_OnNewConferenceAllowedStateEventHandler OnNewConferenceAllowedState;
        public virtual extern event _IEndpointEvents_OnIncomingInvitationToConferenceEventHandler OnIncomingInvitationToConference;
        public virtual extern event _IEndpointEvents_OnCalledIntoConferenceEventHandler OnCalledIntoConference;
        public virtual extern event _IEndpointEvents_OnReceivedCallFromConferenceEventHandler OnReceivedCallFromConference;
        public virtual extern event _IEndpointEvents_OnConferenceServiceProvisionedEventHandler OnConferenceServiceProvisioned;
        /// <summary>
        /// The three call log events cover record creation, update and deletion, each reported as
        /// its own callback.
        /// </summary>
        public virtual extern event _IEndpointEvents_OnCallLogRecordCreatedEventHandler OnCallLogRecordCreated;
        public virtual extern event _IEndpointEvents_OnCallLogRecordUpdatedEventHandler OnCallLogRecordUpdated;
        public virtual extern event _IEndpointEvents_OnCallLogRecordsDeletedEventHandler OnCallLogRecordsDeleted;
        public virtual extern event _IEndpointEvents_OnOffHookEventHandler OnOffHook;
        public virtual extern event _IEndpointEvents_OnAudioMuteEventHandler OnAudioMute;
        public virtual extern event _IEndpointEvents_OnCertificateRetrievalStateEventHandler OnCertificateRetrievalState;
    }
}
