/*
 * Serves as the root COM object. Read-only properties hand out the calls, call log, networking,
 * registration, firewall traversal, media, CSTA, conferencing and certificate objects, along with
 * instance identifiers. GetSettings returns a Settings object for a key, and Test runs a test by
 * ID with string arguments.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Slots follow declaration order, not DispId order, so Conferences (14) before GetSettings
	/// (13) must stay where it is.
	/// </summary>
	[ComImport]
	[Guid("07A6F7E9-3463-4BBC-95D6-15FC09ED45CA")]
	[TypeLibType(4288)]
	public interface IEndpoint
	{
		[DispId(1)] Calls Calls { [DispId(1)] get; }
		[DispId(2)] CallLog CallLog { [DispId(2)] get; }
		[DispId(3)] Networking Networking { [DispId(3)] get; }
		[DispId(4)] SIPRegistration SIPRegistration { [DispId(4)] get; }
		[DispId(5)] FirewallTraversal FirewallTraversal { [DispId(5)] get; }
		[DispId(6)] MediaControls MediaControls { [DispId(6)] get; }
		[DispId(7)] CSTASessions CSTASessions { [DispId(7)] get; }
		[DispId(8)] MicrosoftUCExtensions MicrosoftUCExtensions { [DispId(8)] get; }
		[DispId(9)] CertificateProvider CertificateProvider { [DispId(9)] get; }
		[DispId(10)] ConferenceServices ConferenceServices { [DispId(10)] get; }
		[DispId(11)] string InstanceUUID { [DispId(11)] get; }
		[DispId(12)] string epid { [DispId(12)] get; }
		[DispId(14)] Conferences Conferences { [DispId(14)] get; }
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(13)]
		Settings GetSettings([In][MarshalAs(UnmanagedType.BStr)] string settingsKey);

		[DispId(300)]
		void Test([In][MarshalAs(UnmanagedType.BStr)] string testID, [In][MarshalAs(UnmanagedType.BStr)] string testArgs);
	}
}
