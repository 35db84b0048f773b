namespace MediaEngineLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    // Event side of the coclasses, as tlbimp writes it for each source interface _IXEvents:
    // _IXEvents_Event (the events a coclass interface exposes), _IXEvents_SinkHelper (the sink advised
    // on the COM object's connection point) and _IXEvents_EventProvider (creates, advises and unadvises sinks).

    /// <summary>Cookie of a sink advised on a connection point (m_dwCookie of tlbimp's _IXEvents_SinkHelper).</summary>
    internal interface _IEventSinkHelper
    {
        int m_dwCookie { get; set; }
    }

    /// <summary>
    /// What every tlbimp _IXEvents_EventProvider does: finds the connection point of the source interface
    /// on the COM object, advises one sink per added delegate (ArrayList of sinks, under a lock) and
    /// unadvises it when the delegate is removed, the last one releasing the connection point.
    /// </summary>
    internal abstract class _EventProvider<TSink> : IDisposable where TSink : class, _IEventSinkHelper, new()
    {
        private readonly WeakReference m_wkConnectionPointContainer;
        private readonly Guid m_riid;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        protected _EventProvider(object A_1, Guid riid)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
            m_riid = riid;
        }

        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = m_riid;
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        protected void Add(Action<TSink> setDelegate)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();
                TSink sink = new TSink();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                setDelegate(sink);
                m_aEventSinkHelpers.Add(sink);
            }
        }

        protected void Remove(Func<TSink, bool> hasDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    TSink sink = (TSink)m_aEventSinkHelpers[i];
                    if (!hasDelegate(sink)) continue;
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    if (count <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }

        ~_EventProvider()
        {
            Release();
        }

        public void Dispose()
        {
            Release();
            GC.SuppressFinalize(this);
        }

        private void Release()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint == null) return;
                    foreach (TSink sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    #region _ICallEvents
    [ComEventInterface(typeof(_ICallEvents), typeof(_ICallEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICallEvents_Event
    {
        event _ICallEvents_OnCallStateEventHandler OnCallState;
        event _ICallEvents_OnUpdatedInfoEventHandler OnUpdatedInfo;
        event _ICallEvents_OnTransferOfferedEventHandler OnTransferOffered;
        event _ICallEvents_OnIncomingPresentationStateEventHandler OnIncomingPresentationState;
        event _ICallEvents_OnOutgoingPresentationStateEventHandler OnOutgoingPresentationState;
        event _ICallEvents_OnUpdatedFECCStateEventHandler OnUpdatedFECCState;
        event _ICallEvents_OnIncomingVRCPMessageEventHandler OnIncomingVRCPMessage;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICallEvents_SinkHelper : _ICallEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _ICallEvents_OnCallStateEventHandler m_OnCallStateDelegate;
        public _ICallEvents_OnUpdatedInfoEventHandler m_OnUpdatedInfoDelegate;
        public _ICallEvents_OnTransferOfferedEventHandler m_OnTransferOfferedDelegate;
        public _ICallEvents_OnIncomingPresentationStateEventHandler m_OnIncomingPresentationStateDelegate;
        public _ICallEvents_OnOutgoingPresentationStateEventHandler m_OnOutgoingPresentationStateDelegate;
        public _ICallEvents_OnUpdatedFECCStateEventHandler m_OnUpdatedFECCStateDelegate;
        public _ICallEvents_OnIncomingVRCPMessageEventHandler m_OnIncomingVRCPMessageDelegate;
        public void OnCallState(Call pCall, DVCallState nState, DVCallMode nMode, DVCallMode nNextMode, DVCallReasonCode reasonCode, int SIPResultCode) { if (m_OnCallStateDelegate != null) m_OnCallStateDelegate(pCall, nState, nMode, nNextMode, reasonCode, SIPResultCode); }
        public void OnUpdatedInfo(Call pCall) { if (m_OnUpdatedInfoDelegate != null) m_OnUpdatedInfoDelegate(pCall); }
        public void OnTransferOffered(Call pCall, string targetURL, string targetDisplayName) { if (m_OnTransferOfferedDelegate != null) m_OnTransferOfferedDelegate(pCall, targetURL, targetDisplayName); }
        public void OnIncomingPresentationState(Call pCall, DVPresentationState PresentationState, DVPresentationReasonCode reasonCode) { if (m_OnIncomingPresentationStateDelegate != null) m_OnIncomingPresentationStateDelegate(pCall, PresentationState, reasonCode); }
        public void OnOutgoingPresentationState(Call pCall, DVPresentationState PresentationState, DVPresentationReasonCode reasonCode) { if (m_OnOutgoingPresentationStateDelegate != null) m_OnOutgoingPresentationStateDelegate(pCall, PresentationState, reasonCode); }
        public void OnUpdatedFECCState(Call pCall) { if (m_OnUpdatedFECCStateDelegate != null) m_OnUpdatedFECCStateDelegate(pCall); }
        public void OnIncomingVRCPMessage(Call pCall, string message) { if (m_OnIncomingVRCPMessageDelegate != null) m_OnIncomingVRCPMessageDelegate(pCall, message); }
    }

    internal sealed class _ICallEvents_EventProvider : _EventProvider<_ICallEvents_SinkHelper>, _ICallEvents_Event
    {
        public _ICallEvents_EventProvider(object A_1) : base(A_1, typeof(_ICallEvents).GUID) { }
        public event _ICallEvents_OnCallStateEventHandler OnCallState { add { Add(s => s.m_OnCallStateDelegate = value); } remove { Remove(s => s.m_OnCallStateDelegate != null && s.m_OnCallStateDelegate.Equals(value)); } }
        public event _ICallEvents_OnUpdatedInfoEventHandler OnUpdatedInfo { add { Add(s => s.m_OnUpdatedInfoDelegate = value); } remove { Remove(s => s.m_OnUpdatedInfoDelegate != null && s.m_OnUpdatedInfoDelegate.Equals(value)); } }
        public event _ICallEvents_OnTransferOfferedEventHandler OnTransferOffered { add { Add(s => s.m_OnTransferOfferedDelegate = value); } remove { Remove(s => s.m_OnTransferOfferedDelegate != null && s.m_OnTransferOfferedDelegate.Equals(value)); } }
        public event _ICallEvents_OnIncomingPresentationStateEventHandler OnIncomingPresentationState { add { Add(s => s.m_OnIncomingPresentationStateDelegate = value); } remove { Remove(s => s.m_OnIncomingPresentationStateDelegate != null && s.m_OnIncomingPresentationStateDelegate.Equals(value)); } }
        public event _ICallEvents_OnOutgoingPresentationStateEventHandler OnOutgoingPresentationState { add { Add(s => s.m_OnOutgoingPresentationStateDelegate = value); } remove { Remove(s => s.m_OnOutgoingPresentationStateDelegate != null && s.m_OnOutgoingPresentationStateDelegate.Equals(value)); } }
        public event _ICallEvents_OnUpdatedFECCStateEventHandler OnUpdatedFECCState { add { Add(s => s.m_OnUpdatedFECCStateDelegate = value); } remove { Remove(s => s.m_OnUpdatedFECCStateDelegate != null && s.m_OnUpdatedFECCStateDelegate.Equals(value)); } }
        public event _ICallEvents_OnIncomingVRCPMessageEventHandler OnIncomingVRCPMessage { add { Add(s => s.m_OnIncomingVRCPMessageDelegate = value); } remove { Remove(s => s.m_OnIncomingVRCPMessageDelegate != null && s.m_OnIncomingVRCPMessageDelegate.Equals(value)); } }
    }
    #endregion

    #region _ICallsEvents
    [ComEventInterface(typeof(_ICallsEvents), typeof(_ICallsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICallsEvents_Event
    {
        event _ICallsEvents_OnCallCreatedEventHandler OnCallCreated;
        event _ICallsEvents_OnCallRemovedEventHandler OnCallRemoved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICallsEvents_SinkHelper : _ICallsEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _ICallsEvents_OnCallCreatedEventHandler m_OnCallCreatedDelegate;
        public _ICallsEvents_OnCallRemovedEventHandler m_OnCallRemovedDelegate;
        public void OnCallCreated(Call pCall) { if (m_OnCallCreatedDelegate != null) m_OnCallCreatedDelegate(pCall); }
        public void OnCallRemoved(Call pCall) { if (m_OnCallRemovedDelegate != null) m_OnCallRemovedDelegate(pCall); }
    }

    internal sealed class _ICallsEvents_EventProvider : _EventProvider<_ICallsEvents_SinkHelper>, _ICallsEvents_Event
    {
        public _ICallsEvents_EventProvider(object A_1) : base(A_1, typeof(_ICallsEvents).GUID) { }
        public event _ICallsEvents_OnCallCreatedEventHandler OnCallCreated { add { Add(s => s.m_OnCallCreatedDelegate = value); } remove { Remove(s => s.m_OnCallCreatedDelegate != null && s.m_OnCallCreatedDelegate.Equals(value)); } }
        public event _ICallsEvents_OnCallRemovedEventHandler OnCallRemoved { add { Add(s => s.m_OnCallRemovedDelegate = value); } remove { Remove(s => s.m_OnCallRemovedDelegate != null && s.m_OnCallRemovedDelegate.Equals(value)); } }
    }
    #endregion

    #region _IConferenceEvents
    [ComEventInterface(typeof(_IConferenceEvents), typeof(_IConferenceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IConferenceEvents_Event
    {
        event _IConferenceEvents_OnNewConferenceConnectionStateEventHandler OnNewConferenceConnectionState;
        event _IConferenceEvents_OnParticipantStateChangedEventHandler OnParticipantStateChanged;
        event _IConferenceEvents_OnParticipantLeaveConferenceEventHandler OnParticipantLeaveConference;
        event _IConferenceEvents_OnParticipantMediaStateChangedEventHandler OnParticipantMediaStateChanged;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IConferenceEvents_SinkHelper : _IConferenceEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _IConferenceEvents_OnNewConferenceConnectionStateEventHandler m_OnNewConferenceConnectionStateDelegate;
        public _IConferenceEvents_OnParticipantStateChangedEventHandler m_OnParticipantStateChangedDelegate;
        public _IConferenceEvents_OnParticipantLeaveConferenceEventHandler m_OnParticipantLeaveConferenceDelegate;
        public _IConferenceEvents_OnParticipantMediaStateChangedEventHandler m_OnParticipantMediaStateChangedDelegate;
        public void OnNewConferenceConnectionState(Conference pConference, DVConferenceConnectionState newState, DVConferenceConnectionReasonCode reasonCode) { if (m_OnNewConferenceConnectionStateDelegate != null) m_OnNewConferenceConnectionStateDelegate(pConference, newState, reasonCode); }
        public void OnParticipantStateChanged(Conference pConference, Participant pParticipant, DVParticipantState newState, DVParticipantReasonCode reasonCode) { if (m_OnParticipantStateChangedDelegate != null) m_OnParticipantStateChangedDelegate(pConference, pParticipant, newState, reasonCode); }
        public void OnParticipantLeaveConference(Conference pConference, Participant pParticipant) { if (m_OnParticipantLeaveConferenceDelegate != null) m_OnParticipantLeaveConferenceDelegate(pConference, pParticipant); }
        public void OnParticipantMediaStateChanged(Conference pConference, Participant pParticipant, DVParticipantMediaState newState, DVParticipantReasonCode reasonCode) { if (m_OnParticipantMediaStateChangedDelegate != null) m_OnParticipantMediaStateChangedDelegate(pConference, pParticipant, newState, reasonCode); }
    }

    internal sealed class _IConferenceEvents_EventProvider : _EventProvider<_IConferenceEvents_SinkHelper>, _IConferenceEvents_Event
    {
        public _IConferenceEvents_EventProvider(object A_1) : base(A_1, typeof(_IConferenceEvents).GUID) { }
        public event _IConferenceEvents_OnNewConferenceConnectionStateEventHandler OnNewConferenceConnectionState { add { Add(s => s.m_OnNewConferenceConnectionStateDelegate = value); } remove { Remove(s => s.m_OnNewConferenceConnectionStateDelegate != null && s.m_OnNewConferenceConnectionStateDelegate.Equals(value)); } }
        public event _IConferenceEvents_OnParticipantStateChangedEventHandler OnParticipantStateChanged { add { Add(s => s.m_OnParticipantStateChangedDelegate = value); } remove { Remove(s => s.m_OnParticipantStateChangedDelegate != null && s.m_OnParticipantStateChangedDelegate.Equals(value)); } }
        public event _IConferenceEvents_OnParticipantLeaveConferenceEventHandler OnParticipantLeaveConference { add { Add(s => s.m_OnParticipantLeaveConferenceDelegate = value); } remove { Remove(s => s.m_OnParticipantLeaveConferenceDelegate != null && s.m_OnParticipantLeaveConferenceDelegate.Equals(value)); } }
        public event _IConferenceEvents_OnParticipantMediaStateChangedEventHandler OnParticipantMediaStateChanged { add { Add(s => s.m_OnParticipantMediaStateChangedDelegate = value); } remove { Remove(s => s.m_OnParticipantMediaStateChangedDelegate != null && s.m_OnParticipantMediaStateChangedDelegate.Equals(value)); } }
    }
    #endregion

    #region _IConferencesEvents
    [ComEventInterface(typeof(_IConferencesEvents), typeof(_IConferencesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IConferencesEvents_Event
    {
        event _IConferencesEvents_OnConferenceCreatedEventHandler OnConferenceCreated;
        event _IConferencesEvents_OnConferenceRemovedEventHandler OnConferenceRemoved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IConferencesEvents_SinkHelper : _IConferencesEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _IConferencesEvents_OnConferenceCreatedEventHandler m_OnConferenceCreatedDelegate;
        public _IConferencesEvents_OnConferenceRemovedEventHandler m_OnConferenceRemovedDelegate;
        public void OnConferenceCreated(Conference pConference) { if (m_OnConferenceCreatedDelegate != null) m_OnConferenceCreatedDelegate(pConference); }
        public void OnConferenceRemoved(Conference pConference) { if (m_OnConferenceRemovedDelegate != null) m_OnConferenceRemovedDelegate(pConference); }
    }

    internal sealed class _IConferencesEvents_EventProvider : _EventProvider<_IConferencesEvents_SinkHelper>, _IConferencesEvents_Event
    {
        public _IConferencesEvents_EventProvider(object A_1) : base(A_1, typeof(_IConferencesEvents).GUID) { }
        public event _IConferencesEvents_OnConferenceCreatedEventHandler OnConferenceCreated { add { Add(s => s.m_OnConferenceCreatedDelegate = value); } remove { Remove(s => s.m_OnConferenceCreatedDelegate != null && s.m_OnConferenceCreatedDelegate.Equals(value)); } }
        public event _IConferencesEvents_OnConferenceRemovedEventHandler OnConferenceRemoved { add { Add(s => s.m_OnConferenceRemovedDelegate = value); } remove { Remove(s => s.m_OnConferenceRemovedDelegate != null && s.m_OnConferenceRemovedDelegate.Equals(value)); } }
    }
    #endregion

    #region _IConferenceServicesEvents
    [ComEventInterface(typeof(_IConferenceServicesEvents), typeof(_IConferenceServicesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IConferenceServicesEvents_Event
    {
        event _IConferenceServicesEvents_OnConferenceServiceCreatedEventHandler OnConferenceServiceCreated;
        event _IConferenceServicesEvents_OnConferenceServiceRemovedEventHandler OnConferenceServiceRemoved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IConferenceServicesEvents_SinkHelper : _IConferenceServicesEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _IConferenceServicesEvents_OnConferenceServiceCreatedEventHandler m_OnConferenceServiceCreatedDelegate;
        public _IConferenceServicesEvents_OnConferenceServiceRemovedEventHandler m_OnConferenceServiceRemovedDelegate;
        public void OnConferenceServiceCreated(ConferenceService pConferenceService) { if (m_OnConferenceServiceCreatedDelegate != null) m_OnConferenceServiceCreatedDelegate(pConferenceService); }
        public void OnConferenceServiceRemoved(ConferenceService pConferenceService) { if (m_OnConferenceServiceRemovedDelegate != null) m_OnConferenceServiceRemovedDelegate(pConferenceService); }
    }

    internal sealed class _IConferenceServicesEvents_EventProvider : _EventProvider<_IConferenceServicesEvents_SinkHelper>, _IConferenceServicesEvents_Event
    {
        public _IConferenceServicesEvents_EventProvider(object A_1) : base(A_1, typeof(_IConferenceServicesEvents).GUID) { }
        public event _IConferenceServicesEvents_OnConferenceServiceCreatedEventHandler OnConferenceServiceCreated { add { Add(s => s.m_OnConferenceServiceCreatedDelegate = value); } remove { Remove(s => s.m_OnConferenceServiceCreatedDelegate != null && s.m_OnConferenceServiceCreatedDelegate.Equals(value)); } }
        public event _IConferenceServicesEvents_OnConferenceServiceRemovedEventHandler OnConferenceServiceRemoved { add { Add(s => s.m_OnConferenceServiceRemovedDelegate = value); } remove { Remove(s => s.m_OnConferenceServiceRemovedDelegate != null && s.m_OnConferenceServiceRemovedDelegate.Equals(value)); } }
    }
    #endregion

    #region _IEndpointEvents
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnSIPRegistrationStateEventHandler([In] DVSIPRegistrationState newState, [In] DVSIPRegistrationReasonCode reasonCode, [In] int SIPResponseCode, [In, MarshalAs(UnmanagedType.BStr)] string pCertificate, [In, MarshalAs(UnmanagedType.BStr)] string stsURI);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnNetworkingStateEventHandler([In] DVNetworkingState newState, [In] DVNetworkingReasonCode reasonCode, [In, MarshalAs(UnmanagedType.BStr)] string contactUrl, [In, MarshalAs(UnmanagedType.BStr)] string secureContactUrl, [In, MarshalAs(UnmanagedType.BStr)] string currentSipProxy);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnIncomingCallAsinEventHandler([In, MarshalAs(UnmanagedType.Interface)] Call pCall, [In, Optional, MarshalAs(UnmanagedType.Struct)] object pConference);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnIncomingInvitationToConferenceEventHandler([In, MarshalAs(UnmanagedType.Interface)] Conference pConference, [In, MarshalAs(UnmanagedType.Interface)] Call pCorrelatedCall, [In, MarshalAs(UnmanagedType.BStr)] string bstrInvitationFromURI, [In, MarshalAs(UnmanagedType.BStr)] string bstrInvitationFromDisplName, [In] DVParticipantMediaMode enumInvitationFromMediaMode);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnCalledIntoConferenceEventHandler([In, MarshalAs(UnmanagedType.Interface)] Conference pConference, [In, MarshalAs(UnmanagedType.Interface)] Call pCall);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnCallLogRecordUpdatedEventHandler([In] long recID, [In, MarshalAs(UnmanagedType.Interface)] CallInfo pCallInfo);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnCallLogRecordsDeletedEventHandler([In, MarshalAs(UnmanagedType.Struct)] object arrayOfIDs);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnOffHookEventHandler([In, MarshalAs(UnmanagedType.BStr)] string dialString);
    [ComVisible(false)]
    public delegate void _IEndpointEvents_OnCertificateRetrievalStateEventHandler([In] DVCertificateRetrievalState State, [In] DVCertificateRetrievalReasonCode reasonCode, [In, MarshalAs(UnmanagedType.BStr)] string privateKey, [In, MarshalAs(UnmanagedType.BStr)] string certificate);
    [ComEventInterface(typeof(_IEndpointEvents), typeof(_IEndpointEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IEndpointEvents_Event
    {
        event _IEndpointEvents_OnSIPRegistrationStateEventHandler OnSIPRegistrationState;
        event _IEndpointEvents_OnFirewallTraversalStateEventHandler OnFirewallTraversalState;
        event _IEndpointEvents_OnIncomingCallEventHandler OnIncomingCall;
        event _IEndpointEvents_OnNetworkingStateEventHandler OnNetworkingState;
        event _IEndpointEvents_OnNewCallAllowedStateEventHandler OnNewCallAllowedState;
        event _IEndpointEvents_OnDeviceAvailabilityChangedEventHandler OnDeviceAvailabilityChanged;
        event _IEndpointEvents_OnDeviceSelectionChangedEventHandler OnDeviceSelectionChanged;
        event _IEndpointEvents_OnIncomingCSTASessionEventHandler OnIncomingCSTASession;
        event _IEndpointEvents_OnOutgoingCallEventHandler OnOutgoingCall;
        event _IEndpointEvents_OnIncomingCallAsinEventHandler OnIncomingCallAsin;
        event _IEndpointEvents_OnAudioInputVolumeChangedEventHandler OnAudioInputVolumeChanged;
        event _IEndpointEvents_OnAudioOutputVolumeChangedEventHandler OnAudioOutputVolumeChanged;
        event _IEndpointEvents_OnRingingVolumeChangedEventHandler OnRingingVolumeChanged;
        event _IEndpointEvents_OnNewConferenceAllowedStateEventHandler OnNewConferenceAllowedState;
        event _IEndpointEvents_OnIncomingInvitationToConferenceEventHandler OnIncomingInvitationToConference;
        event _IEndpointEvents_OnCalledIntoConferenceEventHandler OnCalledIntoConference;
        event _IEndpointEvents_OnReceivedCallFromConferenceEventHandler OnReceivedCallFromConference;
        event _IEndpointEvents_OnConferenceServiceProvisionedEventHandler OnConferenceServiceProvisioned;
        event _IEndpointEvents_OnCallLogRecordCreatedEventHandler OnCallLogRecordCreated;
        event _IEndpointEvents_OnCallLogRecordUpdatedEventHandler OnCallLogRecordUpdated;
        event _IEndpointEvents_OnCallLogRecordsDeletedEventHandler OnCallLogRecordsDeleted;
        event _IEndpointEvents_OnOffHookEventHandler OnOffHook;
        event _IEndpointEvents_OnAudioMuteEventHandler OnAudioMute;
        event _IEndpointEvents_OnCertificateRetrievalStateEventHandler OnCertificateRetrievalState;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IEndpointEvents_SinkHelper : _IEndpointEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _IEndpointEvents_OnSIPRegistrationStateEventHandler m_OnSIPRegistrationStateDelegate;
        public _IEndpointEvents_OnFirewallTraversalStateEventHandler m_OnFirewallTraversalStateDelegate;
        public _IEndpointEvents_OnIncomingCallEventHandler m_OnIncomingCallDelegate;
        public _IEndpointEvents_OnNetworkingStateEventHandler m_OnNetworkingStateDelegate;
        public _IEndpointEvents_OnNewCallAllowedStateEventHandler m_OnNewCallAllowedStateDelegate;
        public _IEndpointEvents_OnDeviceAvailabilityChangedEventHandler m_OnDeviceAvailabilityChangedDelegate;
        public _IEndpointEvents_OnDeviceSelectionChangedEventHandler m_OnDeviceSelectionChangedDelegate;
        public _IEndpointEvents_OnIncomingCSTASessionEventHandler m_OnIncomingCSTASessionDelegate;
        public _IEndpointEvents_OnOutgoingCallEventHandler m_OnOutgoingCallDelegate;
        public _IEndpointEvents_OnIncomingCallAsinEventHandler m_OnIncomingCallAsinDelegate;
        public _IEndpointEvents_OnAudioInputVolumeChangedEventHandler m_OnAudioInputVolumeChangedDelegate;
        public _IEndpointEvents_OnAudioOutputVolumeChangedEventHandler m_OnAudioOutputVolumeChangedDelegate;
        public _IEndpointEvents_OnRingingVolumeChangedEventHandler m_OnRingingVolumeChangedDelegate;
        public _IEndpointEvents_OnNewConferenceAllowedStateEventHandler m_OnNewConferenceAllowedStateDelegate;
        public _IEndpointEvents_OnIncomingInvitationToConferenceEventHandler m_OnIncomingInvitationToConferenceDelegate;
        public _IEndpointEvents_OnCalledIntoConferenceEventHandler m_OnCalledIntoConferenceDelegate;
        public _IEndpointEvents_OnReceivedCallFromConferenceEventHandler m_OnReceivedCallFromConferenceDelegate;
        public _IEndpointEvents_OnConferenceServiceProvisionedEventHandler m_OnConferenceServiceProvisionedDelegate;
        public _IEndpointEvents_OnCallLogRecordCreatedEventHandler m_OnCallLogRecordCreatedDelegate;
        public _IEndpointEvents_OnCallLogRecordUpdatedEventHandler m_OnCallLogRecordUpdatedDelegate;
        public _IEndpointEvents_OnCallLogRecordsDeletedEventHandler m_OnCallLogRecordsDeletedDelegate;
        public _IEndpointEvents_OnOffHookEventHandler m_OnOffHookDelegate;
        public _IEndpointEvents_OnAudioMuteEventHandler m_OnAudioMuteDelegate;
        public _IEndpointEvents_OnCertificateRetrievalStateEventHandler m_OnCertificateRetrievalStateDelegate;
        public void OnSIPRegistrationState(DVSIPRegistrationState newState, DVSIPRegistrationReasonCode reasonCode, int SIPResponseCode, string pCertificate, string stsURI) { if (m_OnSIPRegistrationStateDelegate != null) m_OnSIPRegistrationStateDelegate(newState, reasonCode, SIPResponseCode, pCertificate, stsURI); }
        public void OnFirewallTraversalState(DVFirewallTraversalState newState, DVFirewallTraversalReasonCode reasonCode, DVFirewallType firewallType) { if (m_OnFirewallTraversalStateDelegate != null) m_OnFirewallTraversalStateDelegate(newState, reasonCode, firewallType); }
        public void OnIncomingCall(Call pCall, object pConference) { if (m_OnIncomingCallDelegate != null) m_OnIncomingCallDelegate(pCall, pConference); }
        public void OnNetworkingState(DVNetworkingState newState, DVNetworkingReasonCode reasonCode, string contactUrl, string secureContactUrl, string currentSipProxy) { if (m_OnNetworkingStateDelegate != null) m_OnNetworkingStateDelegate(newState, reasonCode, contactUrl, secureContactUrl, currentSipProxy); }
        public void OnNewCallAllowedState(bool newState, DVNewCallAllowedReasonCode reasonCode) { if (m_OnNewCallAllowedStateDelegate != null) m_OnNewCallAllowedStateDelegate(newState, reasonCode); }
        public void OnDeviceAvailabilityChanged() { if (m_OnDeviceAvailabilityChangedDelegate != null) m_OnDeviceAvailabilityChangedDelegate(); }
        public void OnDeviceSelectionChanged() { if (m_OnDeviceSelectionChangedDelegate != null) m_OnDeviceSelectionChangedDelegate(); }
        public void OnIncomingCSTASession(CSTASession pCSTASession) { if (m_OnIncomingCSTASessionDelegate != null) m_OnIncomingCSTASessionDelegate(pCSTASession); }
        public void OnOutgoingCall(Call pCall) { if (m_OnOutgoingCallDelegate != null) m_OnOutgoingCallDelegate(pCall); }
        public void OnIncomingCallAsin(Call pCall, object pConference) { if (m_OnIncomingCallAsinDelegate != null) m_OnIncomingCallAsinDelegate(pCall, pConference); }
        public void OnAudioInputVolumeChanged(int newVal) { if (m_OnAudioInputVolumeChangedDelegate != null) m_OnAudioInputVolumeChangedDelegate(newVal); }
        public void OnAudioOutputVolumeChanged(int newVal) { if (m_OnAudioOutputVolumeChangedDelegate != null) m_OnAudioOutputVolumeChangedDelegate(newVal); }
        public void OnRingingVolumeChanged(int newVal) { if (m_OnRingingVolumeChangedDelegate != null) m_OnRingingVolumeChangedDelegate(newVal); }
        public void OnNewConferenceAllowedState(bool newState, DVNewConferenceAllowedReasonCode reasonCode) { if (m_OnNewConferenceAllowedStateDelegate != null) m_OnNewConferenceAllowedStateDelegate(newState, reasonCode); }
        public void OnIncomingInvitationToConference(Conference pConference, Call pCorrelatedCall, string bstrInvitationFromURI, string bstrInvitationFromDisplName, DVParticipantMediaMode enumInvitationFromMediaMode) { if (m_OnIncomingInvitationToConferenceDelegate != null) m_OnIncomingInvitationToConferenceDelegate(pConference, pCorrelatedCall, bstrInvitationFromURI, bstrInvitationFromDisplName, enumInvitationFromMediaMode); }
        public void OnCalledIntoConference(Conference pConference, Call pCall) { if (m_OnCalledIntoConferenceDelegate != null) m_OnCalledIntoConferenceDelegate(pConference, pCall); }
        public void OnReceivedCallFromConference(Conference pConference) { if (m_OnReceivedCallFromConferenceDelegate != null) m_OnReceivedCallFromConferenceDelegate(pConference); }
        public void OnConferenceServiceProvisioned(ConferenceService pConfSvc) { if (m_OnConferenceServiceProvisionedDelegate != null) m_OnConferenceServiceProvisionedDelegate(pConfSvc); }
        public void OnCallLogRecordCreated(long recID, CallInfo pCallInfo) { if (m_OnCallLogRecordCreatedDelegate != null) m_OnCallLogRecordCreatedDelegate(recID, pCallInfo); }
        public void OnCallLogRecordUpdated(long recID, CallInfo pCallInfo) { if (m_OnCallLogRecordUpdatedDelegate != null) m_OnCallLogRecordUpdatedDelegate(recID, pCallInfo); }
        public void OnCallLogRecordsDeleted(object arrayOfIDs) { if (m_OnCallLogRecordsDeletedDelegate != null) m_OnCallLogRecordsDeletedDelegate(arrayOfIDs); }
        public void OnOffHook(string dialString) { if (m_OnOffHookDelegate != null) m_OnOffHookDelegate(dialString); }
        public void OnAudioMute(bool bMuted) { if (m_OnAudioMuteDelegate != null) m_OnAudioMuteDelegate(bMuted); }
        public void OnCertificateRetrievalState(DVCertificateRetrievalState State, DVCertificateRetrievalReasonCode reasonCode, string privateKey, string certificate) { if (m_OnCertificateRetrievalStateDelegate != null) m_OnCertificateRetrievalStateDelegate(State, reasonCode, privateKey, certificate); }
    }

    internal sealed class _IEndpointEvents_EventProvider : _EventProvider<_IEndpointEvents_SinkHelper>, _IEndpointEvents_Event
    {
        public _IEndpointEvents_EventProvider(object A_1) : base(A_1, typeof(_IEndpointEvents).GUID) { }
        public event _IEndpointEvents_OnSIPRegistrationStateEventHandler OnSIPRegistrationState { add { Add(s => s.m_OnSIPRegistrationStateDelegate = value); } remove { Remove(s => s.m_OnSIPRegistrationStateDelegate != null && s.m_OnSIPRegistrationStateDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnFirewallTraversalStateEventHandler OnFirewallTraversalState { add { Add(s => s.m_OnFirewallTraversalStateDelegate = value); } remove { Remove(s => s.m_OnFirewallTraversalStateDelegate != null && s.m_OnFirewallTraversalStateDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnIncomingCallEventHandler OnIncomingCall { add { Add(s => s.m_OnIncomingCallDelegate = value); } remove { Remove(s => s.m_OnIncomingCallDelegate != null && s.m_OnIncomingCallDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnNetworkingStateEventHandler OnNetworkingState { add { Add(s => s.m_OnNetworkingStateDelegate = value); } remove { Remove(s => s.m_OnNetworkingStateDelegate != null && s.m_OnNetworkingStateDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnNewCallAllowedStateEventHandler OnNewCallAllowedState { add { Add(s => s.m_OnNewCallAllowedStateDelegate = value); } remove { Remove(s => s.m_OnNewCallAllowedStateDelegate != null && s.m_OnNewCallAllowedStateDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnDeviceAvailabilityChangedEventHandler OnDeviceAvailabilityChanged { add { Add(s => s.m_OnDeviceAvailabilityChangedDelegate = value); } remove { Remove(s => s.m_OnDeviceAvailabilityChangedDelegate != null && s.m_OnDeviceAvailabilityChangedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnDeviceSelectionChangedEventHandler OnDeviceSelectionChanged { add { Add(s => s.m_OnDeviceSelectionChangedDelegate = value); } remove { Remove(s => s.m_OnDeviceSelectionChangedDelegate != null && s.m_OnDeviceSelectionChangedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnIncomingCSTASessionEventHandler OnIncomingCSTASession { add { Add(s => s.m_OnIncomingCSTASessionDelegate = value); } remove { Remove(s => s.m_OnIncomingCSTASessionDelegate != null && s.m_OnIncomingCSTASessionDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnOutgoingCallEventHandler OnOutgoingCall { add { Add(s => s.m_OnOutgoingCallDelegate = value); } remove { Remove(s => s.m_OnOutgoingCallDelegate != null && s.m_OnOutgoingCallDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnIncomingCallAsinEventHandler OnIncomingCallAsin { add { Add(s => s.m_OnIncomingCallAsinDelegate = value); } remove { Remove(s => s.m_OnIncomingCallAsinDelegate != null && s.m_OnIncomingCallAsinDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnAudioInputVolumeChangedEventHandler OnAudioInputVolumeChanged { add { Add(s => s.m_OnAudioInputVolumeChangedDelegate = value); } remove { Remove(s => s.m_OnAudioInputVolumeChangedDelegate != null && s.m_OnAudioInputVolumeChangedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnAudioOutputVolumeChangedEventHandler OnAudioOutputVolumeChanged { add { Add(s => s.m_OnAudioOutputVolumeChangedDelegate = value); } remove { Remove(s => s.m_OnAudioOutputVolumeChangedDelegate != null && s.m_OnAudioOutputVolumeChangedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnRingingVolumeChangedEventHandler OnRingingVolumeChanged { add { Add(s => s.m_OnRingingVolumeChangedDelegate = value); } remove { Remove(s => s.m_OnRingingVolumeChangedDelegate != null && s.m_OnRingingVolumeChangedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnNewConferenceAllowedStateEventHandler OnNewConferenceAllowedState { add { Add(s => s.m_OnNewConferenceAllowedStateDelegate = value); } remove { Remove(s => s.m_OnNewConferenceAllowedStateDelegate != null && s.m_OnNewConferenceAllowedStateDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnIncomingInvitationToConferenceEventHandler OnIncomingInvitationToConference { add { Add(s => s.m_OnIncomingInvitationToConferenceDelegate = value); } remove { Remove(s => s.m_OnIncomingInvitationToConferenceDelegate != null && s.m_OnIncomingInvitationToConferenceDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnCalledIntoConferenceEventHandler OnCalledIntoConference { add { Add(s => s.m_OnCalledIntoConferenceDelegate = value); } remove { Remove(s => s.m_OnCalledIntoConferenceDelegate != null && s.m_OnCalledIntoConferenceDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnReceivedCallFromConferenceEventHandler OnReceivedCallFromConference { add { Add(s => s.m_OnReceivedCallFromConferenceDelegate = value); } remove { Remove(s => s.m_OnReceivedCallFromConferenceDelegate != null && s.m_OnReceivedCallFromConferenceDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnConferenceServiceProvisionedEventHandler OnConferenceServiceProvisioned { add { Add(s => s.m_OnConferenceServiceProvisionedDelegate = value); } remove { Remove(s => s.m_OnConferenceServiceProvisionedDelegate != null && s.m_OnConferenceServiceProvisionedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnCallLogRecordCreatedEventHandler OnCallLogRecordCreated { add { Add(s => s.m_OnCallLogRecordCreatedDelegate = value); } remove { Remove(s => s.m_OnCallLogRecordCreatedDelegate != null && s.m_OnCallLogRecordCreatedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnCallLogRecordUpdatedEventHandler OnCallLogRecordUpdated { add { Add(s => s.m_OnCallLogRecordUpdatedDelegate = value); } remove { Remove(s => s.m_OnCallLogRecordUpdatedDelegate != null && s.m_OnCallLogRecordUpdatedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnCallLogRecordsDeletedEventHandler OnCallLogRecordsDeleted { add { Add(s => s.m_OnCallLogRecordsDeletedDelegate = value); } remove { Remove(s => s.m_OnCallLogRecordsDeletedDelegate != null && s.m_OnCallLogRecordsDeletedDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnOffHookEventHandler OnOffHook { add { Add(s => s.m_OnOffHookDelegate = value); } remove { Remove(s => s.m_OnOffHookDelegate != null && s.m_OnOffHookDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnAudioMuteEventHandler OnAudioMute { add { Add(s => s.m_OnAudioMuteDelegate = value); } remove { Remove(s => s.m_OnAudioMuteDelegate != null && s.m_OnAudioMuteDelegate.Equals(value)); } }
        public event _IEndpointEvents_OnCertificateRetrievalStateEventHandler OnCertificateRetrievalState { add { Add(s => s.m_OnCertificateRetrievalStateDelegate = value); } remove { Remove(s => s.m_OnCertificateRetrievalStateDelegate != null && s.m_OnCertificateRetrievalStateDelegate.Equals(value)); } }
    }
    #endregion

    #region _ILDAPSettingsEvents
    [ComEventInterface(typeof(_ILDAPSettingsEvents), typeof(_ILDAPSettingsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ILDAPSettingsEvents_Event
    {
        event _ILDAPSettingsEvents_OnLDAPRefreshStateEventHandler OnLDAPRefreshState;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILDAPSettingsEvents_SinkHelper : _ILDAPSettingsEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _ILDAPSettingsEvents_OnLDAPRefreshStateEventHandler m_OnLDAPRefreshStateDelegate;
        public void OnLDAPRefreshState(DVLdapStatus RefreshStatus, System.DateTime RefreshTime) { if (m_OnLDAPRefreshStateDelegate != null) m_OnLDAPRefreshStateDelegate(RefreshStatus, RefreshTime); }
    }

    internal sealed class _ILDAPSettingsEvents_EventProvider : _EventProvider<_ILDAPSettingsEvents_SinkHelper>, _ILDAPSettingsEvents_Event
    {
        public _ILDAPSettingsEvents_EventProvider(object A_1) : base(A_1, typeof(_ILDAPSettingsEvents).GUID) { }
        public event _ILDAPSettingsEvents_OnLDAPRefreshStateEventHandler OnLDAPRefreshState { add { Add(s => s.m_OnLDAPRefreshStateDelegate = value); } remove { Remove(s => s.m_OnLDAPRefreshStateDelegate != null && s.m_OnLDAPRefreshStateDelegate.Equals(value)); } }
    }
    #endregion

    #region _IParticipantsEvents
    [ComVisible(false)]
    public delegate void _IParticipantsEvents_OnParticipantRemovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Conference pConference, [In, MarshalAs(UnmanagedType.Interface)] Participant pParticipant);
    [ComEventInterface(typeof(_IParticipantsEvents), typeof(_IParticipantsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IParticipantsEvents_Event
    {
        event _IParticipantsEvents_OnParticipantCreatedEventHandler OnParticipantCreated;
        event _IParticipantsEvents_OnParticipantRemovedEventHandler OnParticipantRemoved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IParticipantsEvents_SinkHelper : _IParticipantsEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _IParticipantsEvents_OnParticipantCreatedEventHandler m_OnParticipantCreatedDelegate;
        public _IParticipantsEvents_OnParticipantRemovedEventHandler m_OnParticipantRemovedDelegate;
        public void OnParticipantCreated(Conference pConference, Participant pParticipant, DVParticipantState State, DVParticipantReasonCode reasonCode) { if (m_OnParticipantCreatedDelegate != null) m_OnParticipantCreatedDelegate(pConference, pParticipant, State, reasonCode); }
        public void OnParticipantRemoved(Conference pConference, Participant pParticipant) { if (m_OnParticipantRemovedDelegate != null) m_OnParticipantRemovedDelegate(pConference, pParticipant); }
    }

    internal sealed class _IParticipantsEvents_EventProvider : _EventProvider<_IParticipantsEvents_SinkHelper>, _IParticipantsEvents_Event
    {
        public _IParticipantsEvents_EventProvider(object A_1) : base(A_1, typeof(_IParticipantsEvents).GUID) { }
        public event _IParticipantsEvents_OnParticipantCreatedEventHandler OnParticipantCreated { add { Add(s => s.m_OnParticipantCreatedDelegate = value); } remove { Remove(s => s.m_OnParticipantCreatedDelegate != null && s.m_OnParticipantCreatedDelegate.Equals(value)); } }
        public event _IParticipantsEvents_OnParticipantRemovedEventHandler OnParticipantRemoved { add { Add(s => s.m_OnParticipantRemovedDelegate = value); } remove { Remove(s => s.m_OnParticipantRemovedDelegate != null && s.m_OnParticipantRemovedDelegate.Equals(value)); } }
    }
    #endregion

    #region _IWindowHandlesEvents
    [ComEventInterface(typeof(_IWindowHandlesEvents), typeof(_IWindowHandlesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IWindowHandlesEvents_Event
    {
        event _IWindowHandlesEvents_OnWindowHandleAddedEventHandler OnWindowHandleAdded;
        event _IWindowHandlesEvents_OnWindowHandleRemovedEventHandler OnWindowHandleRemoved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IWindowHandlesEvents_SinkHelper : _IWindowHandlesEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _IWindowHandlesEvents_OnWindowHandleAddedEventHandler m_OnWindowHandleAddedDelegate;
        public _IWindowHandlesEvents_OnWindowHandleRemovedEventHandler m_OnWindowHandleRemovedDelegate;
        public void OnWindowHandleAdded(int WindowHandle) { if (m_OnWindowHandleAddedDelegate != null) m_OnWindowHandleAddedDelegate(WindowHandle); }
        public void OnWindowHandleRemoved(int WindowHandle) { if (m_OnWindowHandleRemovedDelegate != null) m_OnWindowHandleRemovedDelegate(WindowHandle); }
    }

    internal sealed class _IWindowHandlesEvents_EventProvider : _EventProvider<_IWindowHandlesEvents_SinkHelper>, _IWindowHandlesEvents_Event
    {
        public _IWindowHandlesEvents_EventProvider(object A_1) : base(A_1, typeof(_IWindowHandlesEvents).GUID) { }
        public event _IWindowHandlesEvents_OnWindowHandleAddedEventHandler OnWindowHandleAdded { add { Add(s => s.m_OnWindowHandleAddedDelegate = value); } remove { Remove(s => s.m_OnWindowHandleAddedDelegate != null && s.m_OnWindowHandleAddedDelegate.Equals(value)); } }
        public event _IWindowHandlesEvents_OnWindowHandleRemovedEventHandler OnWindowHandleRemoved { add { Add(s => s.m_OnWindowHandleRemovedDelegate = value); } remove { Remove(s => s.m_OnWindowHandleRemovedDelegate != null && s.m_OnWindowHandleRemovedDelegate.Equals(value)); } }
    }
    #endregion

    #region _ICSTASessionEvents
    [ComVisible(false)]
    public delegate void _ICSTASessionEvents_OnIncomingResponseEventHandler([In, MarshalAs(UnmanagedType.Interface)] CSTASession pCSTASession, [In] int responseID, [In, MarshalAs(UnmanagedType.BStr)] string request, [In, MarshalAs(UnmanagedType.BStr)] string response);
    [ComEventInterface(typeof(_ICSTASessionEvents), typeof(_ICSTASessionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICSTASessionEvents_Event
    {
        event _ICSTASessionEvents_OnCSTASessionStateEventHandler OnCSTASessionState;
        event _ICSTASessionEvents_OnIncomingRequestEventHandler OnIncomingRequest;
        event _ICSTASessionEvents_OnIncomingRequestTimeoutEventHandler OnIncomingRequestTimeout;
        event _ICSTASessionEvents_OnIncomingResponseEventHandler OnIncomingResponse;
        event _ICSTASessionEvents_OnIncomingResponseFailureEventHandler OnIncomingResponseFailure;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICSTASessionEvents_SinkHelper : _ICSTASessionEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _ICSTASessionEvents_OnCSTASessionStateEventHandler m_OnCSTASessionStateDelegate;
        public _ICSTASessionEvents_OnIncomingRequestEventHandler m_OnIncomingRequestDelegate;
        public _ICSTASessionEvents_OnIncomingRequestTimeoutEventHandler m_OnIncomingRequestTimeoutDelegate;
        public _ICSTASessionEvents_OnIncomingResponseEventHandler m_OnIncomingResponseDelegate;
        public _ICSTASessionEvents_OnIncomingResponseFailureEventHandler m_OnIncomingResponseFailureDelegate;
        public void OnCSTASessionState(CSTASession pCSTASession, CSTASessionState newState, DVCSTAReasonCode reasonCode) { if (m_OnCSTASessionStateDelegate != null) m_OnCSTASessionStateDelegate(pCSTASession, newState, reasonCode); }
        public void OnIncomingRequest(CSTASession pCSTASession, int requestID, string request) { if (m_OnIncomingRequestDelegate != null) m_OnIncomingRequestDelegate(pCSTASession, requestID, request); }
        public void OnIncomingRequestTimeout(CSTASession pCSTASession, int requestID, string request) { if (m_OnIncomingRequestTimeoutDelegate != null) m_OnIncomingRequestTimeoutDelegate(pCSTASession, requestID, request); }
        public void OnIncomingResponse(CSTASession pCSTASession, int responseID, string request, string response) { if (m_OnIncomingResponseDelegate != null) m_OnIncomingResponseDelegate(pCSTASession, responseID, request, response); }
        public void OnIncomingResponseFailure(CSTASession pCSTASession, int requestID, string request, int SIPResultCode) { if (m_OnIncomingResponseFailureDelegate != null) m_OnIncomingResponseFailureDelegate(pCSTASession, requestID, request, SIPResultCode); }
    }

    internal sealed class _ICSTASessionEvents_EventProvider : _EventProvider<_ICSTASessionEvents_SinkHelper>, _ICSTASessionEvents_Event
    {
        public _ICSTASessionEvents_EventProvider(object A_1) : base(A_1, typeof(_ICSTASessionEvents).GUID) { }
        public event _ICSTASessionEvents_OnCSTASessionStateEventHandler OnCSTASessionState { add { Add(s => s.m_OnCSTASessionStateDelegate = value); } remove { Remove(s => s.m_OnCSTASessionStateDelegate != null && s.m_OnCSTASessionStateDelegate.Equals(value)); } }
        public event _ICSTASessionEvents_OnIncomingRequestEventHandler OnIncomingRequest { add { Add(s => s.m_OnIncomingRequestDelegate = value); } remove { Remove(s => s.m_OnIncomingRequestDelegate != null && s.m_OnIncomingRequestDelegate.Equals(value)); } }
        public event _ICSTASessionEvents_OnIncomingRequestTimeoutEventHandler OnIncomingRequestTimeout { add { Add(s => s.m_OnIncomingRequestTimeoutDelegate = value); } remove { Remove(s => s.m_OnIncomingRequestTimeoutDelegate != null && s.m_OnIncomingRequestTimeoutDelegate.Equals(value)); } }
        public event _ICSTASessionEvents_OnIncomingResponseEventHandler OnIncomingResponse { add { Add(s => s.m_OnIncomingResponseDelegate = value); } remove { Remove(s => s.m_OnIncomingResponseDelegate != null && s.m_OnIncomingResponseDelegate.Equals(value)); } }
        public event _ICSTASessionEvents_OnIncomingResponseFailureEventHandler OnIncomingResponseFailure { add { Add(s => s.m_OnIncomingResponseFailureDelegate = value); } remove { Remove(s => s.m_OnIncomingResponseFailureDelegate != null && s.m_OnIncomingResponseFailureDelegate.Equals(value)); } }
    }
    #endregion

    #region _ICSTASessionsEvents
    [ComEventInterface(typeof(_ICSTASessionsEvents), typeof(_ICSTASessionsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICSTASessionsEvents_Event
    {
        event _ICSTASessionsEvents_OnCSTASessionCreatedEventHandler OnCSTASessionCreated;
        event _ICSTASessionsEvents_OnCSTASessionRemovedEventHandler OnCSTASessionRemoved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICSTASessionsEvents_SinkHelper : _ICSTASessionsEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _ICSTASessionsEvents_OnCSTASessionCreatedEventHandler m_OnCSTASessionCreatedDelegate;
        public _ICSTASessionsEvents_OnCSTASessionRemovedEventHandler m_OnCSTASessionRemovedDelegate;
        public void OnCSTASessionCreated(CSTASession pSession) { if (m_OnCSTASessionCreatedDelegate != null) m_OnCSTASessionCreatedDelegate(pSession); }
        public void OnCSTASessionRemoved(CSTASession pSession) { if (m_OnCSTASessionRemovedDelegate != null) m_OnCSTASessionRemovedDelegate(pSession); }
    }

    internal sealed class _ICSTASessionsEvents_EventProvider : _EventProvider<_ICSTASessionsEvents_SinkHelper>, _ICSTASessionsEvents_Event
    {
        public _ICSTASessionsEvents_EventProvider(object A_1) : base(A_1, typeof(_ICSTASessionsEvents).GUID) { }
        public event _ICSTASessionsEvents_OnCSTASessionCreatedEventHandler OnCSTASessionCreated { add { Add(s => s.m_OnCSTASessionCreatedDelegate = value); } remove { Remove(s => s.m_OnCSTASessionCreatedDelegate != null && s.m_OnCSTASessionCreatedDelegate.Equals(value)); } }
        public event _ICSTASessionsEvents_OnCSTASessionRemovedEventHandler OnCSTASessionRemoved { add { Add(s => s.m_OnCSTASessionRemovedDelegate = value); } remove { Remove(s => s.m_OnCSTASessionRemovedDelegate != null && s.m_OnCSTASessionRemovedDelegate.Equals(value)); } }
    }
    #endregion

    #region _ISettingsEvents
    [ComEventInterface(typeof(_ISettingsEvents), typeof(_ISettingsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ISettingsEvents_Event
    {
        event _ISettingsEvents_OnSettingCreatedEventHandler OnSettingCreated;
        event _ISettingsEvents_OnSettingRemovedEventHandler OnSettingRemoved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISettingsEvents_SinkHelper : _ISettingsEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _ISettingsEvents_OnSettingCreatedEventHandler m_OnSettingCreatedDelegate;
        public _ISettingsEvents_OnSettingRemovedEventHandler m_OnSettingRemovedDelegate;
        public void OnSettingCreated(Setting pSetting) { if (m_OnSettingCreatedDelegate != null) m_OnSettingCreatedDelegate(pSetting); }
        public void OnSettingRemoved(Setting pSetting) { if (m_OnSettingRemovedDelegate != null) m_OnSettingRemovedDelegate(pSetting); }
    }

    internal sealed class _ISettingsEvents_EventProvider : _EventProvider<_ISettingsEvents_SinkHelper>, _ISettingsEvents_Event
    {
        public _ISettingsEvents_EventProvider(object A_1) : base(A_1, typeof(_ISettingsEvents).GUID) { }
        public event _ISettingsEvents_OnSettingCreatedEventHandler OnSettingCreated { add { Add(s => s.m_OnSettingCreatedDelegate = value); } remove { Remove(s => s.m_OnSettingCreatedDelegate != null && s.m_OnSettingCreatedDelegate.Equals(value)); } }
        public event _ISettingsEvents_OnSettingRemovedEventHandler OnSettingRemoved { add { Add(s => s.m_OnSettingRemovedDelegate = value); } remove { Remove(s => s.m_OnSettingRemovedDelegate != null && s.m_OnSettingRemovedDelegate.Equals(value)); } }
    }
    #endregion

    #region _IAddressBookEvents
    [ComEventInterface(typeof(_IAddressBookEvents), typeof(_IAddressBookEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IAddressBookEvents_Event
    {
        event _IAddressBookEvents_OnDirectoryUpdatedEventHandler OnDirectoryUpdated;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAddressBookEvents_SinkHelper : _IAddressBookEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public _IAddressBookEvents_OnDirectoryUpdatedEventHandler m_OnDirectoryUpdatedDelegate;
        public void OnDirectoryUpdated(Directory pDirectory) { if (m_OnDirectoryUpdatedDelegate != null) m_OnDirectoryUpdatedDelegate(pDirectory); }
    }

    internal sealed class _IAddressBookEvents_EventProvider : _EventProvider<_IAddressBookEvents_SinkHelper>, _IAddressBookEvents_Event
    {
        public _IAddressBookEvents_EventProvider(object A_1) : base(A_1, typeof(_IAddressBookEvents).GUID) { }
        public event _IAddressBookEvents_OnDirectoryUpdatedEventHandler OnDirectoryUpdated { add { Add(s => s.m_OnDirectoryUpdatedDelegate = value); } remove { Remove(s => s.m_OnDirectoryUpdatedDelegate != null && s.m_OnDirectoryUpdatedDelegate.Equals(value)); } }
    }
    #endregion
}
