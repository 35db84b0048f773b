namespace MOCLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    // Event side of the Messenger coclass, as tlbimp writes it for the source interface DMessengerEvents:
    // DMessengerEvents_Event (the events Messenger exposes), DMessengerEvents_SinkHelper (the sink advised
    // on the COM object's connection point) and DMessengerEvents_EventProvider (creates, advises and unadvises sinks).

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

    #region DMessengerEvents
    [ComEventInterface(typeof(DMessengerEvents), typeof(DMessengerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DMessengerEvents_Event
    {
        event DMessengerEvents_OnGroupAddedEventHandler OnGroupAdded;
        event DMessengerEvents_OnGroupRemovedEventHandler OnGroupRemoved;
        event DMessengerEvents_OnGroupNameChangedEventHandler OnGroupNameChanged;
        event DMessengerEvents_OnContactAddedToGroupEventHandler OnContactAddedToGroup;
        event DMessengerEvents_OnContactRemovedFromGroupEventHandler OnContactRemovedFromGroup;
        event DMessengerEvents_OnIMWindowCreatedEventHandler OnIMWindowCreated;
        event DMessengerEvents_OnIMWindowDestroyedEventHandler OnIMWindowDestroyed;
        event DMessengerEvents_OnIMWindowContactAddedEventHandler OnIMWindowContactAdded;
        event DMessengerEvents_OnIMWindowContactRemovedEventHandler OnIMWindowContactRemoved;
        event DMessengerEvents_OnAppShutdownEventHandler OnAppShutdown;
        event DMessengerEvents_OnSigninEventHandler OnSignin;
        event DMessengerEvents_OnSignoutEventHandler OnSignout;
        event DMessengerEvents_OnContactListAddEventHandler OnContactListAdd;
        event DMessengerEvents_OnContactListRemoveEventHandler OnContactListRemove;
        event DMessengerEvents_OnMyFriendlyNameChangeEventHandler OnMyFriendlyNameChange;
        event DMessengerEvents_OnMyStatusChangeEventHandler OnMyStatusChange;
        event DMessengerEvents_OnMyPhoneChangeEventHandler OnMyPhoneChange;
        event DMessengerEvents_OnMyPropertyChangeEventHandler OnMyPropertyChange;
        event DMessengerEvents_OnContactFriendlyNameChangeEventHandler OnContactFriendlyNameChange;
        event DMessengerEvents_OnContactStatusChangeEventHandler OnContactStatusChange;
        event DMessengerEvents_OnContactPropertyChangeEventHandler OnContactPropertyChange;
        event DMessengerEvents_OnContactBlockChangeEventHandler OnContactBlockChange;
        event DMessengerEvents_OnContactPagerChangeEventHandler OnContactPagerChange;
        event DMessengerEvents_OnContactPhoneChangeEventHandler OnContactPhoneChange;
        event DMessengerEvents_OnUnreadEmailChangeEventHandler OnUnreadEmailChange;
        event DMessengerEvents_OnContactResolvedEventHandler OnContactResolved;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DMessengerEvents_SinkHelper : DMessengerEvents, _IEventSinkHelper
    {
        public int m_dwCookie { get; set; }
        public DMessengerEvents_OnGroupAddedEventHandler m_OnGroupAddedDelegate;
        public DMessengerEvents_OnGroupRemovedEventHandler m_OnGroupRemovedDelegate;
        public DMessengerEvents_OnGroupNameChangedEventHandler m_OnGroupNameChangedDelegate;
        public DMessengerEvents_OnContactAddedToGroupEventHandler m_OnContactAddedToGroupDelegate;
        public DMessengerEvents_OnContactRemovedFromGroupEventHandler m_OnContactRemovedFromGroupDelegate;
        public DMessengerEvents_OnIMWindowCreatedEventHandler m_OnIMWindowCreatedDelegate;
        public DMessengerEvents_OnIMWindowDestroyedEventHandler m_OnIMWindowDestroyedDelegate;
        public DMessengerEvents_OnIMWindowContactAddedEventHandler m_OnIMWindowContactAddedDelegate;
        public DMessengerEvents_OnIMWindowContactRemovedEventHandler m_OnIMWindowContactRemovedDelegate;
        public DMessengerEvents_OnAppShutdownEventHandler m_OnAppShutdownDelegate;
        public DMessengerEvents_OnSigninEventHandler m_OnSigninDelegate;
        public DMessengerEvents_OnSignoutEventHandler m_OnSignoutDelegate;
        public DMessengerEvents_OnContactListAddEventHandler m_OnContactListAddDelegate;
        public DMessengerEvents_OnContactListRemoveEventHandler m_OnContactListRemoveDelegate;
        public DMessengerEvents_OnMyFriendlyNameChangeEventHandler m_OnMyFriendlyNameChangeDelegate;
        public DMessengerEvents_OnMyStatusChangeEventHandler m_OnMyStatusChangeDelegate;
        public DMessengerEvents_OnMyPhoneChangeEventHandler m_OnMyPhoneChangeDelegate;
        public DMessengerEvents_OnMyPropertyChangeEventHandler m_OnMyPropertyChangeDelegate;
        public DMessengerEvents_OnContactFriendlyNameChangeEventHandler m_OnContactFriendlyNameChangeDelegate;
        public DMessengerEvents_OnContactStatusChangeEventHandler m_OnContactStatusChangeDelegate;
        public DMessengerEvents_OnContactPropertyChangeEventHandler m_OnContactPropertyChangeDelegate;
        public DMessengerEvents_OnContactBlockChangeEventHandler m_OnContactBlockChangeDelegate;
        public DMessengerEvents_OnContactPagerChangeEventHandler m_OnContactPagerChangeDelegate;
        public DMessengerEvents_OnContactPhoneChangeEventHandler m_OnContactPhoneChangeDelegate;
        public DMessengerEvents_OnUnreadEmailChangeEventHandler m_OnUnreadEmailChangeDelegate;
        public DMessengerEvents_OnContactResolvedEventHandler m_OnContactResolvedDelegate;
        public void OnGroupAdded(int hr, object pMGroup) { if (m_OnGroupAddedDelegate != null) m_OnGroupAddedDelegate(hr, pMGroup); }
        public void OnGroupRemoved(int hr, object pMGroup) { if (m_OnGroupRemovedDelegate != null) m_OnGroupRemovedDelegate(hr, pMGroup); }
        public void OnGroupNameChanged(int hr, object pMGroup) { if (m_OnGroupNameChangedDelegate != null) m_OnGroupNameChangedDelegate(hr, pMGroup); }
        public void OnContactAddedToGroup(int hr, object pMGroup, object pMContact) { if (m_OnContactAddedToGroupDelegate != null) m_OnContactAddedToGroupDelegate(hr, pMGroup, pMContact); }
        public void OnContactRemovedFromGroup(int hr, object pMGroup, object pMContact) { if (m_OnContactRemovedFromGroupDelegate != null) m_OnContactRemovedFromGroupDelegate(hr, pMGroup, pMContact); }
        public void OnIMWindowCreated(object pIMWindow) { if (m_OnIMWindowCreatedDelegate != null) m_OnIMWindowCreatedDelegate(pIMWindow); }
        public void OnIMWindowDestroyed(object pIMWindow) { if (m_OnIMWindowDestroyedDelegate != null) m_OnIMWindowDestroyedDelegate(pIMWindow); }
        public void OnIMWindowContactAdded(object pContact, object pIMWindow) { if (m_OnIMWindowContactAddedDelegate != null) m_OnIMWindowContactAddedDelegate(pContact, pIMWindow); }
        public void OnIMWindowContactRemoved(object pContact, object pIMWindow) { if (m_OnIMWindowContactRemovedDelegate != null) m_OnIMWindowContactRemovedDelegate(pContact, pIMWindow); }
        public void OnAppShutdown() { if (m_OnAppShutdownDelegate != null) m_OnAppShutdownDelegate(); }
        public void OnSignin(int hr) { if (m_OnSigninDelegate != null) m_OnSigninDelegate(hr); }
        public void OnSignout() { if (m_OnSignoutDelegate != null) m_OnSignoutDelegate(); }
        public void OnContactListAdd(int hr, object pMContact) { if (m_OnContactListAddDelegate != null) m_OnContactListAddDelegate(hr, pMContact); }
        public void OnContactListRemove(int hr, object pMContact) { if (m_OnContactListRemoveDelegate != null) m_OnContactListRemoveDelegate(hr, pMContact); }
        public void OnMyFriendlyNameChange(int hr, string bstrPrevFriendlyName) { if (m_OnMyFriendlyNameChangeDelegate != null) m_OnMyFriendlyNameChangeDelegate(hr, bstrPrevFriendlyName); }
        public void OnMyStatusChange(int hr, MISTATUS mMyStatus) { if (m_OnMyStatusChangeDelegate != null) m_OnMyStatusChangeDelegate(hr, mMyStatus); }
        public void OnMyPhoneChange(MPHONE_TYPE PhoneType, string bstrNumber) { if (m_OnMyPhoneChangeDelegate != null) m_OnMyPhoneChangeDelegate(PhoneType, bstrNumber); }
        public void OnMyPropertyChange(int hr, MCONTACTPROPERTY ePropType, object vPropVal) { if (m_OnMyPropertyChangeDelegate != null) m_OnMyPropertyChangeDelegate(hr, ePropType, vPropVal); }
        public void OnContactFriendlyNameChange(int hr, object pMContact, string bstrPrevFriendlyName) { if (m_OnContactFriendlyNameChangeDelegate != null) m_OnContactFriendlyNameChangeDelegate(hr, pMContact, bstrPrevFriendlyName); }
        public void OnContactStatusChange(object pMContact, MISTATUS mStatus) { if (m_OnContactStatusChangeDelegate != null) m_OnContactStatusChangeDelegate(pMContact, mStatus); }
        public void OnContactPropertyChange(int hr, object pContact, MCONTACTPROPERTY ePropType, object vPropVal) { if (m_OnContactPropertyChangeDelegate != null) m_OnContactPropertyChangeDelegate(hr, pContact, ePropType, vPropVal); }
        public void OnContactBlockChange(int hr, object pContact, bool pBoolBlock) { if (m_OnContactBlockChangeDelegate != null) m_OnContactBlockChangeDelegate(hr, pContact, pBoolBlock); }
        public void OnContactPagerChange(int hr, object pContact, bool pBoolPage) { if (m_OnContactPagerChangeDelegate != null) m_OnContactPagerChangeDelegate(hr, pContact, pBoolPage); }
        public void OnContactPhoneChange(int hr, object pContact, MPHONE_TYPE PhoneType, string bstrNumber) { if (m_OnContactPhoneChangeDelegate != null) m_OnContactPhoneChangeDelegate(hr, pContact, PhoneType, bstrNumber); }
        public void OnUnreadEmailChange(MUAFOLDER mFolder, int cUnreadEmail, ref bool pBoolfEnableDefault) { if (m_OnUnreadEmailChangeDelegate != null) m_OnUnreadEmailChangeDelegate(mFolder, cUnreadEmail, ref pBoolfEnableDefault); }
        public void OnContactResolved(int hr, ADDRESS_TYPE AddressType, string bstrAddress, string bstrIMAddress) { if (m_OnContactResolvedDelegate != null) m_OnContactResolvedDelegate(hr, AddressType, bstrAddress, bstrIMAddress); }
    }

    internal sealed class DMessengerEvents_EventProvider : _EventProvider<DMessengerEvents_SinkHelper>, DMessengerEvents_Event
    {
        public DMessengerEvents_EventProvider(object A_1) : base(A_1, typeof(DMessengerEvents).GUID) { }
        public event DMessengerEvents_OnGroupAddedEventHandler OnGroupAdded { add { Add(s => s.m_OnGroupAddedDelegate = value); } remove { Remove(s => s.m_OnGroupAddedDelegate != null && s.m_OnGroupAddedDelegate.Equals(value)); } }
        public event DMessengerEvents_OnGroupRemovedEventHandler OnGroupRemoved { add { Add(s => s.m_OnGroupRemovedDelegate = value); } remove { Remove(s => s.m_OnGroupRemovedDelegate != null && s.m_OnGroupRemovedDelegate.Equals(value)); } }
        public event DMessengerEvents_OnGroupNameChangedEventHandler OnGroupNameChanged { add { Add(s => s.m_OnGroupNameChangedDelegate = value); } remove { Remove(s => s.m_OnGroupNameChangedDelegate != null && s.m_OnGroupNameChangedDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactAddedToGroupEventHandler OnContactAddedToGroup { add { Add(s => s.m_OnContactAddedToGroupDelegate = value); } remove { Remove(s => s.m_OnContactAddedToGroupDelegate != null && s.m_OnContactAddedToGroupDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactRemovedFromGroupEventHandler OnContactRemovedFromGroup { add { Add(s => s.m_OnContactRemovedFromGroupDelegate = value); } remove { Remove(s => s.m_OnContactRemovedFromGroupDelegate != null && s.m_OnContactRemovedFromGroupDelegate.Equals(value)); } }
        public event DMessengerEvents_OnIMWindowCreatedEventHandler OnIMWindowCreated { add { Add(s => s.m_OnIMWindowCreatedDelegate = value); } remove { Remove(s => s.m_OnIMWindowCreatedDelegate != null && s.m_OnIMWindowCreatedDelegate.Equals(value)); } }
        public event DMessengerEvents_OnIMWindowDestroyedEventHandler OnIMWindowDestroyed { add { Add(s => s.m_OnIMWindowDestroyedDelegate = value); } remove { Remove(s => s.m_OnIMWindowDestroyedDelegate != null && s.m_OnIMWindowDestroyedDelegate.Equals(value)); } }
        public event DMessengerEvents_OnIMWindowContactAddedEventHandler OnIMWindowContactAdded { add { Add(s => s.m_OnIMWindowContactAddedDelegate = value); } remove { Remove(s => s.m_OnIMWindowContactAddedDelegate != null && s.m_OnIMWindowContactAddedDelegate.Equals(value)); } }
        public event DMessengerEvents_OnIMWindowContactRemovedEventHandler OnIMWindowContactRemoved { add { Add(s => s.m_OnIMWindowContactRemovedDelegate = value); } remove { Remove(s => s.m_OnIMWindowContactRemovedDelegate != null && s.m_OnIMWindowContactRemovedDelegate.Equals(value)); } }
        public event DMessengerEvents_OnAppShutdownEventHandler OnAppShutdown { add { Add(s => s.m_OnAppShutdownDelegate = value); } remove { Remove(s => s.m_OnAppShutdownDelegate != null && s.m_OnAppShutdownDelegate.Equals(value)); } }
        public event DMessengerEvents_OnSigninEventHandler OnSignin { add { Add(s => s.m_OnSigninDelegate = value); } remove { Remove(s => s.m_OnSigninDelegate != null && s.m_OnSigninDelegate.Equals(value)); } }
        public event DMessengerEvents_OnSignoutEventHandler OnSignout { add { Add(s => s.m_OnSignoutDelegate = value); } remove { Remove(s => s.m_OnSignoutDelegate != null && s.m_OnSignoutDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactListAddEventHandler OnContactListAdd { add { Add(s => s.m_OnContactListAddDelegate = value); } remove { Remove(s => s.m_OnContactListAddDelegate != null && s.m_OnContactListAddDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactListRemoveEventHandler OnContactListRemove { add { Add(s => s.m_OnContactListRemoveDelegate = value); } remove { Remove(s => s.m_OnContactListRemoveDelegate != null && s.m_OnContactListRemoveDelegate.Equals(value)); } }
        public event DMessengerEvents_OnMyFriendlyNameChangeEventHandler OnMyFriendlyNameChange { add { Add(s => s.m_OnMyFriendlyNameChangeDelegate = value); } remove { Remove(s => s.m_OnMyFriendlyNameChangeDelegate != null && s.m_OnMyFriendlyNameChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnMyStatusChangeEventHandler OnMyStatusChange { add { Add(s => s.m_OnMyStatusChangeDelegate = value); } remove { Remove(s => s.m_OnMyStatusChangeDelegate != null && s.m_OnMyStatusChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnMyPhoneChangeEventHandler OnMyPhoneChange { add { Add(s => s.m_OnMyPhoneChangeDelegate = value); } remove { Remove(s => s.m_OnMyPhoneChangeDelegate != null && s.m_OnMyPhoneChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnMyPropertyChangeEventHandler OnMyPropertyChange { add { Add(s => s.m_OnMyPropertyChangeDelegate = value); } remove { Remove(s => s.m_OnMyPropertyChangeDelegate != null && s.m_OnMyPropertyChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactFriendlyNameChangeEventHandler OnContactFriendlyNameChange { add { Add(s => s.m_OnContactFriendlyNameChangeDelegate = value); } remove { Remove(s => s.m_OnContactFriendlyNameChangeDelegate != null && s.m_OnContactFriendlyNameChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactStatusChangeEventHandler OnContactStatusChange { add { Add(s => s.m_OnContactStatusChangeDelegate = value); } remove { Remove(s => s.m_OnContactStatusChangeDelegate != null && s.m_OnContactStatusChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactPropertyChangeEventHandler OnContactPropertyChange { add { Add(s => s.m_OnContactPropertyChangeDelegate = value); } remove { Remove(s => s.m_OnContactPropertyChangeDelegate != null && s.m_OnContactPropertyChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactBlockChangeEventHandler OnContactBlockChange { add { Add(s => s.m_OnContactBlockChangeDelegate = value); } remove { Remove(s => s.m_OnContactBlockChangeDelegate != null && s.m_OnContactBlockChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactPagerChangeEventHandler OnContactPagerChange { add { Add(s => s.m_OnContactPagerChangeDelegate = value); } remove { Remove(s => s.m_OnContactPagerChangeDelegate != null && s.m_OnContactPagerChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactPhoneChangeEventHandler OnContactPhoneChange { add { Add(s => s.m_OnContactPhoneChangeDelegate = value); } remove { Remove(s => s.m_OnContactPhoneChangeDelegate != null && s.m_OnContactPhoneChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnUnreadEmailChangeEventHandler OnUnreadEmailChange { add { Add(s => s.m_OnUnreadEmailChangeDelegate = value); } remove { Remove(s => s.m_OnUnreadEmailChangeDelegate != null && s.m_OnUnreadEmailChangeDelegate.Equals(value)); } }
        public event DMessengerEvents_OnContactResolvedEventHandler OnContactResolved { add { Add(s => s.m_OnContactResolvedDelegate = value); } remove { Remove(s => s.m_OnContactResolvedDelegate != null && s.m_OnContactResolvedDelegate.Equals(value)); } }
    }
    #endregion
}
