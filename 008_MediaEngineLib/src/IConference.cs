/*
 * Represents one COM conference. Read-only properties report its ID and URI, connection state and
 * reason, the inviter, the participants and their media state, and its Call. Methods move it
 * through its lifecycle (create, initialize, accept or reject, leave, remove) and control muting.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("6A5EA39E-991A-43C0-9549-4D775B4AD81E")]
	public interface IConference
	{
		[DispId(1)] string ID { [DispId(1)] get; }
		[DispId(2)] string URI { [DispId(2)] get; }
		[DispId(3)] DVConferenceConnectionState ConnectionState { [DispId(3)] get; }
		[DispId(4)] DVConferenceConnectionReasonCode ConnectionReasonCode { [DispId(4)] get; }
		[DispId(5)] string InvitationFromURI { [DispId(5)] get; }
		[DispId(6)] string InvitationFromDisplayName { [DispId(6)] get; }
		[DispId(7)] Participants Participants { [DispId(7)] get; }
		[DispId(8)] DVParticipantsMediaState ParticipantsMediaState { [DispId(8)] get; }
		[DispId(9)] Call Call { [DispId(9)] get; }
		/// <summary>
		/// CreateCall, Initialize and Accept each hand back a Call interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(12)]
		Call CreateCall();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(13)]
		Call Initialize();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(14)]
		Call Accept();

		[DispId(15)]
		void Reject();

		[DispId(16)]
		void Leave();

		/// <summary>
		/// The bIncludingSelf flag chooses whether the local side is muted too; UnmuteAll takes no
		/// such flag.
		/// </summary>
		[DispId(17)]
		void MuteAll([In] bool bIncludingSelf);

		[DispId(18)]
		void UnmuteAll();

		[DispId(19)]
		void Remove();
	}
}
