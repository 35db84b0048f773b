namespace Shared.Model.Conference2.Lync
{
	public static class ConferenceStateExtension
	{
		public static ConferenceActivityStatus toConferenceActivityStatus(this MediaEngineLib.DVConferenceConnectionState state)
		{
			switch (state)
			{
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_Connected:
					return ConferenceActivityStatus.Active;
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_AcceptInvite:
					return ConferenceActivityStatus.Accepting;
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_AcceptInvitePending:
					return ConferenceActivityStatus.AcceptPending;
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_Disconnected:
					return ConferenceActivityStatus.Finished;
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_Invalid:
					return ConferenceActivityStatus.Invalid;
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_Pending:
					return ConferenceActivityStatus.InitializationPending;
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_InitiateDisconnect:
					return ConferenceActivityStatus.Initializing;
				case MediaEngineLib.DVConferenceConnectionState.DVConferenceConnectionState_InitiateConnect:
					return ConferenceActivityStatus.Connecting;
				default:
					return ConferenceActivityStatus.Connecting;
			}
		}
	}
}
