/*
 * Maps the media engine's conference connection state onto ConferenceActivityStatus, one case per
 * listed state with matching names. Unlisted states fall back to Connecting.
 */
namespace Shared.Model.Conference2.Lync
{
	public static class ConferenceStateExtension
	{
		/// <summary>
		/// Written as an extension so callers write state.toConferenceActivityStatus().
		/// </summary>
		public static ConferenceActivityStatus toConferenceActivityStatus(this MediaEngineLib.DVConferenceConnectionState state)
		{
			switch (state)
			{
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_Active:
					return ConferenceActivityStatus.Active;
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_Accepting:
					return ConferenceActivityStatus.Accepting;
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_AcceptPending:
					return ConferenceActivityStatus.AcceptPending;
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_Finished:
					return ConferenceActivityStatus.Finished;
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_Invalid:
					return ConferenceActivityStatus.Invalid;
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_InitializationPending:
					return ConferenceActivityStatus.InitializationPending;
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_Initializing:
					return ConferenceActivityStatus.Initializing;
				case MediaEngineLib.DVConferenceConnectionState.DVCCS_Connecting:
					return ConferenceActivityStatus.Connecting;
				// Gives the same result as DVCCS_Connecting rather than Invalid, so an unknown
				// engine state shows as a conference that is still connecting.
				default:
					return ConferenceActivityStatus.Connecting;
			}
		}
	}
}
