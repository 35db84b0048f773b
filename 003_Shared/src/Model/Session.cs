/*
 * Session is a call context built from four parts (LifeCycle, State, View, Conference), each
 * constructed with a reference back to this session, plus a set of CustomEvent channels. Each
 * Initialize overload picks the part implementations for one kind of call: outbound to a contact,
 * inbound call, call with a conference, or inbound conference without a call. Every path
 * constructs all four parts before initializing any, then initializes them in the order LifeCycle,
 * State, View, Conference. Teardown runs in reverse: Conference, View, State, then the lifecycle.
 * The ReInitialize overloads swap the call or conference in place, so the Session object and its
 * event subscribers are kept.
 */
using System;
using MediaEngineLib;

using Shared.Logger;
using Shared.Events;
using Shared.Common;
using Shared.Extension;
using Shared.Model.Session2;

namespace Shared.Model
{
    public class Session : ISessionContext
    {
        #region ISessionContext
        public ISessionLifeCycle LifeCycle { get; set; }

        public ISessionState State { get; set; }

        public ISessionView View { get; set; }

        public ISessionConference Conference { get; set; }

        /// <summary>
        /// This is the media engine call behind the session; Detach returns it and IsEqual compares
        /// sessions through it.
        /// </summary>
        public MediaEngineLib.Call CallSession { get; set; }

        public CustomEvent<Session> OnBeforeClosed { get; private set; }

        public CustomEvent<Session, ISimpleContact> OnTransferOffer { get; private set; }

        public CustomEvent<Session> OnTransferFailed { get; private set; }

        public CustomEvent<Session> OnHoldFailed { get; private set; }

        public CustomEvent<Session, SessionStatus> OnStatusChanged { get; private set; }

        public CustomEvent<Session, MediaMode> OnModeChanged { get; private set; }

        public CustomEvent<Session, bool> OnVideoSendingPausedChanged { get; private set; }

        public CustomEvent<Session, bool> OnVideoReceivingPausedChanged { get; private set; }

        public CustomEvent<Session, bool> OnHoldEnabledChanged { get; private set; }

        public CustomEvent<Session> OnDurationChanged { get; private set; }

        public CustomEvent<Session> OnUpdatedInfo { get; private set; }

        public CustomEvent<Session, VideoReceptionStatus> OnVideoChannelStatusChanged { get; private set; }

        public CustomEvent<Session, AudioReceptionStatus> OnAudioChannelStatusChanged { get; private set; }

        public CustomEvent<Session, ReceptionStatus> OnChannelStatusChanged { get; private set; }

        public CustomEvent<Session, bool> OnOutgoingPresentationChanged { get; private set; }

        public CustomEvent<Session, bool> OnIncomingPresentationChanged { get; private set; }

        public CustomEvent<Session, bool> OnIsConferenceChanged { get; private set; }

        public CustomEvent<Session, ICallParticipant[]> OnConferenceParticipantsChanged { get; private set; }

        public CustomEvent<Session, ICallParticipant> OnConferenceNewParticipant { get; private set; }

        public CustomEvent<Session, ICallParticipant> OnConferenceParticipantLeft { get; private set; }

        public CustomEvent<Session, ICallParticipant, MediaMode, bool /* isFromEvent */> OnCallParticipantModeChanged { get; private set; }

        public CustomEvent<Session, ICallParticipant, SessionStatus> OnCallParticipantStatusChanged { get; private set; }

        public CustomEvent<Session, ISimpleContact, bool, Model.Common.ControllerErrorCode> OnConferenceAddParticipantFailed { get; private set; }

        public CustomEvent<Session, ICallParticipant, bool> OnConferenceHoldParticipantFailed { get; private set; }

        public CustomEvent<Session, ICallParticipant, bool> OnConferenceResumeParticipantFailed { get; private set; }

        public CustomEvent<Session, ICallParticipant, bool> OnConferenceHangupParticipantFailed { get; private set; }

        public CustomEvent<Session, bool /*isSharing*/, string /*docTitle*/> OnStartSharing { get; private set; }

        public CustomEvent<Session, string /*docTitle*/> OnStartSharingFailed { get; private set; }

        public CustomEvent<Session> OnUpdateFECCState { get; private set; }

        public CustomEvent<Session, MediaMode> OnPreferredModeRejected { get; private set; }

        public CustomEvent<Session, bool> OnReallyEstablishedChanged { get; private set; }
        #endregion // ISessionContext


        /// <summary>
        /// Every event is created here, before any Initialize, and the setters are private, so
        /// parts and listeners always find the events non-null. Subscriptions also survive every
        /// ReInitialize, because the event objects are never replaced.
        /// </summary>
        public Session()
        {
            OnBeforeClosed = new CustomEvent<Session>();
            OnTransferOffer = new CustomEvent<Session, ISimpleContact>();
            OnTransferFailed = new CustomEvent<Session>();
            OnHoldFailed = new CustomEvent<Session>();
            OnStatusChanged = new CustomEvent<Session, SessionStatus>();
            OnModeChanged = new CustomEvent<Session, MediaMode>();
            OnVideoSendingPausedChanged = new CustomEvent<Session, bool>();
            OnVideoReceivingPausedChanged = new CustomEvent<Session, bool>();
            OnHoldEnabledChanged = new CustomEvent<Session, bool>();
            OnDurationChanged = new CustomEvent<Session>();
            OnUpdatedInfo = new CustomEvent<Session>();
            OnVideoChannelStatusChanged = new CustomEvent<Session, VideoReceptionStatus>();
            OnAudioChannelStatusChanged = new CustomEvent<Session, AudioReceptionStatus>();
            OnChannelStatusChanged = new CustomEvent<Session, ReceptionStatus>();
            OnOutgoingPresentationChanged = new CustomEvent<Session, bool>();
            OnIncomingPresentationChanged = new CustomEvent<Session, bool>();
            OnIsConferenceChanged = new CustomEvent<Session, bool>();

            OnConferenceParticipantsChanged = new CustomEvent<Session, ICallParticipant[]>();
            OnConferenceNewParticipant = new CustomEvent<Session, ICallParticipant>();
            OnConferenceParticipantLeft = new CustomEvent<Session, ICallParticipant>();
            OnCallParticipantModeChanged = new CustomEvent<Session, ICallParticipant, MediaMode, bool>();
            OnCallParticipantStatusChanged = new CustomEvent<Session, ICallParticipant, SessionStatus>();
            OnConferenceAddParticipantFailed = new CustomEvent<Session, ISimpleContact, bool, Model.Common.ControllerErrorCode>();
            OnConferenceHoldParticipantFailed = new CustomEvent<Session, ICallParticipant, bool>();
            OnConferenceResumeParticipantFailed = new CustomEvent<Session, ICallParticipant, bool>();
            OnConferenceHangupParticipantFailed = new CustomEvent<Session, ICallParticipant, bool>();
            OnStartSharing = new CustomEvent<Session, bool, string /*docTitle*/>();
            OnStartSharingFailed = new CustomEvent<Session, string /*docTitle*/>();
            OnUpdateFECCState = new CustomEvent<Session>();
            OnPreferredModeRejected = new CustomEvent<Session, MediaMode>();
            OnReallyEstablishedChanged = new CustomEvent<Session, bool>();
        }

        /// <summary>
        /// Outbound call to a contact. All four parts are assigned before any Initialize runs, so
        /// each part's Initialize can reach the others through this session. Returning this allows
        /// a call such as new Session().Initialize(contact).
        /// </summary>
        public Session Initialize( ISimpleContact contact )
        {
            LifeCycle = new OutboundSessionLifeCycleImpl( this, contact );
            State = new SessionStateImpl( this );
            View = new SessionViewImpl( this );
            Conference = new SessionPersonImpl( this );

            LifeCycle.InitializeCallSession();
            State.Initialize();
            View.Initialize();
            Conference.Initialize();
            return this;
        }

        /// <summary>
        /// Inbound call: the lifecycle wraps the existing engine call, and the conference part is
        /// the plain person variant.
        /// </summary>
        public Session Initialize( Call meCall )
        {
            LifeCycle = new InboundSessionLifeCycleImpl( this, meCall );
            State = new SessionStateImpl( this );
            View = new SessionViewImpl( this );
            Conference = new SessionPersonImpl( this );

            LifeCycle.InitializeCallSession();
            State.Initialize();
            View.Initialize();
            Conference.Initialize();
            return this;
        }

        /// <summary>
        /// A call tied to a conference: the lifecycle wraps the call, and SessionConferenceImpl
        /// wraps the conference.
        /// </summary>
        public Session Initialize( Call meCall, Conference2.IConference ceConference )
        {
            LifeCycle = new SessionConferenceLifeCycleImpl( this, meCall );
            State = new SessionStateImpl( this );
            View = new SessionViewImpl( this );
            Conference = new SessionConferenceImpl( this, ceConference );

            LifeCycle.InitializeCallSession();
            State.Initialize();
            View.Initialize();
            Conference.Initialize();
            return this;
        }

        /// <summary>
        /// Conference without a call: all four parts are the InboundConference_ variants, each
        /// built from the conference.
        /// </summary>
        public Session Initialize( Conference2.IConference ceConference )
        {
            LifeCycle = new InboundConference_SessionLifeCycleImpl( this, ceConference );
            State = new InboundConference_SessionStateImpl( this, ceConference );
            View = new InboundConference_SessionViewImpl( this, ceConference );
            Conference = new InboundConference_SessionConferenceImpl( this, ceConference );

            LifeCycle.InitializeCallSession();
            State.Initialize();
            View.Initialize();
            Conference.Initialize();
            return this;
        }

        /// <summary>
        /// The parts are shut down in reverse order and LifeCycle.Detach is called, not the
        /// ClearCallSession used by Shutdown. The returned value is CallSession as read after
        /// Detach.
        /// </summary>
        public Call Detach()
        {
            Conference.Shutdown();
            View.Shutdown();
            State.Shutdown();
            LifeCycle.Detach();
            return CallSession;
        }

        public Session ReInitialize( Call meCall )
        {
            var callId = meCall != null ? meCall.CallID : null;
            logger.debug( "ReInitialize(MediaEngineLib.Call meCall) {0}", callId );
            // The video window handle is saved before View shuts down and written back to the
            // reinitialized View at the end, so the rendering target carries over the swap.
            IntPtr videoWindow = View.VideoWindow;
            Conference.Shutdown();
            View.Shutdown();
            State.Shutdown();

            // The existing conference part, already shut down above, is kept and reinitialized
            // only while IsConferenceAlive reports it alive; otherwise it is replaced by a plain
            // person part.
            if (!Conference2.IConferenceExtension.IsConferenceAlive( Conference ))
            {
                Conference = new SessionPersonImpl( this );
            }

            // The lifecycle object is kept and only its call is swapped; State and View are the
            // same objects, initialized again.
            LifeCycle.ReinitializeCallSession( meCall );

            State.Initialize();
            View.Initialize();
            Conference.Initialize();

            View.VideoWindow = videoWindow;
            return this;
        }

        public Session ReInitialize( Conference2.IConference ceConference )
        {
            var confId = ceConference != null ? ceConference.ID : null;
            logger.debug( "ReInitialize(IConference ceConference) {0}", confId );
            // An up-invite conference rebuilds the whole session as a conference-without-call
            // session. Any other conference replaces only the conference part.
            bool isUpInviteConference = Conference2.IConferenceExtension.IsUpInviteConference( ceConference );
            logger.debug( "ReInitialize(IConference ceConference) isUpInviteConference=={0}", isUpInviteConference );

            if (isUpInviteConference)
            {
                // This path detaches the old parts first and then builds them the same way as
                // Initialize(IConference).
                Conference.Shutdown();
                View.Shutdown();
                State.Shutdown();
                LifeCycle.Detach();

                LifeCycle = new InboundConference_SessionLifeCycleImpl( this, ceConference );
                State = new InboundConference_SessionStateImpl( this, ceConference );
                View = new InboundConference_SessionViewImpl( this, ceConference );
                Conference = new InboundConference_SessionConferenceImpl( this, ceConference );

                LifeCycle.InitializeCallSession();
                State.Initialize();
                View.Initialize();
                Conference.Initialize();

                // Listeners are told the session info changed, and the feeling reporter service's
                // OnNewSessionAllowChanged event is fired.
                OnUpdatedInfo.fire( this );

                var flrService = ServiceFactory.getFeelingReporterService();
                flrService.OnNewSessionAllowChanged.fire( false, true );
            }
            else
            {
                // Here LifeCycle, State and View are left running untouched. Only the conference
                // part is shut down and rebuilt, and listeners then receive the new participant
                // list.
                Conference.Shutdown();
                Conference = new SessionConferenceImpl( this, ceConference );
                Conference.Initialize();
                OnConferenceParticipantsChanged.fire( this, Conference.CallParticipans );
            }

            return this;
        }

        public Session ReInitialize( Call meCall, Conference2.IConference ceConference, MediaMode mediaMode )
        {
            var callId = meCall != null ? meCall.CallID : null;
            var confId = ceConference != null ? ceConference.ID : null;
            logger.debug( "ReInitialize(MediaEngineLib.Call meCall, IConference ceConference, MediaMode mediaMode) {0}, {1}", callId, confId );

            // A session that held only a conference is fully rebuilt as a call-with-conference
            // session, like Initialize(meCall, ceConference). Otherwise the lifecycle, State and
            // View objects are kept, the call is swapped, and only the conference part is new.
            if (LifeCycle is InboundConference_SessionLifeCycleImpl)
            {
                Conference.Shutdown();
                View.Shutdown();
                State.Shutdown();
                LifeCycle.Detach();

                LifeCycle = new SessionConferenceLifeCycleImpl( this, meCall );
                State = new SessionStateImpl( this );
                View = new SessionViewImpl( this );
                Conference = new SessionConferenceImpl( this, ceConference );

                LifeCycle.InitializeCallSession();
                State.Initialize();
                View.Initialize();
                Conference.Initialize();
            }
            else
            {
                Conference.Shutdown();
                View.Shutdown();
                State.Shutdown();
                LifeCycle.ReinitializeCallSession( meCall );

                Conference = new SessionConferenceImpl( this, ceConference );

                State.Initialize();
                View.Initialize();
                Conference.Initialize();
            }

            // This blocks the calling thread for up to about 2.5 seconds while it waits for the
            // state to report real establishment.
            waitStateRealEstablish();

            // The preferred mode is applied only after the wait, and MediaMode.Unknown leaves it
            // unchanged.
            if (mediaMode != MediaMode.Unknown)
            {
                State.PreferredMode = mediaMode;
            }

            return this;
        }

        /// <summary>
        /// The loop polls State.IsRealEstablished up to five times with a 500 ms sleep after each
        /// false check, returning early once it is true. It gives up silently after about 2.5
        /// seconds, and the caller goes on either way.
        /// </summary>
        private void waitStateRealEstablish()
        {
            for (int i = 0; i < 5; ++i)
            {
                if (State.IsRealEstablished)
                    break;

                System.Threading.Thread.Sleep( 500 );
            }
        }

        /// <summary>
        /// The parts close in the same order as Detach, but the lifecycle clears the call session
        /// instead of detaching it, and nothing is returned.
        /// </summary>
        public void Shutdown()
        {
            Conference.Shutdown();
            View.Shutdown();
            State.Shutdown();
            LifeCycle.ClearCallSession();
        }

        /// <summary>
        /// Two nulls are equal and a single null is unequal. Otherwise the sessions are compared
        /// through their CallSession values with isEqual.
        /// </summary>
        public static bool IsEqual( Session first, Session second )
        {
            if (first == null || second == null)
                return first == second;
            return first.CallSession.isEqual( second.CallSession );
        }
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger( typeof( Session ) );
    }
}
