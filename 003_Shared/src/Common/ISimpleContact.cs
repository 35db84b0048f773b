/*
 * Minimal contact: a display name, a URL and a comparison with another contact.
 */
using System;

namespace Shared.Common
{
	public interface ISimpleContact
	{
		String DisplayName
		{
			get;
		}
		
		String Url
		{
			get;
		}

		Boolean IsEqual(ISimpleContact contact);
	}
}
