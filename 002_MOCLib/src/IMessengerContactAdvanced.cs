/*
 * Binds a managed interface to an existing COM contact interface, so reading a contact's friendly
 * name, status, sign-in name, service, blocked and paging flags, phone numbers and generic
 * properties goes straight to the COM object. The runtime dispatches every member to that object,
 * and no member has a managed body.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	/// <summary>
	/// Early-bound calls go through vtable slots in declaration order, not DispId order, so these
	/// members must keep their sequence (0x605 and 0x606 sit after 0x608) or calls land on the
	/// wrong slots.
	/// </summary>
	[ComImport, TypeLibType(0x1040), Guid("086F69C0-2FBD-46B3-BE50-EC401AB86099")]
	public interface IMessengerContactAdvanced : IMessengerContact
	{
		[DispId(0x600)]
		string FriendlyName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x600), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x601), ComAliasName("MOCLib.MISTATUS")]
		MISTATUS Status { [DispId(0x601), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("MOCLib.MISTATUS")] get; }

		[DispId(0x602)]
		string SigninName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x602), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x603)]
		string ServiceName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x603), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x604)]
		bool Blocked { [DispId(0x604), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x604)] set; }

		[DispId(0x607)]
		bool CanPage { [DispId(0x607), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// The phone type selects which number is returned, and the result comes back as a BSTR
		/// string.
		/// </summary>
		[DispId(0x608), IndexerName("PhoneNumber")]
		string this[[In][ComAliasName("MOCLib.MPHONE_TYPE")] MPHONE_TYPE PhoneType] { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x608), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x605)]
		bool IsSelf { [DispId(0x605), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// C# requires every indexer in a type to share one IndexerName, and the indexer above is
		/// named PhoneNumber, so the Property accessor pair is declared as two SpecialName methods
		/// sharing DispId 0x606.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x606)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Property([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType);
		/// <summary>
		/// The value crosses as a VARIANT, just as the getter's result does.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(0x606)]
		void set_Property([In][ComAliasName("MOCLib.MCONTACTPROPERTY")] MCONTACTPROPERTY ePropType, [In][MarshalAs(UnmanagedType.Struct)] object pvPropVal);

		[DispId(0x609)]
		string ServiceId { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x609), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x60030000)]
		bool IsTagged { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030000)] set; }

		/// <summary>
		/// Both directions marshal as a VARIANT, so the object's runtime type decides what COM
		/// receives.
		/// </summary>
		[DispId(0x60030002)]
		object PresenceProperties { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030002)] set; }
	}
}
