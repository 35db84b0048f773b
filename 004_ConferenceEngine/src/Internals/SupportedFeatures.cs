/*
 * Answers feature queries from a GetCSTAFeaturesResponse. Most checks need both the service
 * request and the event that confirms it to be advertised, such as holdCall plus held, or makeCall
 * plus established and failed. Conference termination needs only the monitorStop service. Presence
 * is judged only by non-null entries.
 */
using System;
using CSTALib;
using ConferenceEngine.Internals.MECommon;


namespace ConferenceEngine.Internals
{

    internal class SupportedFeatures : ISupportedFeatures
    {
        /// <summary>
        /// features and its supportedServices and supportedEvents are dereferenced without checks,
        /// so all three must be non-null. Only the lists inside them are null-checked.
        /// </summary>
        private readonly GetCSTAFeaturesResponse features;

        internal SupportedFeatures(GetCSTAFeaturesResponse response)
        {
            features = response;
        }

        #region ISupportedFeatures Members
        public Boolean isHoldSupported()
        {
            // The && chain stops at the first missing entry, so a null list reads as unsupported
            // rather than throwing.
            return features.supportedServices.callControlServList != null
                && features.supportedServices.callControlServList.holdCall != null
                && features.supportedEvents.callControlEvtsList != null
                && features.supportedEvents.callControlEvtsList.held != null;
        }

        public Boolean isResumeSupported()
        {
            return features.supportedServices.callControlServList != null
                && features.supportedServices.callControlServList.retrieveCall != null
                && features.supportedEvents.callControlEvtsList != null
                && features.supportedEvents.callControlEvtsList.retrieved != null;
        }

        public Boolean isHangUpSupported()
        {
            return features.supportedServices.callControlServList != null
                && features.supportedServices.callControlServList.clearConnection != null
                && features.supportedEvents.callControlEvtsList != null
                && features.supportedEvents.callControlEvtsList.connectionCleared != null;
        }

        public Boolean isMuteSupported()
        {
            return features.supportedServices.physDevServList != null
                && features.supportedServices.physDevServList.setSpeakerMute != null
                && features.supportedEvents.physDevEvtsList != null
                && features.supportedEvents.physDevEvtsList.speakerMute != null;
        }

        /// <summary>
        /// No event is required here, unlike every other check.
        /// </summary>
        public Boolean isConferenceTerminationSupported()
        {
            return features.supportedServices.monitoringServList != null
                && features.supportedServices.monitoringServList.monitorStop != null;
        }

        /// <summary>
        /// Conference lock is judged by do-not-disturb support: the setDoNotDisturb service and the
        /// doNotDisturb event must both be present.
        /// </summary>
        public Boolean isConferenceLockSupported()
        {
            return features.supportedServices.logicalServList != null
                && features.supportedServices.logicalServList.setDoNotDisturb != null
                && features.supportedEvents.logicalEvtsList != null
                && features.supportedEvents.logicalEvtsList.doNotDisturb != null;
        }

        public Boolean isMakeCallSupported()
        {
            // Both result events are required, so advertising established without failed counts as
            // unsupported.
            return features.supportedServices.callControlServList != null
                && features.supportedServices.callControlServList.makeCall != null
                && features.supportedEvents.callControlEvtsList != null
                && features.supportedEvents.callControlEvtsList.established != null
                && features.supportedEvents.callControlEvtsList.failed != null;
        }
        #endregion

    }
}
