/*
 * Extension methods that translate the media-engine DV networking, call-permission and
 * conference-permission enums into the application's own enums, as FeelingReporter uses them. Each
 * one is a one-to-one switch whose default branch picks a fallback for values that are not listed,
 * and the fallback differs from method to method.
 */
using MediaEngineLib;

namespace Shared.Model
{
    public static class NetworkExtension
    {
        /// <summary>
        /// Anything other than NetworkActive, including DV values not listed here, maps to
        /// NetworkDown, so an unknown state reads as down.
        /// </summary>
        public static NetworkingState getNetworkingState(this DVNetworkingState state)
        {

            switch (state)
            {
                case DVNetworkingState.NetworkActive:
                    return NetworkingState.NetworkActive;
                case DVNetworkingState.NetworkDown:
                    return NetworkingState.NetworkDown;
                default:
                    return NetworkingState.NetworkDown;
            }
        }

        /// <summary>
        /// Although the parameter is named state, it is a reason code. Unlisted codes fall back to
        /// Reset, which callers cannot tell apart from a real DVN_Reset.
        /// </summary>
        public static NetworkingReasonCode getNetworkingReasonCode(this DVNetworkingReasonCode state)
        {
            switch (state)
            {
                case DVNetworkingReasonCode.DVN_Success:
                    return NetworkingReasonCode.Success;
                case DVNetworkingReasonCode.DVN_Reset:
                    return NetworkingReasonCode.Reset;
                case DVNetworkingReasonCode.DVN_LoadSettingsFailed:
                    return NetworkingReasonCode.LoadSettingsFailed;
                case DVNetworkingReasonCode.DVN_NoNetworkConnections:
                    return NetworkingReasonCode.NoNetworkConnections;
                case DVNetworkingReasonCode.DVN_PreferredInterfaceNotAvailable:
                    return NetworkingReasonCode.PreferredInterfaceNotAvailable;
                case DVNetworkingReasonCode.DVN_SIPPortNotAvailable:
                    return NetworkingReasonCode.SIPPortNotAvailable;
                case DVNetworkingReasonCode.DVN_SecureSIPPortNotAvailable:
                    return NetworkingReasonCode.SecureSIPPortNotAvailable;
                case DVNetworkingReasonCode.DVN_SIPInitializeError:
                    return NetworkingReasonCode.SIPInitializeError;
                case DVNetworkingReasonCode.DVN_RTPPortsNotAvailable:
                    return NetworkingReasonCode.RTPPortsNotAvailable;
                case DVNetworkingReasonCode.DVN_RTPInitializeError:
                    return NetworkingReasonCode.RTPInitializeError;
                // FeelingReporter treats this result as network active, regardless of the reported
                // state.
                case DVNetworkingReasonCode.DVN_InitializationPending:
                    return NetworkingReasonCode.InitializationPending;
                case DVNetworkingReasonCode.DVN_RmepVersionMismatch:
                    return NetworkingReasonCode.RmepVersionMismatch;
                case DVNetworkingReasonCode.DVN_RmepDisconnected:
                    return NetworkingReasonCode.RmepDisconnected;
                case DVNetworkingReasonCode.DVN_RmepMoreThanOneSession:
                    return NetworkingReasonCode.RmepMoreThanOneSession;
                case DVNetworkingReasonCode.DVN_MEHostNotFound:
                    return NetworkingReasonCode.MEHostNotFound;
                default:
                    return NetworkingReasonCode.Reset;
            }
        }

        /// <summary>
        /// Unlisted codes map to Success, the same as DVNCA_Success, so FeelingReporter's
        /// NewCallAllowedReasonCode raises no event for them when it already holds Success.
        /// </summary>
        public static NewCallAllowedReasonCode getNewCallAllowedReasonCode(this DVNewCallAllowedReasonCode code)
        {
            switch (code)
            {
                case DVNewCallAllowedReasonCode.DVNCA_FirewallTraversalNotConnected:
                    return NewCallAllowedReasonCode.FirewallTraversalNotConnected;
                case DVNewCallAllowedReasonCode.DVNCA_NetworkDown:
                    return NewCallAllowedReasonCode.NetworkDown;
                case DVNewCallAllowedReasonCode.DVNCA_SIPRegistration_NotRegistered:
                    return NewCallAllowedReasonCode.SIPRegistration_NotRegistered;
                case DVNewCallAllowedReasonCode.DVNCA_SecureConnectionIsNotAllowed:
                    return NewCallAllowedReasonCode.SecureConnectionIsNotAllowed;
                case DVNewCallAllowedReasonCode.DVNCA_Success:
                    return NewCallAllowedReasonCode.Success;
                default:
                    return NewCallAllowedReasonCode.Success;
            }
        }

        /// <summary>
        /// Unlisted codes map to Unknown, the value FeelingReporter.init seeds, so an unlisted
        /// first code raises no change event.
        /// </summary>
        public static NewConferenceAllowedReasonCode getNewConferenceAllowedReasonCode(
            this DVNewConferenceAllowedReasonCode code)
        {
            switch (code)
            {
                case DVNewConferenceAllowedReasonCode.DVNCARC_Success:
                    return NewConferenceAllowedReasonCode.Success;
                case DVNewConferenceAllowedReasonCode.DVNCARC_SIPNotRegistered:
                    return NewConferenceAllowedReasonCode.SipNotRegistered;
                case DVNewConferenceAllowedReasonCode.DVNCARC_FirewallTraversalNotConnected:
                    return NewConferenceAllowedReasonCode.FirewallTraversalNotConnected;
                case DVNewConferenceAllowedReasonCode.DVNCARC_ConferenceServiceDataPending:
                    return NewConferenceAllowedReasonCode.ConferenceServiceDataPending;
                case DVNewConferenceAllowedReasonCode.DVNCARC_ObtainingConferenceProvisioningDataFailed:
                    return NewConferenceAllowedReasonCode.ObtainingConferenceProvisioningDataFailed;
                case DVNewConferenceAllowedReasonCode.DVNCARC_NetworkDown:
                    return NewConferenceAllowedReasonCode.NetworkDown;
                default:
                    return NewConferenceAllowedReasonCode.Unknown;
            }
        }
    }
}
