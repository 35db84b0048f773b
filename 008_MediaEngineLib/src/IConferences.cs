/*
 * Holds COM Conference objects. A conference can be looked up by URI, created on a
 * ConferenceService, or joined by conference URI and conversation ID, and
 * RemoveFinishedConferences clears the ended ones.
 */
namespace MediaEngineLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("B73C945E-FDA0-4803-867C-A376DC13680E")]
	public interface IConferences : IEnumerable
	{
		/// <summary>
		/// No indexer or Count is declared, so enumeration and GetConferenceByURI are the only ways
		/// to read the collection.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4)]
		new IEnumerator GetEnumerator();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		Conference GetConferenceByURI([In][MarshalAs(UnmanagedType.BStr)] string URI);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		Conference CreateNewConference([In][MarshalAs(UnmanagedType.Interface)] ConferenceService confSvc);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		Conference Join([In][MarshalAs(UnmanagedType.BStr)] string confUri, [In][MarshalAs(UnmanagedType.BStr)] string ConversationID);

		[DispId(6)]
		void RemoveFinishedConferences();
	}
}
