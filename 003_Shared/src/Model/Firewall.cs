/*
 * Wraps the firewall traversal object of a media engine Endpoint. Getters turn its DV-prefixed
 * enums and integer flags into the model's own types, and a failed read is logged and replaced by
 * a fixed fallback value. Commands (enabling, setting options, connecting) turn a failure into a
 * ValidationException when the shared ErrorsContainer holds errors, and into a ControllerException
 * otherwise. The constructor subscribes to the endpoint's traversal state event. Each such event
 * raises OnStateChange and then OnReasonCodeChange. RemoveEvents, called with the same endpoint,
 * detaches the handler again.
 */
namespace Shared.Model
{
    using System;
    using System.Text;
    using Shared.Model.Common;
    using Shared.Extension;
	using MediaEngineLib;

    public partial class Firewall
    {
        /// <summary>
        /// Set once in the constructor from the endpoint; every getter and command below goes
        /// through this reference.
        /// </summary>
        private readonly IFirewallTraversal firewall;
        private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(Firewall));

        /// <summary>
        /// Built over the traversal object viewed as IValidationErrors. The command members check
        /// IsEmpty after a failure to choose which exception to throw.
        /// </summary>
        public Shared.Model.Common.ErrorsContainer Error
        {
            get;
            private set;
        }

        /// <summary>
        /// Raised from OnFirewallTraversalState with the state as re-read from the traversal object
        /// at that moment.
        /// </summary>
        public Shared.Events.CustomEvent<Firewall, FirewallTraversalState> OnStateChange = new Shared.Events.CustomEvent<Firewall, FirewallTraversalState>();
        /// <summary>
        /// Raised right after OnStateChange, carrying the reason code from the event converted to
        /// the model enum.
        /// </summary>
        public Shared.Events.CustomEvent<Firewall, FirewallTraversalReasonCode> OnReasonCodeChange = new Shared.Events.CustomEvent<Firewall, FirewallTraversalReasonCode>();

        /// <summary>
        /// A null endpoint, or any exception while reading the traversal object or subscribing,
        /// ends as ControllerException with InitializationError. The original exception is only
        /// logged.
        /// </summary>
        public Firewall(Endpoint _endpoint)
        {
            if (_endpoint == null)
            {
                throw new ControllerException(ControllerErrorCode.InitializationError);
            }

            try
            {
                firewall = _endpoint.FirewallTraversal;
                Error = new ErrorsContainer(firewall as IValidationErrors);
                // Subscribing comes last, so if reading the traversal object or building Error
                // throws, no handler is left attached to the endpoint.
                AddEvents(_endpoint);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InitializationError);
            }
        }

        private void AddEvents(Endpoint endpoint)
        {
            endpoint.OnFirewallTraversalState += OnFirewallTraversalState;
        }

        /// <summary>
        /// Must get the same endpoint that was passed to the constructor. Otherwise the endpoint's
        /// event keeps a delegate to this instance, and events keep firing.
        /// </summary>
        internal void RemoveEvents(Endpoint endpoint)
        {
            endpoint.OnFirewallTraversalState -= OnFirewallTraversalState;
        }

        /// <summary>
        /// The newState and firewallType arguments are not used. State is read back through the
        /// State property, so a failed read raises NoFirewall. Only the reason code comes from the
        /// event arguments.
        /// </summary>
        private void OnFirewallTraversalState(DVFirewallTraversalState newState, DVFirewallTraversalReasonCode reasonCode, DVFirewallType firewallType)
        {
            OnStateChange.fire(this, this.State);
            OnReasonCodeChange.fire(this, getFirewallTraversalReasonCode(reasonCode));
        }
        
        public bool IsEnabled
        {
            get
            {
                // True for every state except NoFirewall, including NotConnected and
                // Disconnecting. It is also false whenever reading the state fails, because State
                // falls back to NoFirewall.
                return this.State != FirewallTraversalState.NoFirewall;
            }

            set
            {
                try
                {
                    if (value)
                    {
                        this.firewall.Enable();
                    }
                    else
                    {
                        this.firewall.Disable();
                    }
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                    // An empty error container means the failure carried no validation details, so
                    // a generic Unknown controller error is thrown. Otherwise the collected errors
                    // travel in a ValidationException.
                    if (Error.IsEmpty)
                    {
                        throw new ControllerException(ControllerErrorCode.Unknown);
                    }
                    throw new ValidationException(Error);
                }
            }
        }

        public string Servers
        {
            get
            {
                try
                {
                    // The raw server address string from the engine; an empty string comes back if
                    // the read throws.
                    return this.firewall.FirewallTraversalServerAddresses;
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                    return "";
                }
            }
        }

        public string CurrentServer
        {
            get
            {
                // Unlike the other getters, this has no try/catch, so an exception from the engine
                // reaches the caller.
                return (null == firewall) ? "" : this.firewall.CurrentFirewallTraversalServer;
            }
        }
        
        public FirewallTraversalState State
        {
            get
            {
                // Fallback used when the read throws, so callers see NoFirewall rather than an
                // exception.
                DVFirewallTraversalState state = DVFirewallTraversalState.DV_NoFirewall;
                try
                {
                    state = firewall.State;
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                }
                return getFirewallTraversalState(state);
            }
        }

        public FirewallTraversalReasonCode Reason
        {
            get
            {
                // Fallback used when the read throws. A failed read is therefore reported as
                // HTTPProxyConnectFailed, and IsReasonSuccess returns false.
                DVFirewallTraversalReasonCode code = DVFirewallTraversalReasonCode.DV_HTTPProxyConnectFailed;
                try
                {
                    code = this.firewall.reasonCode;
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                }
                return getFirewallTraversalReasonCode(code);
            }
        }

        public bool IsReasonSuccess
        {
            get
            {
                // Also true for any engine code missing from getFirewallTraversalReasonCode, since
                // that mapper returns Success for unlisted values.
                return (this.Reason == FirewallTraversalReasonCode.Success);
            }
        }
        
        public FirewallType Type
        {
            get
            {
                // Fallback used when the read throws; it maps to FirewallType.Unknown.
                DVFirewallType type = DVFirewallType.DV_Unknown;
                try
                {
                    type = this.firewall.firewallType;
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                }
                return getFirewallType(type);
            }
        }

        public string UserName
        {
            get
            {
                try
                {
                    return this.firewall.Username;
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                    return "";
                }
            }
        }
        
        public string Password
        {
            get
            {
                try
                {
                    return this.firewall.Password;
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                    return "";
                }
            }
        }

        public bool IsAlwaysTunnel
        {
            get
            {
                try
                {
                    // The engine exposes the flag as a number; any non-zero value counts as true,
                    // and a failed read gives false.
                    return (this.firewall.AlwaysTunnelMedia != 0);
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                    return false;
                }
            }
        }

        public FirewallTraversalSignalingMode SignalingMode
        {
            get
            {
                // Fallback used when the read throws; it maps to
                // FirewallTraversalSignalingMode.Auto.
                DVFirewallTraversalSignalingMode mode = DVFirewallTraversalSignalingMode.DVFTS_Auto;
                try
                {
                    mode = firewall.SignalingMode;
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                }
                return getFirewallTraversalSignalingMode(mode);
            }
        }
        
        public bool IsEnableACE
        {
            get 
            {
                bool res = false;
                try
                {
                    // Reads the engine's EnableICE flag; any non-zero value means true, and a
                    // failed read leaves false.
                    res = (firewall.EnableICE != 0);
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                }
                return res;
            }
        }
        
        public bool IsEnableSTUN
        {
            get
            {
                bool res = false;
                try
                {
                    // Same pattern as IsEnableACE: non-zero means true, and a failed read leaves
                    // false.
                    res = (firewall.EnableSTUN != 0);
                }
                catch (Exception exception)
                {
                    logger.error(exception);
                }
                return res;
            }
        }

        public void SetOptions(string addresses, string user, string password, bool? alwaysTunnel)
        {
            // Passes null for the signaling mode, ICE and STUN, so the full overload applies its
            // signaling mode default.
            SetOptions(addresses, user, password, null, alwaysTunnel, null, null);
        }

        public void SetOptions(string addresses, string user, string password, FirewallTraversalSignalingMode? signalingMode, bool? alwaysTunnel, bool? enableICE, bool? enableSTUN)
        {
            // A null signalingMode becomes the model enum value 2 before conversion. Any value
            // outside the four named cases converts to DVFTS_Auto. The result goes to the engine
            // as an object.
            object signalingModeObj = getDVFirewallTraversalSignalingMode(signalingMode.HasValue ? signalingMode.Value : (FirewallTraversalSignalingMode)2);
            try
            {
                // The nullable flags are handed over unchanged, so null reaches the engine as it
                // is. Failures are mapped the same way as in IsEnabled.
                firewall.SetFirewallTraversal(
                    addresses,
                    user,
                    password,
                    signalingModeObj,
                    alwaysTunnel,
                    enableICE,
                    enableSTUN);
            }
            catch (Exception exception)
            {
                logger.error(exception);
                if (Error.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                throw new ValidationException(Error);
            }
        }

        /// <summary>
        /// Checks only the user name and the address list; the other parameters are accepted as
        /// they are. A null address list skips the address checks, but an empty string is rejected.
        /// The list is split on commas and each trimmed piece must pass IsValidUrl. For example,
        /// "a, b" is checked as "a" and "b", and a trailing comma in "a," adds an empty piece that
        /// is checked too.
        /// </summary>
        private static void Validate(string addresses, string user, string password, FirewallTraversalSignalingMode? signalingMode, bool? alwaysTunnel, bool? enableICE, bool? enableSTUN)
        {
            if (!user.IsNoSpaceContains())
            {
                throw new ValidationException(ValidationErrorCode.InvalidSyntax, "SetFirewallTraversal", "Username");
            }
			
            if (addresses != null)
            {
	            if (addresses.Length == 0)
	            {
	                throw new ValidationException(ValidationErrorCode.EmptyString, "SetFirewallTraversal", "ftsAddress");
	            }

	            string[] hosts = addresses.Split(new char[] { ',' });

	            foreach (string address in hosts)
	            {
	                if (!address.Trim().IsValidUrl())
	                {
	                    throw new ValidationException(ValidationErrorCode.InvalidSyntax, "SetFirewallTraversal", "ftsAddress");
	                }
	            }
			}
        }

        /// <summary>
        /// Same error mapping as the other commands, except that an empty container gives
        /// FirewallConnectFailed instead of Unknown.
        /// </summary>
        public void ConnectNow()
        {
            try
            {
                this.firewall.ConnectNow();
            }
            catch (Exception exception)
            {
                logger.error(exception);
                if (Error.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.FirewallConnectFailed);
                }
                throw new ValidationException(Error);
            }
        }

        /// <summary>
        /// Builds a readable settings block. {0,24} right-aligns a section title in 24 columns, and
        /// {0,23} right-aligns each label in 23 columns before ": value". Type, Username, Signaling
        /// Mode, State and Reason Code are read straight from the engine, so they print engine enum
        /// names. If one of those reads throws, the dump stops there and the part built so far is
        /// returned. The password is not included.
        /// </summary>
        public string DumpConfiguration()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendLine(String.Format("{0,24}", "[ Firewall Traversal ]"));
                builder.AppendLine(String.Format("{0,23}: {1}", "IsEnabled", IsEnabled));
                builder.AppendLine(String.Format("{0,23}: {1}", "Server", Servers));
                builder.AppendLine(String.Format("{0,23}: {1}", "Type", firewall.firewallType));
                builder.AppendLine(String.Format("{0,23}: {1}", "Username", firewall.Username));
                builder.AppendLine(String.Format("{0,23}: {1}", "Signaling Mode", firewall.SignalingMode));
                builder.AppendLine(String.Format("{0,23}: {1}", "Tunneled", IsAlwaysTunnel));
                builder.AppendLine(String.Format("{0,23}: {1}", "State", firewall.State));
                builder.AppendLine(String.Format("{0,23}: {1}", "Reason Code", firewall.reasonCode));
                
                // The proxy section is added only when the engine returns proxy settings;
                // otherwise the dump ends after the reason code.
                if (firewall.HTTPProxySettings != null)
                {
                    IHTTPProxySettings proxySettings = firewall.HTTPProxySettings;
                    builder.AppendLine(String.Format("{0,24}", "[HTTP Proxy Settings]"));
                    builder.AppendLine(String.Format("{0,23}: {1}", "Domain", proxySettings.Domain));
                    builder.AppendLine(String.Format("{0,23}: {1}", "Address", proxySettings.Address));
                    builder.AppendLine(String.Format("{0,23}: {1}", "Port", proxySettings.Port));
                    builder.AppendLine(String.Format("{0,23}: {1}", "Mode", proxySettings.Mode));
                    builder.AppendLine(String.Format("{0,23}: {1}", "Username", proxySettings.User));
                    builder.AppendLine(String.Format("{0,23}: {1}", "ScriptURL", proxySettings.ScriptURL));
                }
            }
            catch (Exception exception)
            {
                logger.error(exception);
            }
            return builder.ToString();
        }

        /// <summary>
        /// One-to-one mapping from engine firewall types to model types; DV_Unknown and any
        /// unlisted value give Unknown.
        /// </summary>
        public static FirewallType getFirewallType(DVFirewallType type)
        {
            switch (type)
            {
                case DVFirewallType.DV_UDPBlocked:
                    return FirewallType.UDPBlocked;

                case DVFirewallType.DV_OpenInternet:
                    return FirewallType.OpenInternet;

                case DVFirewallType.DV_SymmetricUdpFirewall:
                    return FirewallType.SymmetricUdpFirewall;

                case DVFirewallType.DV_FullConeNat:
                    return FirewallType.FullConeNat;

                case DVFirewallType.DV_SymmetricNat:
                    return FirewallType.SymmetricNat;

                case DVFirewallType.DV_RestrictedNat:
                    return FirewallType.RestrictedNat;

                case DVFirewallType.DV_PortRestrictedNat:
                    return FirewallType.PortRestrictedNat;

                case DVFirewallType.DV_Unknown:
                default:
                    return FirewallType.Unknown;
            }
        }

        /// <summary>
        /// Any engine state not listed falls through to NoFirewall, which IsEnabled reads as
        /// disabled.
        /// </summary>
        public static FirewallTraversalState getFirewallTraversalState(DVFirewallTraversalState state)
        {
            switch (state)
            {
                case DVFirewallTraversalState.DV_NoFirewall:
                    return FirewallTraversalState.NoFirewall;

                case DVFirewallTraversalState.DV_NotConnectedToFirewallTraversalServer:
                    return FirewallTraversalState.NotConnected;

                case DVFirewallTraversalState.DV_ConnectingToFirewallTraversalServer:
                    return FirewallTraversalState.Connecting;

                case DVFirewallTraversalState.DV_ConnectedToFirewallTraversalServer:
                    return FirewallTraversalState.Connected;

                case DVFirewallTraversalState.DV_DisconnectingFromFirewallTraversalServer:
                    return FirewallTraversalState.Disconnecting;
            }
            return FirewallTraversalState.NoFirewall;
        }

        /// <summary>
        /// Any engine reason code not listed falls through to Success.
        /// </summary>
        public static FirewallTraversalReasonCode getFirewallTraversalReasonCode(DVFirewallTraversalReasonCode code)
        {
            switch (code)
            {
                case DVFirewallTraversalReasonCode.DV_Success:
                    return FirewallTraversalReasonCode.Success;

                case DVFirewallTraversalReasonCode.DV_TCPConnectionLost:
                    return FirewallTraversalReasonCode.TCPConnectionLost;

                case DVFirewallTraversalReasonCode.DV_TCPConnectFailed:
                    return FirewallTraversalReasonCode.TCPConnectFailed;

                case DVFirewallTraversalReasonCode.DV_TCPBindFailed:
                    return FirewallTraversalReasonCode.TCPBindFailed;

                case DVFirewallTraversalReasonCode.DV_KeepAliveMissing:
                    return FirewallTraversalReasonCode.KeepAliveMissing;

                case DVFirewallTraversalReasonCode.DV_AuthDataMissing:
                    return FirewallTraversalReasonCode.AuthDataMissing;

                case DVFirewallTraversalReasonCode.DV_AuthReject:
                    return FirewallTraversalReasonCode.AuthReject;

                case DVFirewallTraversalReasonCode.DV_UnexpectedAuthResp:
                    return FirewallTraversalReasonCode.UnexpectedAuthResp;

                case DVFirewallTraversalReasonCode.DV_UnexpectedAuthRespProxy:
                    return FirewallTraversalReasonCode.UnexpectedAuthRespProxy;

                case DVFirewallTraversalReasonCode.DV_ProxyAuthRequested:
                    return FirewallTraversalReasonCode.ProxyAuthRequested;

                case DVFirewallTraversalReasonCode.DV_NotConnected:
                    return FirewallTraversalReasonCode.NotConnected;

                case DVFirewallTraversalReasonCode.DV_HTTPSFailed:
                    return FirewallTraversalReasonCode.HTTPSFailed;

                case DVFirewallTraversalReasonCode.DV_HTTPProxyConnectFailed:
                    return FirewallTraversalReasonCode.HTTPProxyConnectFailed;

                case DVFirewallTraversalReasonCode.DV_HTTPProxyAuthDataMissing:
                    return FirewallTraversalReasonCode.HTTPProxyAuthDataMissing;

                case DVFirewallTraversalReasonCode.DV_HTTPProxyServiceUnavailable:
                    return FirewallTraversalReasonCode.HTTPProxyServiceUnavailable;

                case DVFirewallTraversalReasonCode.DV_HTTPProxyBadRequest:
                    return FirewallTraversalReasonCode.HTTPProxyBadRequest;

                case DVFirewallTraversalReasonCode.DV_HTTPProxyMethodNotAllowed:
                    return FirewallTraversalReasonCode.HTTPProxyMethodNotAllowed;

                case DVFirewallTraversalReasonCode.DV_ConfigUpdated:
                    return FirewallTraversalReasonCode.ConfigUpdated;

                case DVFirewallTraversalReasonCode.DV_DisabledBySignalingServer:
                    return FirewallTraversalReasonCode.DisabledBySignalingServer;

                case DVFirewallTraversalReasonCode.DV_SIPPortUnavailable:
                    return FirewallTraversalReasonCode.SIPPortUnavailable;

                case DVFirewallTraversalReasonCode.DV_BadServerAddress:
                    return FirewallTraversalReasonCode.BadServerAddress;

                case DVFirewallTraversalReasonCode.DV_NetworkDown:
                    return FirewallTraversalReasonCode.NetworkDown;

                case DVFirewallTraversalReasonCode.DV_MissingFirewallTraversalLibrary:
                    return FirewallTraversalReasonCode.MissingFirewallTraversalLibrary;

                case DVFirewallTraversalReasonCode.DV_NetworkReset:
                    return FirewallTraversalReasonCode.NetworkReset;
            }
            return FirewallTraversalReasonCode.Success;
        }

        /// <summary>
        /// Unlisted engine modes fall back to Auto.
        /// </summary>
        public static FirewallTraversalSignalingMode getFirewallTraversalSignalingMode(DVFirewallTraversalSignalingMode mode)
        {
            switch (mode)
            {
                case DVFirewallTraversalSignalingMode.DVFTS_Auto:
                    return FirewallTraversalSignalingMode.Auto;

                case DVFirewallTraversalSignalingMode.DVFTS_TCP:
                    return FirewallTraversalSignalingMode.TCP;

                case DVFirewallTraversalSignalingMode.DVFTS_Tunneled:
                    return FirewallTraversalSignalingMode.Tunneled;

                case DVFirewallTraversalSignalingMode.DVFTS_UDP:
                    return FirewallTraversalSignalingMode.UDP;
            }
            return FirewallTraversalSignalingMode.Auto;
        }

        /// <summary>
        /// Reverse of getFirewallTraversalSignalingMode; unlisted model values, such as an
        /// out-of-range cast, become DVFTS_Auto.
        /// </summary>
        public static DVFirewallTraversalSignalingMode getDVFirewallTraversalSignalingMode(FirewallTraversalSignalingMode mode)
        {
            switch (mode)
            {
                case FirewallTraversalSignalingMode.Auto:
                    return DVFirewallTraversalSignalingMode.DVFTS_Auto;

                case FirewallTraversalSignalingMode.TCP:
                    return DVFirewallTraversalSignalingMode.DVFTS_TCP;

                case FirewallTraversalSignalingMode.Tunneled:
                    return DVFirewallTraversalSignalingMode.DVFTS_Tunneled;

                case FirewallTraversalSignalingMode.UDP:
                    return DVFirewallTraversalSignalingMode.DVFTS_UDP;
            }
            return DVFirewallTraversalSignalingMode.DVFTS_Auto;
        }
    }
}
