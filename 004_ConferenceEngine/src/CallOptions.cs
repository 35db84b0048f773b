/*
 * Holds optional per-call caps on receive and transmit bandwidth.
 */
using ConferenceEngine.Internals.CSTASerializer;

namespace ConferenceEngine
{
	public struct CallOptions
	{
		public uint? maxReceiveBandwidth;
        public uint? maxTransmitBandwidth;
	}
}
