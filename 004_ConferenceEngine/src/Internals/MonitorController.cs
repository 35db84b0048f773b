/*
 * Starts and stops CSTA monitoring of a conference on one session. Each outcome is reported
 * through OnMonitorStateChange as a failed cause plus the new started flag. Handlers are attached
 * to the session just before a start or stop request. They are removed when a monitor response, a
 * monitor failure or a transport error arrives. The cross-reference ID from the start response is
 * stored and sent back when stopping.
 */
using System;
using ConferenceEngine.Internals.MECommon;
using ConferenceEngine.Internals.MEControllers;
using CSTALib;

namespace ConferenceEngine.Internals
{
    internal class MonitorController
    {
        private readonly CSTASessionController _Session;
        private string CrossRefID;
        private bool IsStared;

        internal MonitorController(CSTASessionController session)
        {
            this._Session = session;
            IsStared = false;
        }
        /// <summary>
        /// Fires CEE_OK with true after a start, CEE_OK with false after a stop, and an error cause
        /// with false after a failure.
        /// </summary>
        internal readonly ICustomEvent<IFailedCause, Boolean> OnMonitorStateChange = CustomEventFactory.CreateCustomEvent<IFailedCause, Boolean>();
        internal void Start(string conferenceID)
        {
            // With a null session Start does nothing, and no event is fired.
            if (_Session == null)
            {
                return;
            }
            SubscribeEvents();
            _Session.StartMonitor(conferenceID);
        }
        internal void Stop()
        {
            // Stop is ignored unless a start succeeded and the session is still valid, since a
            // cross-reference ID exists only then.
            if (!IsStared || _Session == null || !_Session.IsValid)
            {
                return;
            }
            // Handlers are attached again here because they were removed when the start response
            // arrived.
            SubscribeEvents();
            _Session.StopMonitor(CrossRefID);
        }
        private void UnsubscribeEvents()
        {
            _Session.OnSuccessResponse.EventHandler -= OnSuccessResponse;
            _Session.OnFailedResponse.EventHandler -= OnFailedResponse;
            _Session.OnSIPTransportError.EventHandler -= OnSIPTransportError;
        }
        private void SubscribeEvents()
        {
            _Session.OnSuccessResponse.EventHandler += OnSuccessResponse;
            _Session.OnFailedResponse.EventHandler += OnFailedResponse;
            _Session.OnSIPTransportError.EventHandler += OnSIPTransportError;
        }
        private void OnSIPTransportError(CSTASessionController.SipResultCode resultCode)
        {
            UnsubscribeEvents();
            IsStared = false;
            OnMonitorStateChange.fire(new FailedCause(resultCode, new PublicCorrelatorData()), IsStared);
        }
        private void OnFailedResponse(CSTAErrorCode failure, CSTALib.CSTACommand request)
        {
            // Failures of requests other than monitor start or stop are ignored, and the handlers
            // stay attached.
            if (!(request is CSTALib.MonitorStop || request is CSTALib.MonitorStart))
            {
                return;
            }
            UnsubscribeEvents();
            this.IsStared = false;
            OnMonitorStateChange.fire(new FailedCause(ConferenceEngineError.CEE_UNKNOWN_ERROR, new PublicCorrelatorData()), IsStared);
        }
        /// <summary>
        /// Responses other than monitor start or stop pass through without detaching the handlers.
        /// </summary>
        private void OnSuccessResponse(CSTAAction request, CSTAAction response)
        {
            if (response.Command is CSTALib.MonitorStartResponse)
            {
                UnsubscribeEvents();
                this.CrossRefID = (response.Command as CSTALib.MonitorStartResponse).monitorCrossRefID;
                this.IsStared = true;
                OnMonitorStateChange.fire(new FailedCause(ConferenceEngineError.CEE_OK,new PublicCorrelatorData()), IsStared);
            }
            if (response.Command is CSTALib.MonitorStopResponse)
            {
                UnsubscribeEvents();
                CrossRefID = "";
                IsStared = false;
                OnMonitorStateChange.fire(new FailedCause(ConferenceEngineError.CEE_OK, new PublicCorrelatorData()), IsStared);
            }
        }
    }
}
