/*
 * Tracks the program's call sessions in two lists: one of connected or outgoing sessions, and one
 * of inbound sessions not yet answered. It also decides which session is active and re-raises
 * endpoint and conference-manager callbacks as its own CustomEvent notifications. An incoming call
 * arrives through an endpoint event, is checked and wrapped on the dispatcher, and waits in the
 * inbound list. It moves to the main list once its status reaches InCall, Hold or RemoteHold.
 * Creating, joining, converting and merging conferences is handed to the conference manager, whose
 * success and failure callbacks come back here to rebuild or close sessions. The constructor
 * subscribes to all these events, and both Shutdown and Dispose must run to remove every
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Xml;
using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Extension;
using MediaEngineLib;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using System.Collections;
using Shared.Model.Session2;
using Shared.Model.Conference2;
using Shared.Model.Conference2.Lync;
using Shared.Model.Common;
using System.Windows.Controls;
using System.Windows.Forms;

namespace Shared.Model
{
    /// <summary>
    /// Several handlers below act on the instance returned by ServiceFactory.getEngineService
    /// rather than on this, so they rely on that lookup giving back the running engine.
    /// </summary>
    public class Engine
    {
        private static Shared.Logger.Logger logger = new Logger.Logger("Shared.Model.Engine");

        /// <summary>
        /// Main session list. It only changes through PushSession and PopSession, which also attach
        /// and detach the status handler that promotes a session to active when it reaches InCall.
        /// </summary>
        private List<Session> sessions;
        /// <summary>
        /// Inbound sessions still waiting for an answer. A session leaves this list for sessions
        /// when it becomes InCall, Hold or RemoteHold, and is dropped on Closed or WithoutSession.
        /// </summary>
        private List<Session> incomingSessions;
        /// <summary>
        /// Change this only through the ActiveSession property, so that OnActiveSessionChanged
        /// fires.
        /// </summary>
        private Session activeSession = null;
        internal Endpoint meEndpoint;
        internal Calls meCalls;
        private IConferenceManager conferenceManager;
        public CustomEvent<Engine, Session> OnSessionCreated = new CustomEvent<Engine, Session>("Engine.OnSessionCreated");
        public CustomEvent<Engine, Session> OnSessionRemoved = new CustomEvent<Engine, Session>("Engine.OnSessionRemoved");
        public CustomEvent<Engine, Session> OnInboundSessionCreated = new CustomEvent<Engine, Session>("Engine.OnInboundSessionCreated");
        public CustomEvent<Engine, Session> OnInboundSessionRemoved = new CustomEvent<Engine, Session>("Engine.OnInboundSessionRemoved");
        public CustomEvent<Engine, Session> OnActiveSessionChanged = new CustomEvent<Engine, Session>("Engine.OnActiveSessionChanged");
        /// <summary>
        /// Raised by TransformP2PCalltoConference with SessionStatus.Transfer after an existing
        /// session has been rebuilt around a new call or conference; the session is passed as the
        /// sender.
        /// </summary>
        public CustomEvent<Session, SessionStatus> OnSessionStatusChanged = new CustomEvent<Session, SessionStatus>("Session.OnSessionStatusChanged");
        /// <summary>
        /// Fired with the rebuilt SIP contact for single calls, and with a null contact before
        /// conference creation or joining.
        /// </summary>
        public CustomEvent<Engine,ISimpleContact> OnBeforeSessionCreated = new CustomEvent<Engine, ISimpleContact>("Engine.OnBeforeSessionCreated");
        public CustomEvent<Engine, ISimpleContact> OnCreateSessionFailed = new CustomEvent<Engine, ISimpleContact>("Engine.OnCreateSessionFailed");

        public enum AnswerMode
        {
            DoNothing = 0,
            AutoDecline = 1,
            AutoAnswer = 2
        };
        public int TimeoutInterval { get; set; }
        public int BusyTimeoutInterval { get; set; }
        public AnswerMode AutoAnswerMode { get; set; }

        //
        // Global handler for device off hook event
        //
        public CustomEvent<Engine, string> OnDeviceOffHook = new CustomEvent<Engine, string>("Engine.OnDeviceOffHook");
        //
        // Global handler for device audio channel mute event
        //
        public CustomEvent<Engine, bool> OnDeviceAudioMute = new CustomEvent<Engine, bool>("Engine.OnDeviceAudioMute");

        /// <summary>
        /// Endpoint events are subscribed in every case, conference events only when a manager is
        /// given. The matching unsubscriptions are split between Shutdown and Dispose.
        /// </summary>
        public Engine(IMediaEngine meEngine, Endpoint meEndpoint, Calls meCalls, Conference2.IConferenceManager conferenceManager)
        {
            sessions = new List<Session>();
            incomingSessions = new List<Session>();
            this.meEndpoint = meEndpoint;
            this.meCalls = meCalls;
            this.conferenceManager = conferenceManager;

            meEndpoint.OnIncomingCallAsin += meEndpoint_OnIncomingCallAsync;
            meEndpoint.OnOffHook += meEndpoint_OnOffHook;
            meEndpoint.OnAudioMute += meEndpoint_OnAudioMute;

            if (conferenceManager != null)
            {
                conferenceManager.OnConferenceCreated += conferenceManager_OnConferenceCreated;
                conferenceManager.OnIncomingConference += conferenceManager_OnIncomingConference;
                conferenceManager.OnTransformConferenceAsync += ConferenceAsyncManagerOnTransformConferenceAsync;
                conferenceManager.OnTransformConferenceSync += ConferenceAsyncManagerOnTransformConferenceSync;
                conferenceManager.OnConferenceCreateFailed += conferenceManager_OnConferenceCreateFailed;
                conferenceManager.OnConferenceConvertFailed += conferenceManager_OnConferenceConvertFailed;
                conferenceManager.OnConferenceMergeFailed += conferenceManager_OnConferenceMergeFailed;
            }

            // Set after every field is assigned, because the setter reads IsNewSessionAllow, which
            // uses meCalls and the session list.
            IsCallsAllowed = true;
        }

        /// <summary>
        /// Closes all sessions, then detaches and shuts down each one left in the main list, clears
        /// the active session and finally removes the event handlers. Each session is wrapped in
        /// its own try, so one failure doesn't stop the rest.
        /// </summary>
        public void Shutdown()
        {
            logger.debug("Shutdown");
            ClearAllSession();
            // Iterates a copy because PopSession removes items from sessions during the loop.
            foreach (Session item in new List<Session>(sessions))
            {
                try
                {
                    PopSession(item);
                    item.Shutdown();
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            }
            // Fires OnActiveSessionChanged with null only if a session was still active.
            ActiveSession = null;

            try
            {
                // Only the off-hook, mute and transform handlers are removed here. Dispose removes
                // the incoming-call handler and the other five conference handlers, so the two
                // together undo every subscription made in the constructor.
                meEndpoint.OnOffHook -= meEndpoint_OnOffHook;
                meEndpoint.OnAudioMute -= meEndpoint_OnAudioMute;
                if (conferenceManager != null)
                {
                    conferenceManager.OnTransformConferenceAsync -= ConferenceAsyncManagerOnTransformConferenceAsync;
                    conferenceManager.OnTransformConferenceSync -= ConferenceAsyncManagerOnTransformConferenceSync;
                }
                Dispose();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            // Cleared only after Dispose, which still needs the manager to unsubscribe.
            conferenceManager = null;
        }
        
        /// <summary>
        /// Pushes fixed defaults to the network, firewall and SIP services, passing null for values
        /// it leaves alone. Everything runs in one try, so an exception from one service skips all
        /// later settings and is only logged.
        /// </summary>
        public void InitDefaultSettings()
        {
            try
            {
                NetworkSettings network = ServiceFactory.getNetworkSettingsService();
                network.SetRTPDefaults(60000, 64999, null, 46, 34, null);

                Firewall firewall = ServiceFactory.getFirewallService();
                firewall.SetOptions(null, null, null, FirewallTraversalSignalingMode.Tunneled, null, null, null);

                
                SIPSettings sip = ServiceFactory.getSIPSettingsService();
                sip.SetSIPDefaults(null, null, SIPTransport.UDP, null);
                sip.SetSecureSIPDefaults(null, SipTLSTransportMode.None, false, false);

                // Media encryption falls back to BestEffort when no mode is set or when the secure
                // transport mode is None.
                if (sip.MediaEncryptionMode == null || sip.SecuredTransport == SipTLSTransportMode.None)
                {
                    sip.MediaEncryptionMode = MediaEncryption.BestEffort;
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        public ISimpleContact CurrentUser { get; set; }
        public bool AutoTransferEnable { get; set; }
        public bool AutoInboundProcessionEnable { get; set; }

        /// <summary>
        /// Reads and writes the endpoint's CSTA settings; the engine keeps no state of its own for
        /// this.
        /// </summary>
        public bool EnableConference
        {
            get
            {
                return meEndpoint.CSTASessions.CSTAEnabled;
            }
            set
            {
                meEndpoint.CSTASessions.SetCSTASettings(value);
            }
        }

        public string InstanceID
        {
            get
            {
                return meEndpoint.InstanceUUID;
            }
        }

        public string EndpointID
        {
            get
            {
                return meEndpoint.epid;
            }
        }
        /// <summary>
        /// Defaults to 0, and IsNewSessionAllow needs Sessions.Count below it, so no new session is
        /// allowed until this is set.
        /// </summary>
        public int SessionMaxCount{ get; set; }

        
        /// <summary>
        /// Returns the live list, not a copy. Adding or removing items directly skips the handler
        /// wiring and events in PushSession, PopSession and RemoveSession.
        /// </summary>
        public List<Session> Sessions
        {
            get { return sessions; }
        }

        public List<Session> InboundSessions
        {
            get { return incomingSessions; }
        }

        public Session ActiveSession
        {
            get { return activeSession; }
            // Fires only when the reference really changes, so assigning the same session again
            // raises no event.
            set
            {
                if (activeSession != value)
                {
                    activeSession = value;
                    OnActiveSessionChanged.fire(this, activeSession);
                }
            }
        }

        /// <summary>
        /// Counts a connected call even while it is held locally or remotely. Like the two
        /// properties below, it looks only at the active session, not at the whole list.
        /// </summary>
        public bool HasActiveSession
        {
            get
            {
                if (activeSession == null)
                {
                    return false;
                }

                SessionStatus status = activeSession.State.Status;

                return status == SessionStatus.InCall ||
                    status == SessionStatus.Hold ||
                    status == SessionStatus.RemoteHold;
            }
        }

        /// <summary>
        /// Covers the stages before a call connects: Connecting, Ringing and Calling.
        /// </summary>
        public bool HasRingingSession
        {
            get
            {
                if (activeSession == null)
                {
                    return false;
                }

                SessionStatus status = activeSession.State.Status;

                return status == SessionStatus.Connecting ||
                    status == SessionStatus.Ringing ||
                    status == SessionStatus.Calling;
            }
        }

        public bool HasInCallSession
        {
            get
            {
                if (activeSession == null)
                {
                    return false;
                }

                return activeSession.State.Status == SessionStatus.InCall;
            }
        }

        /// <summary>
        /// Builds, registers and opens an outgoing session. Any failure is reported through
        /// OnCreateSessionFailed and surfaces as a ControllerException.
        /// </summary>
        public Session CreateSession(ISimpleContact contact, MediaMode callMode)
        {
            // The contact is rebuilt from its Url and DisplayName, so the session and the events
            // below get a new SIP contact object rather than the caller's.
            contact = ContactFactory.CreateSipContact(contact.Url, contact.DisplayName);
            OnBeforeSessionCreated.fireNow(this, contact);

            Session session = new Session();
            try
            {
                session.Initialize(contact);
                session.State.PreferredMode = callMode;
                // Pushed before Open, so when Open runs the session is already in the list,
                // already active and already announced through OnSessionCreated.
                PushSession(session);
                session.LifeCycle.Open();
                return session;
            }
            catch (Exception ex)
            {
                logger.error(ex);
                // If the failure came before PushSession, the session isn't in the list and
                // RemoveSession does nothing.
                RemoveSession(session);
                OnCreateSessionFailed.fire(this, contact);
                // ControllerExceptions pass through as they are; any other exception becomes
                // CallStartError.
                if (ex is ControllerException) throw ex;
                throw new ControllerException(ControllerErrorCode.CallStartError);
            }
        }

        /// <summary>
        /// Used when a call is transformed into a conference. Unlike the public overload, it
        /// doesn't open the session and returns null on failure instead of throwing; on success the
        /// session becomes active through PushSession.
        /// </summary>
        internal Session CreateSession(Call call, Conference2.IConference conference)
        {
            try
            {
                Session session = new Session();
                session.Initialize(call, conference);
                PushSession(session);
                return session;
            }
            catch (Exception ex)
            {
                logger.error(ex);
                return null;
            }
        }
        
        /// <summary>
        /// The conference session goes to the inbound list, not the main one, so it is handled like
        /// an unanswered incoming call. While licensing is in progress, the conference is
        /// terminated and null is returned.
        /// </summary>
        internal Session CreateIncomingConferenceSession(Conference2.IConference conference, MediaMode mediaMode)
        {
            Licensing lic = ServiceFactory.getLicensingService();
            if (lic.IsInProcess)
            {
                logger.debug("Licensing UI is active at this time, Abort incoming conference-call!");
                if (conference != null)
                {
                    conference.Terminate();
                }
                return null;
            }

            try
            {
                Session session = new Session();
                session.Initialize(conference);
                session.State.PreferredMode = mediaMode;

                PushIncomingSession(session);

                return session;
            }
            catch (Exception ex)
            {
                logger.error(ex);
                return null;
            }
        }

        // hold the active session and waits for confirmation, at most as long as a SIP request waits for its answer (32 s)
        public void HoldActiveSession()
        {
            // Only an InCall or RemoteHold session is asked to hold; in any other state this
            // returns at once.
            if (ActiveSession != null)
            {
                if(ActiveSession.State.Status == SessionStatus.InCall || ActiveSession.State.Status == SessionStatus.RemoteHold)
                {
                    ActiveSession.State.Hold();

                    // The loop blocks the calling thread and reads ActiveSession again on every
                    // pass. It ends early when there is no active session or the active session
                    // reaches Hold or Closed; otherwise it gives up after 64 sleeps of 500 ms.
                    int waitCount = 0;
                    do
                    {
                        Thread.Sleep(500);
                    } while (++waitCount < 64 && ActiveSession != null && ActiveSession.State.Status != SessionStatus.Hold && ActiveSession.State.Status != SessionStatus.Closed);
                }
            }
        }

        /// <summary>
        /// True only when the active session's Call reports DVCS_FINISHED. No active session, or an
        /// exception while reading the call, gives false.
        /// </summary>
        public bool IsActiveSessionFinished()
        {
            if (ActiveSession != null)
            {
                try
                {
                    Call callST = ActiveSession.CallSession;
                    if(callST.State == DVCallState.DVCS_FINISHED)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// All four conditions must hold: the media engine's reason code is DVNCA_Success, every
        /// session is InCall, Hold or RemoteHold, the count is below SessionMaxCount, and
        /// IsCallsAllowed is set. For example, with SessionMaxCount 2 and one InCall session this
        /// is true; once a second session exists, 2 &lt; 2 fails. An exception leaves the flags
        /// false, so the answer is no.
        /// </summary>
        public bool IsNewSessionAllow
        {
            get
            {
                bool isAllowNewCallExist = false;
                bool isInCall = false;
                bool isSessionCountPermit = false;
                try
                {
                    isInCall = (meCalls.reasonCode == DVNewCallAllowedReasonCode.DVNCA_Success);
                    isAllowNewCallExist = IsAllSessionsAreInHoldInCall;
                    isSessionCountPermit = Sessions.Count < SessionMaxCount;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                bool result = isAllowNewCallExist && isInCall && isSessionCountPermit && IsCallsAllowed;
                if(!result)
                {
                    logger.debug("IsNewSessionAllow: meCalls.reasonCode={0}, isCallAbsent={1}, IsCallsAllowed={2}", meCalls.reasonCode, isAllowNewCallExist.ToString(), IsCallsAllowed.ToString());
                }
                return result;
            }
        }

        /// <summary>
        /// An empty session list gives true.
        /// </summary>
        public bool IsAllSessionsAreInHold
        {
            get
            {
                foreach (Session item in Sessions)
                {
                    if (item.State.Status != SessionStatus.Hold)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        
        /// <summary>
        /// Also true for an empty list. A single Ringing or Calling session makes it false.
        /// </summary>
        public bool IsAllSessionsAreInHoldInCall
        {
            get
            {
                foreach (Session item in Sessions)
                {
                    SessionStatus s = item.State.Status;
                    if (s != SessionStatus.InCall && s != SessionStatus.Hold && s != SessionStatus.RemoteHold)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool IsIncomingSessionPresent
        {
            get
            {
                bool isIncomingSessionPresent = false;
                try
                {
                    isIncomingSessionPresent = incomingSessions.Count > 0;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return isIncomingSessionPresent;
            }
        }

        private bool _IsCallsAllowed;
        /// <summary>
        /// Setting the value also sends the recomputed IsNewSessionAllow to the reporter service,
        /// if there is one. Changes to the other inputs of IsNewSessionAllow aren't sent from here.
        /// </summary>
        public bool IsCallsAllowed
        {
            set
            {
                _IsCallsAllowed = value;
                var fr = ServiceFactory.getFeelingReporterService();
                if (fr != null)
                {
                    fr.NewSessionAllow = IsNewSessionAllow;
                }
            }
            get
            {
                return _IsCallsAllowed;
            }
        }

        /// <summary>
        /// Needs the active session to be InCall, at least one other session on Hold or Ringing,
        /// and at most one session that is already a conference. For example, active A InCall and B
        /// on Hold, neither a conference, gives true; if both were conferences, the count of 2
        /// gives false.
        /// </summary>
        public bool IsMergeAllowed
        {
            get
            {
                bool isMergeAllow = false;
                bool isMergePresent = false;

                int conferenceCount = 0;
                foreach (Session item in Sessions)
                {
                    SessionStatus itemStatus = item.State.Status;
                    if (itemStatus == SessionStatus.InCall && Session.IsEqual(activeSession, item))
                    {
                        isMergeAllow = true;
                    }
                    else if (itemStatus == SessionStatus.Hold || itemStatus == SessionStatus.Ringing)
                    {
                        isMergePresent = true;
                    }

                    if (item.Conference.IsConference)
                        conferenceCount++;
                }

                return 
                    isMergePresent && isMergeAllow && 
                    (conferenceCount <= 1);
            }
        }

        /// <summary>
        /// Only promotes a session to active when it reaches InCall. Leaving InCall never clears or
        /// changes the active session here.
        /// </summary>
        private void OnSessionStateChanged(Session session, SessionStatus status)
        {
            if (session != null)
            {
                if (session.State.Status == SessionStatus.InCall)
                {
                    ActiveSession = session;
                }
            }
        }

        /// <summary>
        /// Order matters: the status handler is attached and the session made active before
        /// OnSessionCreated fires, so listeners already see it as ActiveSession. Audio input is
        /// unmuted for every session pushed.
        /// </summary>
        private void PushSession(Session session)
        {
            sessions.Add(session);                              
            session.OnStatusChanged.EventHandler += OnSessionStateChanged;
            ActiveSession = session;
            ServiceFactory.getMediaService().AudioInputUnMute();
            OnSessionCreated.fire(this, session);
        }

        /// <summary>
        /// Only detaches the handler and removes the session. It doesn't change ActiveSession or
        /// fire OnSessionRemoved; RemoveSession does both.
        /// </summary>
        private bool PopSession(Session session)
        {
            session.OnStatusChanged.EventHandler -= OnSessionStateChanged;
            return sessions.Remove(session);
        }
        

        /// <summary>
        /// When an inbound session is answered or held, it is taken out of the inbound list before
        /// PushSession, so it is never in both lists. OnInboundSessionRemoved fires before
        /// OnSessionCreated.
        /// </summary>
        private void OnIncomingSessionStateChanged(Session session, SessionStatus status)
        {
            switch (status)
            {
                case SessionStatus.Hold:
                case SessionStatus.RemoteHold:
                case SessionStatus.InCall:
                    PopIncomingSession(session);
                    PushSession(session);
                    break;
                case SessionStatus.Closed:
                case SessionStatus.WithoutSession:
                    PopIncomingSession(session);
                    break;
                case SessionStatus.Created:
                case SessionStatus.Calling:
                case SessionStatus.Ringing:
                case SessionStatus.Connecting:
                case SessionStatus.Transfer:
                case SessionStatus.Mutation:
                default:
                    break;
            }
        }

        private void PushIncomingSession(Session session)
        {
            incomingSessions.Add(session);
            session.OnStatusChanged.EventHandler += OnIncomingSessionStateChanged;
            OnInboundSessionCreated.fire(this, session);
        }

        /// <summary>
        /// The event fires before the handler is detached and the session removed, so listeners
        /// still find it in InboundSessions. It fires even if the session wasn't in the list.
        /// </summary>
        private bool PopIncomingSession(Session session)
        {
            OnInboundSessionRemoved.fire(this, session);
            session.OnStatusChanged.EventHandler -= OnIncomingSessionStateChanged;
            return incomingSessions.Remove(session);
        }

        //
        // Testing purpose only
        //
        public void TEST_CreateIncomingSession(ISimpleContact contact)
        {
            // Goes straight into the inbound list without the licensing and call checks that real
            // inbound calls pass through.
            Session session = new Session();
            session.Initialize(contact);
            PushIncomingSession(session);
        }

        /// <summary>
        /// Appends the session's network statistics text to a file. It returns without writing if
        /// there is no session or no NetworkHealth. Building the text fails as Unknown, and file
        /// errors fail as FileWriteError.
        /// </summary>
        public void SaveStatistics(string fileName, ISessionContext session, string localizedString)
        {

            string s;

            try
            {
                NetworkInfo info = session != null ? session.View.NetworkHealth : null;

                if (info == null)
                {
                    return;
                }

                s = info.GetStatistics(localizedString);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.Unknown);

            }

            try
            {
                // Opening and closing a FileStream in append mode first creates the file if
                // needed, and fails early if it can't be opened for writing.
                FileStream stream = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.Write);
                stream.Close();

                // The writer appends as UTF-8, so each call adds to the end of the existing file.
                StreamWriter myWriter = new StreamWriter(fileName, true, Encoding.UTF8);

                myWriter.Write(s);
                myWriter.Close();

            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.FileWriteError);
            }
        }


        /// <summary>
        /// Does nothing for a session not in the main list. If the removed session was active, the
        /// last remaining session takes over. For example, with [A, B, C] and C active, removing C
        /// makes B active; removing the only session makes the active session null.
        /// </summary>
        public void RemoveSession(Session session)
        {
            if (sessions.Contains(session))
            {
                PopSession(session);
                if (activeSession == session)
                {
                    ActiveSession = sessions.Count > 0 ? sessions[sessions.Count - 1] : null;
                }
                OnSessionRemoved.fire(this, session);
            }
        }

        /// <summary>
        /// Asks each main session to close through its LifeCycle rather than removing it directly,
        /// then shuts down the inbound sessions. A copy is iterated so that list changes caused by
        /// Close don't break the loop. One try covers everything, so an exception stops the
        /// remaining closes.
        /// </summary>
        public void ClearAllSession()
        {
            try
            {
                Logger.Logger.Debug(this, "ClearAllSession");
                List<Session> allSession = new List<Session>(sessions);
                foreach (Session item in allSession)
                {
                    item.LifeCycle.Close();
                }
                ClearIncomingSession();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// Each inbound session is shut down and then removed, which also fires
        /// OnInboundSessionRemoved for it.
        /// </summary>
        public void ClearIncomingSession()
        {
            try
            {
                List<Session> allIncomingSession = new List<Session>(incomingSessions);
                foreach (Session item in allIncomingSession)
                {
                    item.Shutdown();
                    PopIncomingSession(item);
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// Shuts down only the conference part of each session; the sessions themselves stay in the
        /// list.
        /// </summary>
        public void TerminateAllConference()
        {
            try
            {
                Logger.Logger.Debug(this, "TerminateAllConference");
                List<Session> allSession = new List<Session>(sessions);
                foreach (Session item in allSession)
                {
                    item.Conference.Shutdown();
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// A session matches by the same Call reference or an equal CallID. The main list is
        /// searched first, so if both lists match, the main-list session is returned. The two flags
        /// choose which lists are searched at all.
        /// </summary>
        internal Session getSessionByCall(Call call, bool isSearchIncludingNormalSession, bool isSearchIncludingInboundSession)
        {
            if (call == null)
            {
                return null;
            }

            if (isSearchIncludingNormalSession)
            {
                Session session = sessions.FirstOrDefault<Session>(s => s.CallSession == call || s.CallSession.CallID == call.CallID);
                if (session != null)
                {
                    return session;
                }
            }

            if (isSearchIncludingInboundSession)
            {
                Session session = incomingSessions.FirstOrDefault<Session>(s => s.CallSession == call || s.CallSession.CallID == call.CallID);
                if (session != null)
                {
                    return session;
                }
            }

            return null;
        }

        internal Call getCallById( string id )
        {
            // Returns the first call in meCalls whose CallID equals id, or null if none does.
            return meCalls.Cast<Call>().FirstOrDefault( call => id == call.CallID );
        }

        /// <summary>
        /// Runs on whatever thread raised the endpoint event; the real handling is queued through
        /// DispatcherCall.AsyncCall.
        /// </summary>
        private void meEndpoint_OnIncomingCallAsync(Call pCall, object pConference)
        {
            logger.debug("Incoming Call started");

            DispatcherCall init = () => { Engine_mediaengineInboundCall(pCall, pConference); };
            init.AsyncCall();
        }

        

        /// <summary>
        /// Checks the call step by step before wrapping it. A missing CallID or CallInfo refuses
        /// the call; an exception, active licensing or a missing contact hangs it up. A call that
        /// has moved past ringing is just ignored.
        /// </summary>
        private void Engine_mediaengineInboundCall(Call inboundCallSession, object pConference)
        {
            logger.debug("Engine_mediaengineInboundCall");

            if (inboundCallSession == null)
            { 
                logger.error("inboundCall is Null");
                return; 
            }
            try
            {
                if (inboundCallSession.CallID.IsNullOrEmpty())
                {
                    logger.error("inboundCall.CallID is Null or Empty");
                    inboundCallSession.Refuse();
                    return; 
                }
                
                if (inboundCallSession.CallInfo == null)
                {
                    logger.error("inboundCall.CallInfo is Null");
                    inboundCallSession.Refuse();
                    return;
                }
            }
            catch (Exception e)
            {
                logger.error("Call validation faild", e);
                inboundCallSession.Hangup();
                return;
            }

            logger.debug("inboundCall.CallID == {0}", inboundCallSession.CallID);
            logger.debug("inboundCall.CallInfo.RemouteSipUrl == {0}", inboundCallSession.CallInfo.getSafely_RemouteSipUrl());
            logger.debug("inboundCall.CallInfo.RemoteDisplayName == {0}", inboundCallSession.CallInfo.getSafely_RemoteDisplayName());
            
            Licensing lic = ServiceFactory.getLicensingService();
            if (lic.IsInProcess)
            {
                logger.debug("Licensing UI is active at this time, Abort incoming call!");
                inboundCallSession.Hangup();
                return;
            }
            try
            {
                // Only RECV_RINGING, ESTABLISHED and IDLE calls go on. Any other state means the
                // call has already changed, so the method returns without refusing or hanging up.
                if (inboundCallSession.State != DVCallState.DVCS_RECV_RINGING &&
                    inboundCallSession.State != DVCallState.DVCS_ESTABLISHED &&
                    inboundCallSession.State != DVCallState.DVCS_IDLE)
                {
                    logger.debug("The call state has been changed to {0}, Incoming contact abort!", inboundCallSession.State);
                    return;
                }
            }
            catch (Exception e)
            {
                logger.error("Call state validation faild", e);
                inboundCallSession.Hangup();
                return;
            }
            
            ISimpleContact contact = inboundCallSession.getContactItem();
            if (contact == null)
            {
                logger.debug("Session.contact is null");
                inboundCallSession.Hangup();
                return;
            }

            try
            {
                Session inboundSession = new Session();
                // The session is queued only if initialization reports success. When conversion
                // returns false, nothing is pushed and the call isn't hung up here.
                if( ConvertCallToConference(inboundSession, inboundCallSession, pConference) )
                {
                    logger.debug("Incoming contact initialized: id={0}, name={1}, sip={2}", inboundCallSession.CallID, contact.DisplayName, contact.Url);
                    PushIncomingSession(inboundSession);
                }
            }
            catch (Exception e)
            {
                logger.error("Create Session faild", e);
                inboundCallSession.Hangup();
                return;
            }
        }

        void conferenceManager_OnConferenceCreated(Conference2.IConference conference) { }
        void conferenceManager_OnIncomingConference(Conference2.IConference conference) { }

        /// <summary>
        /// Both transform handlers lead to TransformP2PCalltoConference on the service engine. The
        /// async one queues it on the dispatcher, while the sync one below runs it straight away on
        /// the calling thread.
        /// </summary>
        void ConferenceAsyncManagerOnTransformConferenceAsync(
                Call oldCall, Call newCall, Conference2.IConference newConference, MediaMode mediaMode)
        {
            Engine engine = ServiceFactory.getEngineService();

            DispatcherCall action =
                delegate { engine.TransformP2PCalltoConference(oldCall, newCall, newConference, mediaMode); };
            action.AsyncCall();
        }
        void ConferenceAsyncManagerOnTransformConferenceSync(
                Call oldCall, Call newCall, Conference2.IConference newConference, MediaMode mediaMode)
        {
            Engine engine = ServiceFactory.getEngineService();

            engine.TransformP2PCalltoConference(oldCall, newCall, newConference, mediaMode);
        }

        public CustomEvent<Engine, Session, ConferenceEngineError> OnCreateConferenceFailed = new CustomEvent<Engine, Session, ConferenceEngineError>("Engine.OnCreateConferenceFailed");

        /// <summary>
        /// A failed creation has no session to point to, so null is passed. The convert and merge
        /// failures below attach the current active session instead.
        /// </summary>
        void conferenceManager_OnConferenceCreateFailed(object sender, ConferenceFailedInfo e)
        {
            Engine engine = ServiceFactory.getEngineService();
            OnCreateConferenceFailed.fire(engine, null, e.error);
        }

        void conferenceManager_OnConferenceConvertFailed(object sender, ConferenceFailedInfo e)
        {
            Engine engine = ServiceFactory.getEngineService();
            OnCreateConferenceFailed.fire(engine, engine.ActiveSession, e.error);
        }

        void conferenceManager_OnConferenceMergeFailed(object sender, ConferenceFailedInfo e)
        {
            Engine engine = ServiceFactory.getEngineService();
            OnCreateConferenceFailed.fire(engine, engine.ActiveSession, e.error);
            // A failed merge also closes the ringing sessions whose call IDs are listed in
            // callForConvert.
            engine.ProcessFailedCalls(e.callForConvert);
        }

        /// <summary>
        /// True only means the manager accepted the request; the conference itself, or its failure,
        /// arrives later through the manager's callbacks. Only ConferenceException is caught, and
        /// any other exception reaches the caller.
        /// </summary>
        public bool CreateConference(Collection<ISimpleContact> contacts, MediaMode mode)
        {
            Engine engine = ServiceFactory.getEngineService();
            engine.OnBeforeSessionCreated.fire(engine, null);
            try
            {
                conferenceManager.CreateConferenceAsync(contacts, mode);
                return true;
            }
            catch (ConferenceException ex)
            {
                OnCreateConferenceFailed.fire(engine, null, ex.ErrorCode);
                return false;
            }
        }
        public bool JoinConference(string conferenceUrl, string conversationId, MediaMode mode)
        {
            Engine engine = ServiceFactory.getEngineService();
            engine.OnBeforeSessionCreated.fire(engine, null);
            try
            {
                conferenceManager.JoinConferenceAsync(conferenceUrl, conversationId, mode);
                return true;
            }
            catch (ConferenceException ex)
            {
                OnCreateConferenceFailed.fire(engine, null, ex.ErrorCode);
                return false;
            }
        }
        /// <summary>
        /// The activeSession parameter hides the field of the same name; the call taken is from the
        /// session passed in.
        /// </summary>
        public bool ConvertCallToConference(Session activeSession, Collection<ISimpleContact> newContacts)
        {
            Engine engine = ServiceFactory.getEngineService();
            try
            {
                conferenceManager.ConvertCallToConferenceAsync(activeSession.CallSession, newContacts);
                return true;
            }
            catch (ConferenceException ex)
            {
                OnCreateConferenceFailed.fire(engine, null, ex.ErrorCode);
                return false;
            }
        }

        /// <summary>
        /// Missing.Value marks "no conference object". Only when a real object is given and the
        /// manager is the Lync implementation is the call converted into a conference first; in
        /// every other case the session is a plain call and the method returns true.
        /// </summary>
        private bool ConvertCallToConference(Session inboundSession, Call inboundCallSession, Object confObject)
        {
            //Lync user: Converting P2P call to conference
            if (!Equals(confObject, Missing.Value) && this.conferenceManager is ConferenceLyncManagerImpl)
            {
                var conference = conferenceManager.ConvertCallToConference(inboundCallSession, confObject);
                if (conference == null)
                {
                    logger.error("Can not convert call to conference");
                    return false;
                }

                inboundSession.Initialize(inboundCallSession, conference);
                return true;
            }

            inboundSession.Initialize(inboundCallSession);
            return true;
        }

        /// <summary>
        /// Hands both sessions' calls to the manager. As with the other conference requests, true
        /// only means the request was accepted.
        /// </summary>
        public bool MergeCallsIntoConference(Session first, Session second)
        {
            Engine engine = ServiceFactory.getEngineService();
            try
            {
                conferenceManager.MergeCallsIntoConferenceAsync(first.CallSession, second.CallSession);
                return true;
            }
            catch (ConferenceException ex)
            {
                OnCreateConferenceFailed.fire(engine, null, ex.ErrorCode);
                return false;
            }
        }

        public IC3ConferenceServiceSettings C3ConferenceServiceSettings
        {
            get
            {
                // Falls back to a stub when the manager doesn't implement the interface, which
                // includes a null manager.
                return conferenceManager as IC3ConferenceServiceSettings
                        ?? new C3ConferenceServiceSettingsStubImpl();
            }
        }

        public ILyncConferenceServiceSettings LyncConferenceServiceSettings
        {
            get
            {
                return conferenceManager as ILyncConferenceServiceSettings
                        ?? new LyncConferenceServiceSettingsStubImpl();
            }
        }

        public bool IsConferencesAvailable
        {
            get
            {
                // Conferences count as available when at least one C3 conference center is
                // configured or Lync allows new conferences.
                return C3ConferenceServiceSettings.ConferenceCenterCount > 0
                    || LyncConferenceServiceSettings.IsNewConferenceAllowed;
            }
        }
        /// <summary>
        /// Decides, in order, how a call that became a conference is reflected in the sessions.
        /// Each of the four cases logs which one it took.
        /// </summary>
        internal void TransformP2PCalltoConference(Call oldCall, Call newCall, Conference2.IConference newConference, MediaMode mediaMode)
        {
            logger.debug("TransformP2PCalltoConference {0}, {1}, {2}", oldCall, newCall, newConference);
            Engine engine = ServiceFactory.getEngineService();

            // Case 1: the old call already has a main-list session, so that session is rebuilt
            // around the new call and conference and announced as Transfer.
            Session session = engine.getSessionByCall(oldCall, true, false);
            if (session != null)
            {
                logger.debug("TransformP2PCalltoConference::case 1 {0}, {1}, {2}", session, newCall, newConference);
                session.ReInitialize(newCall, newConference, mediaMode);
                OnSessionStatusChanged.fire(session, SessionStatus.Transfer);
                return;
            }

            // Case 2: no new call at all, so the conference is offered as an inbound conference
            // session.
            if (newCall == null)
            {
                logger.debug("TransformP2PCalltoConference::case 2 {0}", newConference);
                engine.CreateIncomingConferenceSession(newConference, mediaMode);
                return;
            }

            // Case 3: the new call has no session in either list, so a new main-list session is
            // created for it and becomes active.
            Session newSession = engine.getSessionByCall(newCall, true, true);
            if (newSession == null)
            {
                logger.debug("TransformP2PCalltoConference::case 3 {0}, {1}, {2}", newSession, newCall, newConference);
                engine.CreateSession(newCall, newConference);
                return;
            }

            // Case 4: the new call already has a session, which keeps its call and only takes on
            // the conference.
            if (newSession != null)
            {
                logger.debug("TransformP2PCalltoConference::case 4 {0}, {1}, {2}", newSession, newCall, newConference);
                newSession.ReInitialize(newConference);
                OnSessionStatusChanged.fire(newSession, SessionStatus.Transfer);
            }
        }

        /// <summary>
        /// Handles each failed call ID. An inbound match is closed only if it is still ringing and
        /// stays in the inbound list. A main-list match is closed and detached with PopSession only
        /// if it is ringing, without changing ActiveSession or firing OnSessionRemoved. Both loops
        /// break right after Close, so neither list is iterated again after it may have changed.
        /// </summary>
        internal void ProcessFailedCalls(ICollection<string> callIDs)
        {
            foreach (var callID in callIDs)
            {
                bool found = false;
                foreach (var session in this.InboundSessions)
                {
                    if (session.getCallID() != callID)
                        continue;

                    if (session.isSessionRinging())
                    {
                        session.LifeCycle.Close();
                    }
                    found = true;
                    break;
                }
                if (found)
                    continue;

                foreach (var session in this.Sessions)
                {
                    if (session.getCallID() != callID)
                        continue;

                    if (!session.isSessionRinging())
                        break;

                    session.LifeCycle.Close();
                    this.PopSession(session);
                    break;
                }
            }
        }

        /// <summary>
        /// False when the endpoint has no Microsoft UC extensions or asking them throws; the
        /// outcome is logged in each case.
        /// </summary>
        public bool TelephonyEnabled
        {
            get
            {
                bool res = false;
                try
                {
                    MicrosoftUCExtensions ucExt = meEndpoint.MicrosoftUCExtensions;
                    if (ucExt != null)
                    {
                        res = ucExt.TelephonyEnabled();
                        logger.debug("MicrosoftUCExtensions found, TelephonyEnabled = " + res);
                    }
                    else
                    {
                        logger.debug("MicrosoftUCExtensions not found, TelephonyEnabled = " + res);
                    }
                }
                catch (Exception err)
                {
                    logger.error(err);
                    logger.debug("MicrosoftUCExtensions threw an exception, TelephonyEnabled = " + res);
                }
                return res;
            }
        }


        /// <summary>
        /// A "tel:+" URI, or a "tel:" URI with a phone-context, comes back trimmed but unchanged in
        /// case. A bare number, a "+" number or another "tel:" URI loses its "tel:" prefix and is
        /// normalized by the UC extensions. Anything else is just lowercased.
        /// </summary>
        public string NormalizeEndpointURI(string uri)
        {
            string number = uri.Trim();

            if (number.StartsWith("tel:+"))
            {
                return number;
            }

            if (number.StartsWith("tel:") &&
                number.Contains(";phone-context="))
            {
                return number;
            }

            // For example, "tel:5551234" becomes "5551234" before NormalizeDialString. A SIP
            // address like "sip:a@b" skips this branch and is only lowercased.
            if (number.StartsWith("tel:") ||
                number.StartsWith("+") ||
                (number.Length > 0 && Char.IsDigit(number[0])))
            {
                if (number.StartsWith("tel:"))
                {
                    number = number.Substring("tel:".Length);
                }
                try
                {
                    MicrosoftUCExtensions ucExt = meEndpoint.MicrosoftUCExtensions;
                    if (ucExt != null)
                    {
                        uri = ucExt.NormalizeDialString(number);
                    }
                }
                catch (Exception err)
                {
                    logger.error(err);
                }
            }
            // If the UC extensions are missing or throw, this returns the original argument,
            // before trimming, in lowercase.
            return uri.ToLowerInvariant();
        }
        /// <summary>
        /// Reduces the URI to its bare dial string and returns it only if the UC extensions class
        /// it as an emergency number; otherwise, or on any error, it returns null. For example,
        /// "tel:+123@host;phone-context=x" becomes "123@host...", then "123" after the cut at '@'.
        /// The pos &gt; 0 checks leave a string that starts with '@' or ";phone-context" as it is.
        /// </summary>
        public string GetEmergencyNumber(string uri)
        {
            try
            {
                if (uri.StartsWith("tel:"))
                {
                    uri = uri.Substring("tel:".Length);
                }
                if (uri.StartsWith("+"))
                {
                    uri = uri.Substring(1);
                }
                int pos = uri.IndexOf('@');
                if (pos > 0)
                {
                    uri = uri.Substring(0, pos);
                }
                pos = uri.IndexOf(";phone-context", StringComparison.OrdinalIgnoreCase);
                if (pos > 0)
                {
                    uri = uri.Substring(0, pos);
                }
                MicrosoftUCExtensions ucExt = meEndpoint.MicrosoftUCExtensions;
                if (ucExt != null)
                {
                    if (ucExt.IsEmergencyDialString(uri))
                    {
                        return uri;
                    }
                }
            }
            catch (Exception err)
            {
                logger.error(err);
            }
            return null;
        }
        /// <summary>
        /// Same pattern as TelephonyEnabled: false unless the UC extensions exist and report
        /// audio/video as enabled.
        /// </summary>
        public bool AudioVideoEnabled
        {
            get
            {
                bool res = false;
                try
                {
                    MicrosoftUCExtensions ucExt = meEndpoint.MicrosoftUCExtensions;
                    if (ucExt != null)
                    {
                        res = ucExt.IsAudioVideoEnabled();
                        logger.debug("MicrosoftUCExtensions found, IsAudioVideoEnabled = " + res);
                    }
                    else
                    {
                        logger.debug("MicrosoftUCExtensions not found, IsAudioVideoEnabled = " + res);
                    }
                }
                catch (Exception err)
                {
                    logger.error(err);
                    logger.debug("MicrosoftUCExtensions threw an exception, IsAudioVideoEnabled = " + res);
                }
                return res;
            }
        }

        /// <summary>
        /// Passes the device's off-hook dial string on to subscribers of OnDeviceOffHook, with this
        /// engine as the sender.
        /// </summary>
        private void meEndpoint_OnOffHook(string dialString)
        {
            logger.debug("_IEndpointEvents.OnOffHook = {0}", dialString);
            OnDeviceOffHook.fire(this, dialString);
        }
        private void meEndpoint_OnAudioMute(bool bMuted)
        {
            logger.debug("_IEndpointEvents.OnAudioMute = {0}", bMuted);
            OnDeviceAudioMute.fire(this, bMuted);
        }
        /// <summary>
        /// A null XmlResolver keeps the parser from loading external DTDs or entities. An empty
        /// array gives an empty document. Only XmlException is caught, and the document is returned
        /// either way, so callers have to handle an empty one.
        /// </summary>
        public static XmlDocument GetXmlFromRAW(Array raw)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                if (raw.Length > 0)
                {
                    doc.Load(new MemoryStream((raw as byte[]), false));
                }
            }
            catch (XmlException err)
            {
                logger.error(err);
            }
            return doc;
        }
        /// <summary>
        /// Works like GetXmlFromRAW but for a string, and also logs the whole input text after
        /// loading.
        /// </summary>
        public static XmlDocument GetXmlFromString(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                if (xml.Length > 0)
                {
                    doc.Load(new StringReader(xml));
                }
                logger.debug("got XML from string OK: " + xml);
            }
            catch (XmlException err)
            {
                logger.error(err);
            }
            return doc;
        }
        /// <summary>
        /// Removes only the incoming-call handler and five conference handlers. The off-hook, mute
        /// and two transform handlers are removed in Shutdown, so calling Dispose alone leaves them
        /// attached.
        /// </summary>
        public void Dispose()
        {
            meEndpoint.OnIncomingCallAsin -= meEndpoint_OnIncomingCallAsync;
            if (conferenceManager != null)
            {
                conferenceManager.OnConferenceCreated -= conferenceManager_OnConferenceCreated;
                conferenceManager.OnIncomingConference -= conferenceManager_OnIncomingConference;
                conferenceManager.OnConferenceCreateFailed -= conferenceManager_OnConferenceCreateFailed;
                conferenceManager.OnConferenceConvertFailed -= conferenceManager_OnConferenceConvertFailed;
                conferenceManager.OnConferenceMergeFailed -= conferenceManager_OnConferenceMergeFailed;
            }
        }
    }
}
