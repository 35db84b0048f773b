/*
 * Manages the COM collection of Call objects. Calls can be indexed, enumerated, created from a
 * remote URL, or created with an explicit call ID and contact. IsNewCallAllowed and reasonCode
 * report whether a new call may be created and why not. RemoveTerminatedCalls clears ended calls
 * from the collection.
 */
namespace MediaEngineLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	/// <summary>
	/// ComImport with no InterfaceType attribute makes this a dual interface, so vtable slots
	/// follow declaration order and members must not be reordered.
	/// </summary>
	[ComImport]
	[TypeLibType(4288)]
	[Guid("C1E68B21-0F1C-4781-A32C-800DCB4D23E6")]
	public interface ICalls : IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[DispId(-4)]
		new IEnumerator GetEnumerator();

		[DispId(0)] Call this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0)] get; }
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		Call CreateNewCall([In][MarshalAs(UnmanagedType.BStr)] string RemoteURL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RemoteDisplayName);

		/// <summary>
		/// Besides the URL and optional display name that CreateNewCall takes, this adds a required
		/// CallID and an optional remote-contact VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		Call CreateNewCallEx([In][MarshalAs(UnmanagedType.BStr)] string CallID, [In][MarshalAs(UnmanagedType.BStr)] string RemoteURL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RemoteDisplayName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RemoteContact);

		[DispId(3)]
		void RemoveTerminatedCalls();
		[DispId(4)] bool IsNewCallAllowed { [DispId(4)] get; }
		[DispId(5)] DVNewCallAllowedReasonCode reasonCode { [DispId(5)] get; }
	}
}
