/*
 * Declares one COM call that takes an address type, a resolution type and an address string, and
 * returns the resolved contact as a string marshaled from a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MOCLib
{
	[ComImport, TypeLibType(0x1040), Guid("53A5023D-6872-454A-9A4F-827F18CFBE02")]
	public interface IMessengerContactResolution
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string ResolveContact([In][ComAliasName("MOCLib.ADDRESS_TYPE")] ADDRESS_TYPE AddressType, [In][ComAliasName("MOCLib.CONTACT_RESOLUTION_TYPE")] CONTACT_RESOLUTION_TYPE ResolutionType, [In][MarshalAs(UnmanagedType.BStr)] string bstrAddress);
	}
}
