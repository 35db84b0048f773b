/*
 * Adapts the C3 conference engine to the application's IConferenceManager. Initialize creates the
 * engine manager from the media engine and registers this object as its listener. Create, convert
 * and merge requests go straight to the engine and throw ConferenceException when it refuses;
 * their results arrive later as callbacks. OnNewConference attaches a per-conference listener, and
 * once that conference turns ACTIVE it reaches back through the static instance field to raise
 * OnTransformConferenceAsync with the old and new calls. Engine failure callbacks become the
 * OnConference*Failed events, and the ConferenceCenters property reads and replaces the engine's
 * list of conference center URIs.
 */
using System;
using System.Windows;
using System.Management;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using Shared.Common;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.Extension;
using Shared.Events;
using MediaEngineLib;
using Shared.Logger;
using ConferenceEngine;
using ConferenceEngine.Common;

namespace Shared.Model.Conference2.C3
{
    class ConferenceC3ManagerImpl : IConferenceManager, IC3ConferenceServiceSettings,
                                    ConferenceEngine.IConferenceManagerListener
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(ConferenceC3ManagerImpl));

        /// <summary>
        /// Raised by the ConferenceCenters setter after a successful replacement, with the engine
        /// service as argument; the OnConferenceCentersChanged property also exposes it.
        /// </summary>
        public CustomEvent<Engine> onConferenceCentersChanged = new CustomEvent<Engine>();

        /// <summary>
        /// Listener given to each new engine conference. It acts on only two callbacks, and since
        /// OnNewConference creates one per conference, the stored calls belong to that conference.
        /// </summary>
        private class IConferenceListenerImpl : ConferenceEngine.IConferenceListener
        {
            /// <summary>
            /// Set by OnNewConferenceCall and null until then; OnConferenceStateChange passes
            /// whatever is stored at that moment.
            /// </summary>
            private ConferenceEngine.IConference conference;
            private Call oldCall;
            private Call newCall;
            /// <summary>
            /// Only records its arguments, leaving the transform until the conference reports
            /// ACTIVE.
            /// </summary>
            public void OnNewConferenceCall(ConferenceEngine.IConference conference, Call oldCall, Call newCall)
            {
                this.conference = conference;
                this.oldCall = oldCall;
                this.newCall = newCall;
            }

            public void OnConferenceStateChange(ConferenceEngine.IConference conference, ConferenceState oldState, ConferenceState newState)
            {

                // The event fires on each report of a move into ACTIVE, using the calls recorded
                // earlier.
                if (newState == ConferenceState.ACTIVE )
                {
                    ConferenceC3ManagerImpl.TransformP2PCalltoConference(oldCall, newCall, conference);
                }
            }

            /// <summary>
            /// The remaining callbacks have empty bodies, so lock, speaker, participant, feature,
            /// version and per-participant failure notifications go no further.
            /// </summary>
            public void OnConferenceLockChange(ConferenceEngine.IConference conference, Boolean locked)
            {
                
            }

            public void OnActiveSpeakerChange(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant oldSpeaker, ConferenceEngine.IParticipant newSpeaker)
            {
                
            }

            public void OnParticipantStateChange(ConferenceEngine.IConference conference, ParticipantState oldState, ParticipantState newState,
                                                     ConferenceEngine.IParticipant participant)
            {
                
            }

            public void OnParticipantModeChange(ConferenceEngine.IConference conference, ParticipantMode oldMode, ParticipantMode newMode,
                                                    ConferenceEngine.IParticipant participant)
            {
                
            }

            public void OnParticipantMutingChange(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, Boolean muting)
            {	
            }

            public void OnNewParticipant(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant)
            {
                
            }

            public void OnParticipantLeft(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant)
            {
                
            }

            public void OnSupportedFeatures(ConferenceEngine.IConference conference, ISupportedFeatures supportedFeatures)
            {

            }

            public void OnAPIVersion(ConferenceEngine.IConference conference, APIVersion version)
            {

            }

            public void OnAddParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
            {
                
            }

            public void OnTerminateConferenceFailed(ConferenceEngine.IConference conference, IFailedCause cause)
            {
                
            }

            public void OnHoldParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
            {
                
            }

            public void OnResumeParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
            {
                
            }

            public void OnHangupParticipantFailed(ConferenceEngine.IConference conference, ConferenceEngine.IParticipant participant, IFailedCause cause)
            {
                
            }
        }

        /// <summary>
        /// Media engine handed to C3ConferenceService.Create in Initialize; Shutdown sets it to
        /// null.
        /// </summary>
        internal MediaEngineLib.IMediaEngine meEngine;
        /// <summary>
        /// Engine-side manager, null before Initialize and after Shutdown. The getters and the
        /// centers setter check for null, but the request methods call it directly, so Initialize
        /// must run first.
        /// </summary>
        private ConferenceEngine.IConferenceManager conferenceManager = null;
        /// <summary>
        /// The most recently constructed manager, written by the constructor and not cleared by
        /// Shutdown. The static TransformP2PCalltoConference fires its events through it.
        /// </summary>
        private static ConferenceC3ManagerImpl instance = null;


        public ConferenceC3ManagerImpl(IMediaEngine meEngine)
        {
            this.meEngine = meEngine;
            instance = this;
        }

        #region IConferenceManager Members

        #region IConferenceManager Event

        public event CustomEventHandler<IConference> OnConferenceCreated;
        public event CustomEventHandler<IConference> OnIncomingConference;
        public event CustomEventHandler<Call, Call, IConference, MediaMode> OnTransformConferenceAsync;
        public event CustomEventHandler<Call, Call, IConference, MediaMode> OnTransformConferenceSync;
        public event EventHandler<ConferenceFailedInfo> OnConferenceCreateFailed;
        public event EventHandler<ConferenceFailedInfo> OnConferenceConvertFailed;
        public event EventHandler<ConferenceFailedInfo> OnConferenceMergeFailed;

        #endregion IConferenceManager Event

        #region IManager Members

        /// <summary>
        /// Registering this object as listener routes the engine's failure and OnNewConference
        /// callbacks into the methods below.
        /// </summary>
        public void Initialize()
        {
            conferenceManager = C3ConferenceService.Create(meEngine);

            conferenceManager.SetListener(this);

        }

        /// <summary>
        /// Releases the C3 service only if Initialize ran. The media engine reference is dropped
        /// either way, so a later Initialize would pass null to C3ConferenceService.Create.
        /// </summary>
        public void Shutdown()
        {
            if(conferenceManager != null)
            {
                C3ConferenceService.Release();
                conferenceManager = null;
            }
            meEngine = null;

        }

        #endregion IManager Members


        /// <summary>
        /// Sends the contacts, converted by toParticipantCollection, with bandwidth limits taken
        /// from the call settings. A non-OK result is mapped with getConferenceEngineError and
        /// thrown as ConferenceException. Success only means the request was accepted: the
        /// conference arrives in OnNewConference, and a later failure arrives in
        /// OnCreateConferenceFailed.
        /// </summary>
        public void CreateConferenceAsync(Collection<ISimpleContact> contacts, MediaMode mode)
        {

            DefCallSettings callSettings = ServiceFactory.getCallSettingsService();

            CallOptions callOptions = new CallOptions();
            callOptions.maxReceiveBandwidth = (uint)callSettings.PreferredReceiveBandwidth;
            callOptions.maxTransmitBandwidth = (uint)callSettings.PreferredTransmitBandwidth;

            ConferenceEngine.ConferenceEngineError ret = conferenceManager.CreateConference(contacts.toParticipantCollection(), callOptions, null);
   
            if (ret != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ConferenceException(ret.getConferenceEngineError());
            }
        }

        /// <summary>
        /// The C3 service creates conferences asynchronously: the conference arrives later through OnNewConference.
        /// </summary>
        public IConference CreateConference(Collection<ISimpleContact> contacts, MediaMode mode)
        {
            // Always returns null; callers must wait for the callbacks, though a refused request
            // still throws here.
            CreateConferenceAsync(contacts, mode);
            return null;
        }

        /// <summary>
        /// The C3 service offers no joining of a conference by its URL.
        /// </summary>
        public IConference JoinConference(string conferenceUrl, string conversationId, MediaMode mode)
        {
            logger.debug("JoinConference {0}: not supported by the C3 conference service", conferenceUrl);
            throw new ConferenceException(Shared.Model.Common.ConferenceEngineError.CEE_SERVICE_NOT_SUPPORTED);
        }

        public void JoinConferenceAsync(string conferenceUrl, string conversationId, MediaMode mode)
        {
            // JoinConference's exception propagates synchronously, so the async form fails in the
            // same way.
            JoinConference(conferenceUrl, conversationId, mode);
        }

        /// <summary>
        /// Like CreateConference, this returns null and reports through the engine callbacks, with
        /// ConvertCallToConferenceAsync's exceptions passing through.
        /// </summary>
        public IConference ConvertCallToConference(Call call, Collection<ISimpleContact> contacts)
        {
            ConvertCallToConferenceAsync(call, contacts);
            return null;
        }

        /// <summary>
        /// Same pattern: a null result, with the merge outcome arriving through the listener
        /// callbacks.
        /// </summary>
        public IConference MergeCallsIntoConference(Call activeCall, Call anotherCall)
        {
            MergeCallsIntoConferenceAsync(activeCall, anotherCall);
            return null;
        }

        #endregion

        #region IC3ConferenceServiceSettings Members

        public IConference ConvertCallToConference(Call call, Object pConference)
        {

           
            return null;
        }

        public void ConvertCallToConferenceAsync(Call call, Collection<ISimpleContact> contacts)
        {
            // Asks the engine to turn the existing call into a conference with the given contacts;
            // a refusal becomes ConferenceException with the mapped error.
            ConferenceEngine.ConferenceEngineError ret = conferenceManager.ConvertCallToConference(call, contacts.toParticipantCollection(), null);

            if (ret != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ConferenceException(ret.getConferenceEngineError());
            }

        }

        public void MergeCallsIntoConferenceAsync(Call activeCall, Call anotherCall)
        {
            // Both calls go to the engine with two null extra arguments. A refusal throws here,
            // while a later failure comes back through OnMergeCallIntoConferenceFailed.
            ConferenceEngine.ConferenceEngineError ret = conferenceManager.MergeCallsIntoConference(activeCall, anotherCall, null, null);

            if (ret != ConferenceEngine.ConferenceEngineError.CEE_OK)
            {
                throw new ConferenceException(ret.getConferenceEngineError());
            }
        }

        #endregion

        #region IConferenceManagerListener Members

        /// <summary>
        /// Each engine failure callback maps cause.Cause to the shared error enum and fires the
        /// matching failure event; the participant URIs are not forwarded.
        /// </summary>
        public void OnCreateConferenceFailed(ICollection<ParticipantURI> participantURIs, IFailedCause cause)
        {
            ConferenceFailedInfo fci = new ConferenceFailedInfo();
            fci.error = cause.Cause.getConferenceEngineError();
            EventHandlerExtension.fire(OnConferenceCreateFailed, fci);
        }

        public void OnConvertCallToConferenceFailed(ICollection<ParticipantURI> participantURIs, IFailedCause cause)
        {
            ConferenceFailedInfo fci = new ConferenceFailedInfo();
            fci.error = cause.Cause.getConferenceEngineError();
            EventHandlerExtension.fire(OnConferenceConvertFailed, fci);
        }

        public void OnMergeCallIntoConferenceFailed(ICollection<string> callForConvert, ICollection<ParticipantURI> participantURIs, IFailedCause cause)
        {
            ConferenceFailedInfo fci = new ConferenceFailedInfo();
            fci.error = cause.Cause.getConferenceEngineError();
            // Only merge failures also carry the calls that were to be converted.
            fci.callForConvert = callForConvert;
            EventHandlerExtension.fire(OnConferenceMergeFailed, fci);
        }

        /// <summary>
        /// Each new engine conference gets a proxy and its own listener. The proxy is not stored
        /// here, and the transform to the application conference waits until that listener sees
        /// ACTIVE.
        /// </summary>
        public void OnNewConference(ConferenceEngine.IConference conference)
        {
            ConferenceEngineConferenceProxy conferenceProxy = new ConferenceEngineConferenceProxy(conference);
            conferenceProxy.SetListener(new ConferenceC3ManagerImpl.IConferenceListenerImpl());
        }

        #endregion

        
        /// <summary>
        /// Called by the listener with the calls it recorded. If no manager was ever constructed,
        /// nothing fires; otherwise the engine conference is wrapped in ConferenceC3Impl and
        /// OnTransformConferenceAsync is raised with MediaMode.Unknown.
        /// </summary>
        static internal void TransformP2PCalltoConference(Call oldCall, Call newCall, ConferenceEngine.IConference _conference)
        {
            logger.debug("C3::TransformP2PCalltoConference {0}, {1}, {2}", oldCall, newCall, _conference);
            
            if (instance != null)
            {
                ConferenceC3Impl conference = new ConferenceC3Impl(_conference);
                instance.OnTransformConferenceAsync.fire(oldCall, newCall, conference, MediaMode.Unknown);
            }

        }

        #region Settings

        public CustomEvent<Engine> OnConferenceCentersChanged
        {
            get { return onConferenceCentersChanged; }
        }

        /// <summary>
        /// Collects the URI of each engine conference center by index, or returns an empty list
        /// when not initialized.
        /// </summary>
        public List<String> ConferenceCenters
        {
            get
            {
                List<string> conferenceCenters = new List<string>();
                if (conferenceManager != null)
                {
                    IConferenceCenters centers = conferenceManager.GetConferenceCenters();
                    for (uint i = 0; i < centers.Count; ++i)
                    {
                        conferenceCenters.Add(centers.Get(i).URI);
                    }
                }
                return conferenceCenters;
            }
            // Replaces the whole list: it snapshots the old URIs, deletes them all, then adds each
            // new value. Assigning before Initialize does nothing.
            set
            {
                if (conferenceManager == null)
                    return;

                IConferenceCenters cenermgr = conferenceManager.GetConferenceCenters();

                List<String> old_conferenceCenters = new List<string>();

                for (uint i = 0; i < cenermgr.Count; ++i)
                {
                    old_conferenceCenters.Add(cenermgr.Get(i).URI);	
                }


                // The loop treats the value returned by Delete as the number of centers still
                // present and keeps deleting the first one until that value is zero.
                uint cntDelete = cenermgr.Count;

                while (cntDelete > 0)
                {
                    cntDelete = cenermgr.Get(0).Delete();
                }

                foreach (String conCntr in value)
                {
                    // Each entry goes through CreateSipContact, and the contact's Url, not the raw
                    // string, is what gets added.
                    ISimpleContact contact = ContactFactory.CreateSipContact(conCntr);
                    ConferenceEngine.ConferenceEngineError ret = cenermgr.Add(contact.Url);
                    // On the first rejected entry the list is rolled back: everything added so far
                    // is deleted, the snapshot is re-added and an exception is thrown, so the
                    // change event does not fire. Example: old [a, b] and new [c, d] with d
                    // rejected as CEE_BAD_URI leaves c removed, a and b restored, and
                    // SIPAORInvalidSyntax thrown.
                    if (ret != ConferenceEngine.ConferenceEngineError.CEE_OK)
                    {
                        uint cntRemove = cenermgr.Count;

                        while (cntRemove > 0)
                        {
                            cntRemove = cenermgr.Get(0).Delete();
                        }

                        foreach (String conCntrL in old_conferenceCenters)
                            cenermgr.Add(conCntrL);

                        // Only a bad URI gets its own controller error; every other engine error
                        // is reported as Unknown.
                        if (ret == ConferenceEngine.ConferenceEngineError.CEE_BAD_URI)
                           throw new ControllerException(ControllerErrorCode.SIPAORInvalidSyntax);
                        else
                            throw new ControllerException(ControllerErrorCode.Unknown);                
                    }
                }

                // Reached only when every new entry was added; listeners receive the engine
                // service.
                Engine engine = ServiceFactory.getEngineService();
                OnConferenceCentersChanged.fire(engine);
                
            }
        }

        /// <summary>
        /// Reads the count straight from the engine, or returns 0 when not initialized.
        /// </summary>
        public int ConferenceCenterCount
        {
            get
            {
                if (conferenceManager != null)
                {
                    IConferenceCenters centers = conferenceManager.GetConferenceCenters();
                    return (int)centers.Count;
                }
                return 0;
            }
        }

        #endregion Settings
    }

}
