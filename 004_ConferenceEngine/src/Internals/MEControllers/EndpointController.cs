/*
 * Gives lazy access to the networking, calls and CSTA sessions controllers of one media engine.
 * Each property builds its controller on first read. If construction throws, the error is logged,
 * null is returned and the next read tries again. shutdown tears down whichever controllers exist
 * and clears them, so a later read creates fresh ones.
 */
using System;
using MediaEngineLib;
using ConferenceEngine.Internals.MECommon;

namespace ConferenceEngine.Internals.MEControllers
{
    internal class EndpointController
    {
        private static readonly Logger logger = new Logger("ConferenceEngine.Internals.MEControllers.EndpointController");
        private CallsController _CallsController;

        private CSTASessionsController _CSTASessionsController;

        private readonly IMediaEngine _MediaEngine;
        private NetworkingController _NetworkingController;

        internal EndpointController(IMediaEngine mediaEngine)
        {
            _MediaEngine = mediaEngine;
        }

        /// <summary>
        /// All three teardowns share one try block. If the networking or calls shutdown throws, the
        /// controllers after it are neither shut down nor cleared.
        /// </summary>
        internal void shutdown()
        {
            try
            {
                if (_NetworkingController != null)
                {
                    _NetworkingController.shutdown();
                    _NetworkingController = null;
                }
                if (_CallsController != null)
                {
                    _CallsController.shutdown();
                    _CallsController = null;
                }
                if (_CSTASessionsController != null)
                {
                    _CSTASessionsController.shutdown();
                    _CSTASessionsController = null;
                }
            }
            catch (Exception exception)
            {
                logger.error(exception);
            }
        }

        internal NetworkingController Networking
        {
            get
            {
                if (_NetworkingController == null)
                {
                    try
                    {
                        // Reads _MediaEngine.Endpoint, so a null engine ends up in the catch and
                        // null is returned.
                        _NetworkingController = new NetworkingController(_MediaEngine.Endpoint);
                        logger.debug("NetworkingController created");
                    }
                    catch (Exception e)
                    {
                        logger.error(e);
                    }
                }
                return _NetworkingController;
            }
        }
        internal CallsController Calls
        {
            get
            {
                if (_CallsController == null)
                {
                    try
                    {
                        _CallsController = new CallsController(_MediaEngine.Endpoint);
                    }
                    catch (Exception e)
                    {
                        logger.error(e);
                    }
                }
                return _CallsController;
            }
        }
        internal CSTASessionsController CSTASessions
        {
            get
            {
                if (_CSTASessionsController == null)
                {
                    try
                    {
                        // The CSTA constructor logs endpoint errors itself. A controller is
                        // therefore returned even when the endpoint cannot be read, with its
                        // sessions left null.
                        _CSTASessionsController = new CSTASessionsController(_MediaEngine);
                    }
                    catch (Exception e)
                    {
                        logger.error(e);
                    }
                }
                return _CSTASessionsController;
            }
        }
    }
}
