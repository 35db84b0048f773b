/*
 * Enumerates API versions: one first version and an unknown marker.
 */
namespace ConferenceEngine
{
	public enum APIVersion
	{
		VERSION_1,
 		UNKNOWN
	}
}
