/*
 * Exposes read-only SIP networking facts of an endpoint: contact URL, registration state,
 * registered address and display name. Every getter catches exceptions, logs them and returns an
 * empty string or false. This also covers reads after shutdown or after a failed constructor.
 */
using System;
using MediaEngineLib;
using ConferenceEngine.Internals.MECommon;

namespace ConferenceEngine.Internals.MEControllers
{
    internal class NetworkingController
    {
        private readonly Logger _Logger;
        private Endpoint _Endpoint;
        private Networking _Networking;
        private SIPRegistration _SIPRegistration;

        /// <summary>
        /// Captures the networking and registration objects once; if the endpoint throws, the
        /// remaining fields stay null.
        /// </summary>
        internal NetworkingController(Endpoint endpoint)
        {
            _Logger = new Logger(this);
            try {
                _Endpoint = endpoint;
                _Networking = endpoint.Networking;
                _SIPRegistration = endpoint.SIPRegistration;
            }
            catch(Exception e) {
                _Logger.error(e);
            }
        }

        /// <summary>
        /// Clears the endpoint and networking references only. _SIPRegistration is kept, so
        /// SIPRegistered and RegisteredAddress still read it afterwards.
        /// </summary>
        internal void shutdown()
        {
            if(_Endpoint != null) {
                _Endpoint = null;
            }
            _Networking = null;
        }

        internal string ContactURL
        {
            get
            {
                try
                {
                    // Converts the contact URL to SIP form and returns its compact text.
                    return _Networking.contactUrl.toSIP().CompactUrl;
                }
                catch (Exception e)
                {
                    _Logger.error(e);
                    return "";
                }
            }
        }
        internal Boolean SIPRegistered
        {
            get
            {
                try
                {
                    return (_SIPRegistration.State == DVSIPRegistrationState.DV_Registered);
                }
                catch (Exception e)
                {
                    _Logger.error(e);
                    return false;
                }
            }
        }
        internal string RegisteredAddress
        {
            get
            {
                try
                {
                    return _SIPRegistration.SIPAddressOfRecord;
                }
                catch (Exception e)
                {
                    _Logger.error(e);
                    return "";
                }
            }
        }
        internal string DisplayName
        {
            get
            {
                try
                {
                    return _Networking.SIPDisplayName;
                }
                catch (Exception e)
                {
                    _Logger.error(e);
                    return "";
                }
            }
        }
    }
}
