/*
 * Connects the media engine's conference API to the application's IConference model. Initialize
 * attaches handlers for four engine callbacks just once: conference created, called into
 * conference, incoming invitation and new-conference-allowed. Shutdown detaches them and drops the
 * engine references. Incoming invitations and the create, join, convert and merge operations each
 * wrap an engine conference in ConferenceLyncImpl. They announce it through this class's events
 * and, except for invitations, commit it. Failed operations are logged, reported through the
 * matching *Failed event, and return null. The Async variants run the same methods through
 * DispatcherCall and discard the result.
 */
using System.Collections.ObjectModel;
using Shared.Common;
using Shared.Model.Common;
using Shared.Model.Session2;
using MediaEngineLib;
using Shared.Events;
using Internal = MediaEngineLib;
using System;

namespace Shared.Model.Conference2.Lync
{
    internal class ConferenceLyncManagerImpl : IConferenceManager,
                                               ILyncConferenceServiceSettings
    {
        private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof (ConferenceLyncManagerImpl));

        internal MediaEngineLib.IMediaEngine meEngine;
        /// <summary>
        /// Set in Initialize and cleared in Shutdown. CreateEmptyConference and JoinConference read
        /// it, so without Initialize they end in their failure paths.
        /// </summary>
        internal Conferences meConferences;

        /// <summary>
        /// Guards Initialize and Shutdown so that handlers are never attached twice or detached
        /// twice.
        /// </summary>
        private bool isInitialized;

        public ConferenceLyncManagerImpl(MediaEngineLib.IMediaEngine meEngine)
        {
            this.meEngine = meEngine;
        }

        public void Initialize()
        {
            if (isInitialized)
            {
                return;
            }
            Endpoint endpoint = meEngine.Endpoint;
            meConferences = endpoint.Conferences;
            meConferences.OnConferenceCreated += Endpoint_OnConferenceCreated;
            endpoint.OnCalledIntoConference += Endpoint_OnCalledIntoConference;
            endpoint.OnIncomingInvitationToConference += Endpoint_OnIncomingConference;
            endpoint.OnNewConferenceAllowedState += Endpoint_OnNewConferenceAllowedState;
            isInitialized = true;
        }

        public void Shutdown()
        {
            if (!isInitialized)
            {
                return;
            }
            // The flag is cleared before detaching, so even when detaching throws, the manager
            // stays marked as shut down and the references below are still cleared.
            isInitialized = false;
            try
            {
                Endpoint endpoint = meEngine.Endpoint;
                meConferences.OnConferenceCreated -= Endpoint_OnConferenceCreated;
                endpoint.OnCalledIntoConference -= Endpoint_OnCalledIntoConference;
                endpoint.OnIncomingInvitationToConference -= Endpoint_OnIncomingConference;
                endpoint.OnNewConferenceAllowedState -= Endpoint_OnNewConferenceAllowedState;
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            meConferences = null;
            meEngine = null;
        }



        public event CustomEventHandler<IConference> OnConferenceCreated;

        public event CustomEventHandler<IConference> OnIncomingConference;

        /// <summary>
        /// Arguments are the original call, the conference call, the conference and the media mode.
        /// Both calls are null for a standard incoming conference.
        /// </summary>
        public event CustomEventHandler<Call, Call, IConference, MediaMode> OnTransformConferenceAsync;

        public event CustomEventHandler<Call, Call, IConference, MediaMode> OnTransformConferenceSync;



        /// <summary>
        /// Only logged; no wrapper or event is produced for this engine callback.
        /// </summary>
        void Endpoint_OnConferenceCreated(MediaEngineLib.Conference pConference)
        {
            logger.debug("OnConferenceCreated: {0}", pConference.ID);
        }

        void Endpoint_OnCalledIntoConference(Conference pConference, Call pCall)
        {
            logger.debug("Endpoint_OnCalledIntoConference: {0}", pConference.ID);
        }

        void Endpoint_OnIncomingConference(Conference pConference, 
                                            Call pCorrelatedCall, 
                                            string bstrInvitationFromUri, 
                                            string bstrInvitationFromDisplName, 
                                            DVParticipantMediaMode enumInvitationFromMediaMode)
        {
            // An invitation without a conference object is only logged and then dropped.
            if (pConference == null)
            {
                logger.debug("Endpoint_OnIncomingConference: {0}, {1}, {2}",
                             null,
                             bstrInvitationFromUri,
                             bstrInvitationFromDisplName);
                return;
            }

            logger.debug("Endpoint_OnIncomingConference: {0}, {1}, {2}, {3}, {4}",
                         pConference.ID,
                         bstrInvitationFromUri,
                         bstrInvitationFromDisplName,
                         pConference.InvitationFromURI,
                         pConference.InvitationFromDisplayName);
            // The wrapper is built before the mode is chosen, so both branches hand the same
            // object to subscribers.
            var conference = new ConferenceLyncImpl(pConference);


            if (pCorrelatedCall == null)
            {
                //---Standard mode conference initiated from the other participant side, and we need just accept it

                //--send OnIncomingConference event -
                // used to initialize the internal data structure, handle incoming IM message for this conference
                OnIncomingConference.fire(conference);

                //-- send OnTransformConferenceAsync event -
                //-- handle incoming conference start request
                OnTransformConferenceAsync.fire(null, null, conference,
                                                enumInvitationFromMediaMode.toMediaMode());

                return;
            }


            //---Transfer mode---
            //-- we are transfering a regular incoming call to a conference
            conference.Initialize();
            // In transfer mode the wrapper is initialized and the invitation accepted here.
            // Subscribers then get both the original call and the resulting conference call.
            Call conferenceCall = (pConference.Accept());
            logger.debug("Endpoint_OnIncomingConference: Correlated Call ID = {0}, Conference Call ID = {1}", pCorrelatedCall.CallID, conferenceCall.CallID);
            OnTransformConferenceAsync.fire(pCorrelatedCall, conferenceCall, conference,
                                            enumInvitationFromMediaMode.toMediaMode());
        }

        /// <summary>
        /// Keeps the latest allowed state and re-raises it with the reason code converted for the
        /// application.
        /// </summary>
        void Endpoint_OnNewConferenceAllowedState(bool newState, DVNewConferenceAllowedReasonCode reasonCode)
        {
            logger.debug("OnNewConferenceAllowedState: {0}", newState);
            IsNewConferenceAllowed = newState;
            OnNewConferenceAllowChanged.fire(newState, reasonCode.getNewConferenceAllowedReasonCode());
        }


        //------------------------Internal-----------------

        private ConferenceLyncImpl CreateEmptyConference()
        {
            // Always uses the first entry of the endpoint's conference services list.
            Conference conf =
                (meConferences).CreateNewConference(
                    (meEngine.Endpoint.ConferenceServices)[0]);
            return new ConferenceLyncImpl(conf);
        }

        /// <summary>
        /// Steps run in a fixed order: preferred mode, self, each contact, OnConferenceCreated, the
        /// synchronous transform, then Commit. Subscribers therefore see the conference before it
        /// is committed. An empty contact list yields a conference with only the local user, while
        /// a null list throws and takes the failure path.
        /// </summary>
        public IConference CreateConference(Collection<ISimpleContact> contacts, MediaMode mode)
        {
            IConference conference;

            try
            {
                logger.debug("CreateConference");
                ConferenceLyncImpl conf = CreateEmptyConference();
                conf.SetPreferredMode(mode);
                conf.AddSelf();
                foreach (var contact in contacts)
                {
                    conf.AddParticipant(contact);
                }
                OnConferenceCreated.fire(conf);
                OnTransformConferenceSync.safeInvoke(null, conf.ConferenceCall, conf, mode);
                conf.Commit();
                return conf ;
            }
            catch (Exception e)
            {
                logger.error("new ConferenceLyncImpl and 2 fires");
                logger.error(e);
                // Any failure above, including from CreateEmptyConference, is reported as
                // CEE_CONF_NOT_CREATED, and null is returned.
                var conferenceFailedInfo = new ConferenceFailedInfo
                    {
                        error = ConferenceEngineError.CEE_CONF_NOT_CREATED,
                    };
                OnConferenceCreateFailed.fire(conferenceFailedInfo);
                conference = null;
            }


             return conference ;
        }

        /// <summary>
        /// Only wraps an existing engine conference; nothing is initialized, committed or
        /// announced. A null argument, or one that is not an engine Conference, returns null.
        /// </summary>
        public IConference ConvertCallToConference(Call call, object pConference)
        {
            MediaEngineLib.Conference conference = null;
            if (pConference == null)
            {
                logger.debug("Endpoint_ConvertCallToConference: pConference is NULL");
                return null;
            }
            conference = pConference as MediaEngineLib.Conference;
            if (conference == null)
            {
                logger.debug("Endpoint_ConvertCallToConference: pConference not is  MediaEngineLib.Conference");
                return null;
            }
            var conf = new ConferenceLyncImpl(conference);
            return conf;
        }

        /// <summary>
        /// Same order as CreateConference, but no self or participants are added before Commit. Any
        /// failure returns null after OnConferenceCreateFailed with CEE_CONF_NOT_CREATED.
        /// </summary>
        public IConference JoinConference(string conferenceUrl, string conversationId, MediaMode mode)
        {
            IConference conference = null;
            try
            {
                Conference conf = (meConferences).Join(conferenceUrl, conversationId);
                var impl = new ConferenceLyncImpl(conf);
                impl.SetPreferredMode(mode);
                OnConferenceCreated.fire(impl);
                OnTransformConferenceSync.safeInvoke(null, impl.ConferenceCall, impl, mode);
                impl.Commit();
                conference = impl;
            }
            catch (Exception e)
            {
                logger.error("JoinConference");
                logger.error(e);
                var conferenceFailedInfo = new ConferenceFailedInfo
                {
                    error = ConferenceEngineError.CEE_CONF_NOT_CREATED
                };
                OnConferenceCreateFailed.fire(conferenceFailedInfo);
            }
            return conference;
        }

        public IConference ConvertCallToConference(Call call, Collection<ISimpleContact> contacts)
        {
            try
            {
                logger.debug("ConvertCallToConference");
                ConferenceLyncImpl conf = CreateEmptyConference();
                // The call ID is taken before the synchronous subscribers run.
                var callID = call.CallID;
                OnTransformConferenceSync.safeInvoke(call, conf.ConferenceCall, conf, MediaMode.Unknown);

                // For 3-lined conference
                Call legacyCall = ServiceFactory.meCalls[callID];
                conf.AddByDualTransfer(legacyCall);

                foreach (var contact in contacts)
                {
                    conf.AddParticipant(contact);
                }
                conf.Commit();
                return conf;
            }
            catch (Exception e)
            {
                logger.error("ConvertCallToConference");
                logger.error(e);
                // Convert failures use CEE_WRONG_PARAMETERS and OnConferenceConvertFailed instead
                // of the create-failure event.
                var conferenceFailedInfo = new ConferenceFailedInfo
                {
                    error = ConferenceEngineError.CEE_WRONG_PARAMETERS
                };
                OnConferenceConvertFailed.fire(conferenceFailedInfo);
                return null;
            }
        }

        class RollbackSupport
        {
            ConferenceLyncManagerImpl conferenceLyncManager;
            Call oldCall;
            Call newCall;
        }

        /// <summary>
        /// Starts like ConvertCallToConference for the active call, then adds the second call by
        /// plain transfer before Commit.
        /// </summary>
        public IConference MergeCallsIntoConference(Call activeCall, Call anotherCall)
        {
            try
            {
                logger.debug("MergeCallsIntoConference");
                ConferenceLyncImpl conf = CreateEmptyConference();

                var callID = activeCall.CallID;
                OnTransformConferenceSync.safeInvoke(activeCall, conf.ConferenceCall, conf, MediaMode.Unknown);
                Call conferenceCall = ServiceFactory.meCalls[callID];

                conf.AddByDualTransfer(conferenceCall);

                //--------------AddByTransfer

                conf.AddByTransfer(anotherCall);

                conf.Commit();
                return conf;
            }
            catch (Exception e)
            {
                logger.error("MergeCallsIntoConference");
                logger.error(e);
                // The failure info carries the second call's ID in callForConvert, so handlers
                // know which call was left out.
                var conferenceFailedInfo = new ConferenceFailedInfo
                {
                    error = ConferenceEngineError.CEE_WRONG_PARAMETERS,
                    callForConvert = new[] {anotherCall.CallID}
                };
                OnConferenceMergeFailed.fire(conferenceFailedInfo);
                return null;
            }
        }

        /// <summary>
        /// The conference returned by CreateConference is discarded, so callers learn the outcome
        /// only through the events. The same holds for the other Async methods below.
        /// </summary>
        public void CreateConferenceAsync(Collection<ISimpleContact> contacts, MediaMode mode)
        {
            var dc = new DispatcherCall(() =>
                {
                    CreateConference(contacts, mode);
                });
            dc.NonUIAsyncCall();
        }

        public void ConvertCallToConferenceAsync(Call call, Collection<ISimpleContact> contacts)
        {
            var dc = new DispatcherCall(() =>
            {
                ConvertCallToConference(call, contacts);
            });
            dc.NonUIAsyncCall();
        }

        public void MergeCallsIntoConferenceAsync(Call activeCall, Call anotherCall)
        {
            var dc = new DispatcherCall(() =>
            {
                MergeCallsIntoConference(activeCall, anotherCall);
            });
            dc.NonUIAsyncCall();
        }

        public void JoinConferenceAsync(string conferenceUrl, string conversationId, MediaMode mode)
        {
            var dc = new DispatcherCall(() =>
            {
                JoinConference(conferenceUrl, conversationId, mode);
            });
            dc.NonUIAsyncCall();
        }

        /// <summary>
        /// One event object is created with the manager and exposed through a getter only; it is
        /// fired from the new-conference-allowed handler.
        /// </summary>
        readonly CustomEvent<bool, NewConferenceAllowedReasonCode> _OnNewConferenceAllowChanged = new CustomEvent<bool, NewConferenceAllowedReasonCode>();
        public CustomEvent<bool, NewConferenceAllowedReasonCode> OnNewConferenceAllowChanged
        {
            get { return _OnNewConferenceAllowChanged; }
        }

        /// <summary>
        /// False until the engine first reports a state; after that it holds the last reported
        /// value.
        /// </summary>
        public bool IsNewConferenceAllowed { get; set; }

        public event EventHandler<ConferenceFailedInfo> OnConferenceCreateFailed;
        public event EventHandler<ConferenceFailedInfo> OnConferenceConvertFailed;
        public event EventHandler<ConferenceFailedInfo> OnConferenceMergeFailed;
    }
}
