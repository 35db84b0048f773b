/*
 * Converts the engine's receive and transmit resolution-constraint flag sets into the single
 * ResolutionConstraintType the program shows. When several flags are set, only the first in a
 * fixed order is reported. A value with none of the tested flags gives None.
 */
using System.Runtime.CompilerServices;
using MediaEngineLib;

namespace Shared.Model.Common
{
    public static class ResolutionConstraintExtension {
        /// <summary>
        /// Checked in the order Bandwidth, Codec, CPUSpeed, so Codec combined with CPUSpeed reports
        /// Codec. A value carrying only other flags gives None.
        /// </summary>
        public static ResolutionConstraintType getReceiveResolutionConstraintType(this MERxResolutionConstraint type)
        {
            ResolutionConstraintType result = ResolutionConstraintType.None;
            if ((type & MERxResolutionConstraint.ME_RXRES_Bandwidth) == MERxResolutionConstraint.ME_RXRES_Bandwidth)
            {
                result = ResolutionConstraintType.Bandwidth;
            }
            else if ((type & MERxResolutionConstraint.ME_RXRES_Codec) == MERxResolutionConstraint.ME_RXRES_Codec)
            {
                result = ResolutionConstraintType.Codec;
            }
            else if ((type & MERxResolutionConstraint.ME_RXRES_CPUSpeed) == MERxResolutionConstraint.ME_RXRES_CPUSpeed)
            {
                result = ResolutionConstraintType.CPUSpeed;
            }
            return result;
        }

        /// <summary>
        /// Checked in the order Camera, Bandwidth, Codec, CPUSpeed, RemoteCapability. So Bandwidth
        /// with RemoteCapability reports Bandwidth, and a set Camera flag wins over any other.
        /// </summary>
        public static ResolutionConstraintType getTransmitResolutionConstraintType(this METxResolutionConstraint type)
        {
            ResolutionConstraintType result = ResolutionConstraintType.None;
            if ((type & METxResolutionConstraint.ME_TXRES_Camera) == METxResolutionConstraint.ME_TXRES_Camera)
            {
                result = ResolutionConstraintType.Camera;
            }
            else if ((type & METxResolutionConstraint.ME_TXRES_Bandwidth) == METxResolutionConstraint.ME_TXRES_Bandwidth)
            {
                result = ResolutionConstraintType.Bandwidth;
            }
            else if ((type & METxResolutionConstraint.ME_TXRES_Codec) == METxResolutionConstraint.ME_TXRES_Codec)
            {
                result = ResolutionConstraintType.Codec;
            }
            else if ((type & METxResolutionConstraint.ME_TXRES_CPUSpeed) == METxResolutionConstraint.ME_TXRES_CPUSpeed)
            {
                result = ResolutionConstraintType.CPUSpeed;
            }
            else if ((type & METxResolutionConstraint.ME_TXRES_RemoteCapability) == METxResolutionConstraint.ME_TXRES_RemoteCapability)
            {
                result = ResolutionConstraintType.RemoteCapability;
            }
            return result;
        }
    }
}
