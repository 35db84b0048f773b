/*
 * Creates CSTA sessions from the media engine endpoint, either tied to an existing call or opened
 * to a URI. Each session is wrapped in a CSTASessionController, and the wrappers are kept so
 * shutdown can clean them up. Creation failures are logged and reported as null rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using MediaEngineLib;
using ConferenceEngine.Internals.MECommon;

namespace ConferenceEngine.Internals.MEControllers
{
    internal class CSTASessionsController
    {
        private static readonly Logger _Logger = new Logger("EndpointController.CSTASessionsController");
        private readonly List<CSTASessionController> _SessionsList = new List<CSTASessionController>();
        private CSTASessions _Sessions;

        /// <summary>
        /// Reads and writes straight through to the endpoint's CSTA settings. Unlike the create
        /// methods it catches nothing, so it needs a successful constructor and no prior shutdown.
        /// </summary>
        internal bool Enabled
        {
            get { return _Sessions.CSTAEnabled; }
            set { _Sessions.SetCSTASettings(value); }
        }

        /// <summary>
        /// If reading the endpoint fails, the error is logged and _Sessions stays null; later
        /// create calls then log and return null.
        /// </summary>
        internal CSTASessionsController(IMediaEngine mediaEngine)
        {
            try
            {
                _Sessions = mediaEngine.Endpoint.CSTASessions;
                _Logger.info(mediaEngine.Endpoint.Networking.contactUrl);
            }
            catch (Exception e)
            {
                _Logger.error(e);
            }
        }
        /// <summary>
        /// Cleanup must run first because it still uses _Sessions to remove terminated sessions.
        /// </summary>
        internal void shutdown()
        {
            CleanupSessions();
            _Sessions = null;
        }

        internal CSTASessionController CreateCSTASessionForCall(CallController call, string uri, SydenixExtensions extensions)
        {
            try
            {
                CSTASession cstaSession = _Sessions.CreateCSTASessionForCall(call.Call);
                if (cstaSession == null)
                {
                    return null;
                }
                // The last argument is false here and true for sessions opened by URI.
                var session = new CSTASessionController(cstaSession, extensions, uri, false);
                _SessionsList.Add(session);
                return session;
            }
            catch (Exception e) { _Logger.error(e); return null; }
        }
        internal CSTASessionController CreateCSTASession(string uri, SydenixExtensions extensions)
        {
            try
            {
                CSTASession cstaSession = _Sessions.CreateNewCSTASession(uri);
                if (cstaSession == null)
                {
                    return null;
                }
                var session = new CSTASessionController(cstaSession, extensions, uri, true);
                _SessionsList.Add(session);
                return session;
            }
            catch (Exception e) { _Logger.error(e); return null; }
        }

        /// <summary>
        /// Each wrapper is cleaned up before the endpoint drops terminated sessions. The list is
        /// not cleared, so a second call cleans the same wrappers again.
        /// </summary>
        private void CleanupSessions()
        {
            foreach (var session in _SessionsList)
            {
                if (session != null)
                {
                    session.cleanup();
                }
            }
            try
            {
                _Sessions.RemoveTerminatedCSTASessions();
            }
            catch (Exception e)
            {
                _Logger.error(e);
            }
        }
    }
}
