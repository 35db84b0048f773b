/*
 * Records whether this client started a CSTA action. The default constructor assumes it did, while
 * the other compares the action initiator URI with the caller's own URI, ignoring case under the
 * current culture.
 */
using System;
using CSTALib;
using ConferenceEngine.Internals.MEControllers;

namespace ConferenceEngine.Internals
{
    internal class PublicCorrelatorData : ICorrelatorData
    {
        internal PublicCorrelatorData()
        {
            this.isRequestInitiator = true;
        }

        internal PublicCorrelatorData(CorrelatorDataPrivate cdp, string selfParticipantURI)
        {
            this.isRequestInitiator = (string.Compare(cdp.ActionInitiatorURI, selfParticipantURI, StringComparison.CurrentCultureIgnoreCase) == 0);
        }

        public bool isRequestInitiator { get; private set; }
    }
}
