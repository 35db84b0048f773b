/*
 * Provides the conference view of an ordinary two-party session: a fixed pair of participants, an
 * invalid conference state and no URI. Initialize rebuilds the participant list as one local and
 * one remote participant bound to the context session. Shutdown releases them, and Initialize
 * calls Shutdown first so repeated calls don't stack subscriptions. Adding a participant either
 * joins an existing held conference or asks the engine to merge the two calls. Mute-all operations
 * skip the self participant.
 */
using System.Collections.ObjectModel;
using System;
using System.Collections.Generic;
using Shared.Logger;
using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Common;
using MediaEngineLib;

namespace Shared.Model.Session2 {
    public class SessionPersonImpl : ISessionConference {
		/// <summary>
		/// A null context is handled only by IsConference; the other members dereference it
		/// directly.
		/// </summary>
		private readonly Session Context = null;
		private readonly List<ICallParticipant> Participants = new List<ICallParticipant>();
		private static Logger.Logger logger = new Logger.Logger(typeof(SessionPersonImpl));
        public SessionPersonImpl(Session context) {
            Context = context;
        }
        public bool IsConference
        {
            get 
            {
                // False without a context; otherwise the answer comes from the call itself.
                return (Context!=null) && Context.CallSession.IsConference();
            }
        }
        public Shared.Model.Conference2.ConferenceActivityStatus State 
        {
            get 
            {
                return Conference2.ConferenceActivityStatus.Invalid; //обработать как невалидный статус
            }
        }

        public Shared.Model.Conference2.ConferenceEndReasonCode EndReasonCode
        {
            get 
            {
               return Conference2.ConferenceEndReasonCode.Success;
            }
        }

        public string Uri
        {
            get 
            {
                return null;
            }
        }

        public bool IsSupportMutualHold
        {
            get 
            {
                return true;
            }
        }

        /// <summary>
        /// Returns a new array each time, so callers cannot change the internal list through it.
        /// </summary>
        public ICallParticipant[] CallParticipans
        {
            get
            {
                return Participants.ToArray();
            }
        }

        /// <summary>
        /// Conversion is left to the engine, given this session and the contacts to invite.
        /// </summary>
        public void InviteParticipants(Collection<ISimpleContact> contacts)
        {
            Engine engine = ServiceFactory.getEngineService();
            engine.ConvertCallToConference(Context, contacts);
        }

        public void AddParticipant(Session participant)
        {
            
            Engine engine = ServiceFactory.getEngineService();

            var participantStatus = participant.State.Status;

            // If the other session is a held conference, the active session is put on hold, that
            // conference is resumed and this session is added to it instead of being merged.
            if (participantStatus == SessionStatus.Hold && participant.Conference.IsConference)
            {
                engine.HoldActiveSession();
                participant.State.Resume();

                participant.Conference.AddParticipant(Context);
                return;
            }
            // Otherwise the other session is detached before the engine tries to merge it with
            // this one.
            participant.LifeCycle.Detach();

            var isMerged = engine.MergeCallsIntoConference(Context, participant);
            
            // When the merge fails, a call still ringing or connecting is closed, while one in any
            // other status is left open and detached.
            if (!isMerged)
            {
                if (participantStatus == SessionStatus.Ringing
                    || participantStatus == SessionStatus.Connecting)
                {
                    participant.LifeCycle.Close();
                }
            }
        }


        /// <summary>
        /// Shutdown runs first so previous participants release their event subscriptions before
        /// new ones subscribe.
        /// </summary>
        public void Initialize()
        {
            Shutdown();
            
            Participants.Add(new LocalParticipant(Context));
            Participants.Add(new RemoteParticipant(Context));
        }
        public void Shutdown()
        {
			foreach (var callParticipant in Participants) {
                callParticipant.Release();
		    }
		    Participants.Clear();
        }
        /// <summary>
        /// True when the list is empty or every non-self participant reports muted. Example: a
        /// single remote participant with IsMuted false gives false.
        /// </summary>
        public bool IsAllMuted
        {
            get
            {
                var result = true;
				foreach (var callParticipant in Participants) {
                    if (!callParticipant.IsSelf && !callParticipant.IsMuted) {
                        result = false;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Only non-self participants are muted; for a two-party session that means the remote one,
        /// whose Mute lowers local speaker output.
        /// </summary>
        public void MuteAll()
        {
            foreach (var callParticipant in Participants) {
                if (!callParticipant.IsSelf) {
                    callParticipant.Mute();
                }
            }
        }

        public void UnMuteAll()
        {
            foreach (var callParticipant in Participants) {
                if (!callParticipant.IsSelf) {
                    callParticipant.UnMute();
                }
            }
        }

    }
}
