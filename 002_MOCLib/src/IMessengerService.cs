/*
 * Describes one messaging service over COM: its name and id, the local user's friendly name,
 * status and sign-in name, and a property indexer keyed by MSERVICEPROPERTY. Every member except
 * the indexer is read-only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, TypeLibType(0x1040), Guid("2E50547C-A8AA-4F60-B57E-1F414711007B")]
	public interface IMessengerService
	{
		[DispId(0x882)]
		string ServiceName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x882), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x887)]
		string ServiceId { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x887), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0x883)]
		string MyFriendlyName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x883), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Status comes back as the MISTATUS enum, and ComAliasName keeps the type-library name of
		/// that type.
		/// </summary>
		[DispId(0x885), ComAliasName("MOCLib.MISTATUS")]
		MISTATUS MyStatus { [DispId(0x885), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("MOCLib.MISTATUS")] get; }

		[DispId(0x888)]
		string MySigninName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x888), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Indexer values are VARIANTs in both directions; DispId 0x886 falls between MyStatus and
		/// MySigninName numerically, but the slot follows declaration order.
		/// </summary>
		[DispId(0x886), IndexerName("Property")]
		object this[[In][ComAliasName("MOCLib.MSERVICEPROPERTY")] MSERVICEPROPERTY ePropType] { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x886), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x886)] set; }
	}
}
