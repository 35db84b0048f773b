/*
 * Converts contact strings into their short display addresses, either as a list or as one
 * semicolon-separated string.
 */
using System.Collections.Generic;
using Shared.Common;

namespace GARTAREL.View.Tab
{
	static class ContactHelper
	{
		public static IEnumerable<string> toNameList(this string[] contacts)
		{
			List<string> list = new List<string>();
			foreach (string contact in contacts)
			{
				list.Add(contact.toContactView().ShortUrl);
			}
			return list;
		}

		public static string toNameString(this string[] contacts)
		{
			string result = "";
			foreach (string contact in contacts)
			{
				result += contact.toContactView().ShortUrl + ";";
			}
			// TrimEnd drops the separator after the last entry, and an empty array yields an empty
			// string.
			return result.TrimEnd(';');
		}
	}
}
