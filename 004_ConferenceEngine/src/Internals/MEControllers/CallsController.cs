/*
 * Turns endpoint call events into CallController objects kept in one lock-protected sessions list.
 * Endpoint callbacks are passed through static internal events to instance handlers, which
 * register a controller and then raise OnIncomingSessionCreated or OnOutgoingSessionCreated
 * outside the lock. Calls that this engine places are first queued by ID in selfCallIdQueue, so
 * the outgoing handler can mark them as self outgoing. CallEnded removes a controller, and
 * shutdown detaches everything and empties both collections.
 */
using System.Collections.Generic;
using MediaEngineLib;
using ConferenceEngine.Internals.MECommon;
using System;
using System.Collections;

namespace ConferenceEngine.Internals.MEControllers
{
    internal class CallsController
    {
        /// <summary>
        /// These events are static, so every subscribed CallsController instance receives each call
        /// they carry.
        /// </summary>
        private static readonly ICustomEvent<Call> IncomingCallInternalEvent = CustomEventFactory.CreateCustomEvent<Call>();
        private static readonly ICustomEvent<Call> OutgoingCallInternalEvent = CustomEventFactory.CreateCustomEvent<Call>();
        internal static readonly ICustomEvent<CallController> CallEnded = CustomEventFactory.CreateCustomEvent<CallController>();

        internal enum AnswerMode { DoNothing, AutoDecline, AutoAnswer };

        readonly private Logger _Logger;
        private readonly List<CallController> sessions;
        /// <summary>
        /// Guards sessions and selfCallIdQueue across endpoint callbacks and API calls.
        /// </summary>
        private readonly object thisLock;
        private Calls calls;
        private Endpoint endpoint;
        readonly private Queue selfCallIdQueue;


        /// <summary>
        /// Declared for callers to set; it is not read in this class.
        /// </summary>
        public AnswerMode answerMode;

        public ICustomEvent<CallController> OnIncomingSessionCreated;
        public ICustomEvent<CallController> OnOutgoingSessionCreated;
        public ICustomEvent<bool, DVNewCallAllowedReasonCode> OnNewCallAllowedStateEvent;

        internal CallsController(Endpoint endpoint)
        {
            _Logger = new Logger(this);
            sessions = new List<CallController>();
            thisLock = new object();
            selfCallIdQueue = new Queue();
            OnIncomingSessionCreated = CustomEventFactory.CreateCustomEvent<CallController>();
            OnOutgoingSessionCreated = CustomEventFactory.CreateCustomEvent<CallController>();
            OnNewCallAllowedStateEvent = CustomEventFactory.CreateCustomEvent<bool, DVNewCallAllowedReasonCode>();
            IncomingCallInternalEvent.EventHandler += OnIncomingCallInternalEvent;
            OutgoingCallInternalEvent.EventHandler += OnOutgoingCallInternalEvent;
            CallEnded.EventHandler += OnCallEnded;
            this.endpoint = endpoint;
            calls = endpoint.Calls;
            endpoint.OnIncomingCall += OnIncomingCall;
            endpoint.OnOutgoingCall += OnOutgoingCall;
            endpoint.OnNewCallAllowedState += OnNewCallAllowedState;
        }

        internal void shutdown()
        {
            if (endpoint != null)
            {
                try
                {
                    endpoint.OnIncomingCall -= OnIncomingCall;
                    endpoint.OnOutgoingCall -= OnOutgoingCall;
                    endpoint.OnNewCallAllowedState -= OnNewCallAllowedState;
                }
                catch (Exception e)
                {
                    _Logger.error(e);
                }
            }
            IncomingCallInternalEvent.EventHandler -= OnIncomingCallInternalEvent;
            OutgoingCallInternalEvent.EventHandler -= OnOutgoingCallInternalEvent;
            CallEnded.EventHandler -= OnCallEnded;
            // Controllers are cleaned up and cleared under the lock so a concurrent callback
            // cannot add to or read the list while it is being emptied.
            lock (thisLock)
            {
                foreach (CallController callController in sessions)
                {
                    callController.cleanup();
                }
                sessions.Clear();
                selfCallIdQueue.Clear();
            }
            calls = null;
            endpoint = null;
        }


        private void OnCallEnded(CallController callController)
        {
            if (callController == null)
            {
                return;
            }

            callController.cleanup();
            lock (thisLock)
            {
                sessions.Remove(callController);
            }
        }

        private void OnOutgoingCallInternalEvent(Call call)
        {
            CallController callController;
            bool isSelfOutgoingCall = false;
            lock (thisLock)
            {
                // A controller may already exist, for example one registered by
                // CreateOutgoingSession through GetController, so no second one is created.
                if (sessions.Exists(controller => controller.CallID == call.CallID))
                    return;

                if ((selfCallIdQueue.Count > 0))
                {
                    // Only the head of the queue is compared, so self-placed calls are recognised
                    // in the order they were created; a match is dequeued.
                    string uriString = (string)selfCallIdQueue.Peek();
                    if (string.Compare(call.CallID, uriString, true) == 0)
                    {
                        selfCallIdQueue.Dequeue();
                        isSelfOutgoingCall = true;
                    }
                }

                callController = new CallController(call, isSelfOutgoingCall);
                sessions.Add(callController);
            }


            // Raised outside the lock so listeners can call back into this class without blocking
            // on it.
            OnOutgoingSessionCreated.fire(callController);
        }

        private void OnIncomingCallInternalEvent(Call call)
        {          
            // Incoming calls are not checked for an existing controller, and any failure is logged
            // instead of reaching the endpoint.
            try
            {
                CallController callController;
                lock (thisLock)
                {
                    callController = new CallController(call);
                    sessions.Add(callController);
                }
                
                OnIncomingSessionCreated.fire(callController);
            }
            catch (Exception e)
            {
                _Logger.error(e);
            }
        }

        private void OnIncomingCall(Call pCall, object pConference)
        {
            if (pCall == null)
            {
                _Logger.error("OnOutgoingCall: parameter is null!");
                return;
            }
            // The conference argument from the endpoint is not used.
            IncomingCallInternalEvent.fire(pCall);
        }

        private void OnOutgoingCall(Call pCall)
        {
            if (pCall == null)
            {
                _Logger.error("OnOutgoingCall: parameter is null!");
                return;
            }

            OutgoingCallInternalEvent.fire(pCall); 
        }

        private void OnNewCallAllowedState(bool newState, DVNewCallAllowedReasonCode reasonCode)
        {
            OnNewCallAllowedStateEvent.fire(newState, reasonCode);
        }
        #region Internals

        internal CallController CreateOutgoingSession(ConferenceEngine.Common.ConferenceURI uri, CallOptions? _callOptions)
        {
            Call call;
            try
            {
                // Throwing routes a disallowed call into the same catch, so the caller only sees
                // null.
                if (!calls.IsNewCallAllowed)
                {
                    throw new Exception();
                }
                lock (thisLock)
                {
                    // The call ID is queued under the same lock the outgoing handler takes, so the
                    // handler can match it against the queue.
                    call = calls.CreateNewCall(uri.URI, uri.DisplayName);
                    selfCallIdQueue.Enqueue(call.CallID.Clone());
                }
                if (_callOptions != null)
                {
                    if (_callOptions.Value.maxReceiveBandwidth != null)
                    {
                        // Bandwidth limits are applied only when present and are narrowed to int.
                        call.MaximumReceiveBitrate = (int)(_callOptions.Value.maxReceiveBandwidth.Value);
                        _Logger.info("CreateOutgoingSession: Set CallOptions: MaximumReceiveBitrate=" + (_callOptions.Value.maxReceiveBandwidth.Value));
                    }
                    else 
                        _Logger.info("CreateOutgoingSession: CallOptions: MaximumReceiveBitrate=NULL");
                    if (_callOptions.Value.maxTransmitBandwidth != null)
                    {
                        call.MaximumTransmitBitrate = (int)(_callOptions.Value.maxTransmitBandwidth.Value);
                        _Logger.info("CreateOutgoingSession: Set CallOptions: MaximumTransmitBitrate=" + (_callOptions.Value.maxTransmitBandwidth.Value));
                    }
                    else
                        _Logger.info("CreateOutgoingSession: CallOptions: MaximumTransmitBitrate=NULL");
                }
                else
                    _Logger.info("CreateOutgoingSession: CallOptions: NULL");
                // The new controller is registered as self outgoing, so the status handlers can
                // skip it.
                CallController ctrl = GetController(call,true,true);
                return ctrl ;
            }
            catch (Exception e)
            {
                _Logger.error(e);
                return null;
            }
        }

        internal CallController DualTransfer(CallController call, string newURI, string newDisplayName)
        {
            try
            {
                // The call placed by the transfer is registered as a self outgoing call; any
                // failure returns null.
                Call newPlacedCall = call.Call.DualTransfer(newURI, newDisplayName, newURI, newDisplayName);
                return GetController(newPlacedCall, true,true);
            }
            catch (Exception e)
            {
                _Logger.error(e);
                return null;
            }
        }
        internal CallController GetController(Call call, bool addIfNotExist)
        {
            return GetController(call, addIfNotExist, false);
        }
        internal CallController GetController(Call call, bool addIfNotExist, bool bSelfOutgoingCall)
        {
            lock (thisLock)
            {
                CallController callController = null;
                // Iterates over a snapshot so entries can be removed from sessions inside the
                // loop.
                foreach (CallController controller in sessions.ToArray())
                {

                    try
                    {

                        // IDs are compared with ordinal, case-sensitive equality.
                        if (controller.CallID == call.CallID)
                        {
                            callController = controller;
                            break;
                        }


                    }
                    catch (Exception) // In case we've encounterd on CallController created for Call which has ended
                    {
                        // A controller whose CallID cannot be read is dropped from sessions rather
                        // than failing the lookup.
                        sessions.Remove(controller);
                    }
                }
                if (callController == null)
                {
                    // Without addIfNotExist an unknown call returns null.
                    if (addIfNotExist)
                    {
                        callController = new CallController(call, bSelfOutgoingCall);
                        sessions.Add(callController);
                    }
                }


                return callController;
            }
        }
        #endregion
    }
}
