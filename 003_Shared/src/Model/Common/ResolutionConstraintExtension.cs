using System.Runtime.CompilerServices;
using MediaEngineLib;

namespace Shared.Model.Common
{
    public static class ResolutionConstraintExtension {
        public static ResolutionConstraintType getReceiveResolutionConstraintType(this MERxResolutionConstraint type)
        {
            ResolutionConstraintType result = ResolutionConstraintType.None;
            if ((type & MERxResolutionConstraint.MERX_RESOLUTION_CONSTRAINT_BANDWIDTH) == MERxResolutionConstraint.MERX_RESOLUTION_CONSTRAINT_BANDWIDTH)
            {
                result = ResolutionConstraintType.Bandwidth;
            }
            else if ((type & MERxResolutionConstraint.MERX_RESOLUTION_CONSTRAINT_CODEC) == MERxResolutionConstraint.MERX_RESOLUTION_CONSTRAINT_CODEC)
            {
                result = ResolutionConstraintType.Codec;
            }
            else if ((type & MERxResolutionConstraint.MERX_RESOLUTION_CONSTRAINT_CPU_SPEED) == MERxResolutionConstraint.MERX_RESOLUTION_CONSTRAINT_CPU_SPEED)
            {
                result = ResolutionConstraintType.CPUSpeed;
            }
            return result;
        }

        public static ResolutionConstraintType getTransmitResolutionConstraintType(this METxResolutionConstraint type)
        {
            ResolutionConstraintType result = ResolutionConstraintType.None;
            if ((type & METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_CAMERA) == METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_CAMERA)
            {
                result = ResolutionConstraintType.Camera;
            }
            else if ((type & METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_BANDWIDTH) == METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_BANDWIDTH)
            {
                result = ResolutionConstraintType.Bandwidth;
            }
            else if ((type & METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_CODEC) == METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_CODEC)
            {
                result = ResolutionConstraintType.Codec;
            }
            else if ((type & METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_CPU_SPEED) == METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_CPU_SPEED)
            {
                result = ResolutionConstraintType.CPUSpeed;
            }
            else if ((type & METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_REMOTE_CAPABILITY) == METxResolutionConstraint.METX_RESOLUTION_CONSTRAINT_REMOTE_CAPABILITY)
            {
                result = ResolutionConstraintType.RemoteCapability;
            }
            return result;
        }
    }
}
