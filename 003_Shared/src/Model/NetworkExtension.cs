using MediaEngineLib;

namespace Shared.Model
{
    public static class NetworkExtension
    {
        public static NetworkingState getNetworkingState(this DVNetworkingState state)
        {

            switch (state)
            {
                case DVNetworkingState.DV_NS_ACTIVE:
                    return NetworkingState.NetworkActive;
                case DVNetworkingState.DV_NS_DOWN:
                    return NetworkingState.NetworkDown;
                default:
                    return NetworkingState.NetworkDown;
            }
        }

        public static NetworkingReasonCode getNetworkingReasonCode(this DVNetworkingReasonCode state)
        {
            switch (state)
            {
                case DVNetworkingReasonCode.DV_NRC_SUCCESS:
                    return NetworkingReasonCode.Success;
                case DVNetworkingReasonCode.DV_NRC_RESET:
                    return NetworkingReasonCode.Reset;
                case DVNetworkingReasonCode.DV_NRC_LOAD_SETTINGS_FAILED:
                    return NetworkingReasonCode.LoadSettingsFailed;
                case DVNetworkingReasonCode.DV_NRC_NO_NETWORK_CONNECTIONS:
                    return NetworkingReasonCode.NoNetworkConnections;
                case DVNetworkingReasonCode.DV_NRC_PREFERRED_INTERFACE_NOTAVAILABLE:
                    return NetworkingReasonCode.PreferredInterfaceNotAvailable;
                case DVNetworkingReasonCode.DV_NRC_SIP_PORTS_NOTAVAILABLE:
                    return NetworkingReasonCode.SIPPortNotAvailable;
                case DVNetworkingReasonCode.DV_NRC_SECURE_SIP_PORTS_NOTAVAILABLE:
                    return NetworkingReasonCode.SecureSIPPortNotAvailable;
                case DVNetworkingReasonCode.DV_NRC_SIP_INIT_ERROR:
                    return NetworkingReasonCode.SIPInitializeError;
                case DVNetworkingReasonCode.DV_NRC_RTP_PORTS_NOTAVAILABLE:
                    return NetworkingReasonCode.RTPPortsNotAvailable;
                case DVNetworkingReasonCode.DV_NRC_RTP_INIT_ERROR:
                    return NetworkingReasonCode.RTPInitializeError;
                case DVNetworkingReasonCode.DV_NRC_INIT_PENDING:
                    return NetworkingReasonCode.InitializationPending;
                case DVNetworkingReasonCode.DV_NRC_RMEP_VERSION_MISMATCH:
                    return NetworkingReasonCode.RmepVersionMismatch;
                case DVNetworkingReasonCode.DV_NRC_RMEP_DISCONNECTED:
                    return NetworkingReasonCode.RmepDisconnected;
                case DVNetworkingReasonCode.DV_NRC_RMEP_MORETHANONESESSION:
                    return NetworkingReasonCode.RmepMoreThanOneSession;
                case DVNetworkingReasonCode.DV_NRC_MEHOST_NOTFOUND:
                    return NetworkingReasonCode.MEHostNotFound;
                default:
                    return NetworkingReasonCode.Reset;
            }
        }

        public static NewCallAllowedReasonCode getNewCallAllowedReasonCode(this DVNewCallAllowedReasonCode code)
        {
            switch (code)
            {
                case DVNewCallAllowedReasonCode.DV_NCARC_FIREWTRANS_NOTCONNECTED:
                    return NewCallAllowedReasonCode.FirewallTraversalNotConnected;
                case DVNewCallAllowedReasonCode.DV_NCARC_NETWORK_DOWN:
                    return NewCallAllowedReasonCode.NetworkDown;
                case DVNewCallAllowedReasonCode.DV_NCARC_SIP_NOTREGISTERED:
                    return NewCallAllowedReasonCode.SIPRegistration_NotRegistered;
                case DVNewCallAllowedReasonCode.DV_NCARC_SECURE_CONNECTION_IS_NOT_ALLOWED:
                    return NewCallAllowedReasonCode.SecureConnectionIsNotAllowed;
                case DVNewCallAllowedReasonCode.DV_NCARC_SUCCESS:
                    return NewCallAllowedReasonCode.Success;
                default:
                    return NewCallAllowedReasonCode.Success;
            }
        }

        public static NewConferenceAllowedReasonCode getNewConferenceAllowedReasonCode(
            this DVNewConferenceAllowedReasonCode code)
        {
            switch (code)
            {
                case DVNewConferenceAllowedReasonCode.DV_NC_SUCCESS:
                    return NewConferenceAllowedReasonCode.Success;
                case DVNewConferenceAllowedReasonCode.DV_NC_SIP_NOTREGISTERED:
                    return NewConferenceAllowedReasonCode.SipNotRegistered;
                case DVNewConferenceAllowedReasonCode.DV_NC_FIREWTRANS_NOTCONNECTED:
                    return NewConferenceAllowedReasonCode.FirewallTraversalNotConnected;
                case DVNewConferenceAllowedReasonCode.DV_NC_CONF_SERVICE_DATA_PENDING:
                    return NewConferenceAllowedReasonCode.ConferenceServiceDataPending;
                case DVNewConferenceAllowedReasonCode.DV_NC_OP_CONF_NSDATA_FAILED:
                    return NewConferenceAllowedReasonCode.ObtainingConferenceProvisioningDataFailed;
                case DVNewConferenceAllowedReasonCode.DV_NC_NETWORK_DOWN:
                    return NewConferenceAllowedReasonCode.NetworkDown;
                default:
                    return NewConferenceAllowedReasonCode.Unknown;
            }
        }
    }
}
