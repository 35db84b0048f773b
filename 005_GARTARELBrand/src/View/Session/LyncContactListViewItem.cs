/*
 * A Lync contact-list entry that turns SIP-style participant identifiers into readable names. When
 * the contact URL ends in ";user=phone" and the base name still looks like an address, the URL is
 * reduced to a tel: URI and matched against the client's phone numbers to get a display name. If
 * no number matches, the bare number is used instead. In every other case the base name is
 * returned with its prefix and phone suffix removed.
 */
using GARTAREL.View.Session.ContactList;
using Shared.Common;
using System.Linq;
using System;
using GARTARELBrand.Controller;
using Shared.Logger;

namespace GARTARELBrand.View.Session
{
	public class LyncContactListViewItem : ContactListViewItem
	{
		private const string UserPhoneSuffix = ";user=phone";

		public LyncContactListViewItem(ICallParticipant contact) : base(contact)
		{
		}

		/// <summary>
		/// Returns null for a null or empty name. The suffix position comes from IndexOf, so if the
		/// suffix also appears earlier in the string, the cut is made at that first occurrence.
		/// </summary>
		private static string RemoveUserPhoneSuffix(string name)
		{
			string res = name;
			if (string.IsNullOrEmpty(name))
				return null;

			if (name.EndsWith(UserPhoneSuffix)) {
				int index = name.IndexOf (UserPhoneSuffix, StringComparison.Ordinal);
				res = name.Substring(0, index);
			}

			return res;
		}

		public override string RetrieveParticipantName (ICallParticipant contact)
		{
			string participantName = base.RetrieveParticipantName(contact);

			if (contact.Url.EndsWith (UserPhoneSuffix)) {
				// The base name counts as unresolved when it contains '@', starts with "sip:" or
				// still ends with the phone suffix.
				if (participantName.Contains ('@') ||
					participantName.StartsWith ("sip:") ||
					participantName.EndsWith (UserPhoneSuffix)) {

					// Example: if prefix removal leaves "+15551234@host;user=phone", suffix
					// removal gives "+15551234@host". The '@' split keeps "+15551234", and the
					// result is "tel:+15551234".
					string telURI = contact.Url.ToLower();
					telURI = ContactFactory.RemovePrefix (telURI);
					telURI = RemoveUserPhoneSuffix (telURI);
					telURI = telURI.Split ('@') [0];
					telURI = "tel:" + telURI;

					LyncPhoneNumber number =
					LyncClientManager.Instance.GetPhoneNumbers (telURI)
						.FirstOrDefault (num => num.TelURI == telURI);

					if  (number != null) {
						logger.debug ("RetrieveParticipantName: tel URI '{0}' to display name '{1}'",
							telURI, number.DisplayName);
						return number.DisplayName;
					}

					// Fallback when no known number matches: "tel:+15551234" splits on ':' and ';'
					// into "tel" and "+15551234", and the second part is returned.
					string[] numberParts = telURI.Split (':', ';');
					if (numberParts.Length > 1) {
						logger.debug ("RetrieveParticipantName: tel URI '{0}' to phone number '{1}'",
							telURI, numberParts [1]);
						return numberParts [1];
					}
				}
			}

			// Reached when the URL is not a phone URL, when the base name already looked resolved,
			// or when no tel-based name could be produced.
			participantName = ContactFactory.RemovePrefix (participantName);
			participantName = RemoveUserPhoneSuffix (participantName);
			return participantName;
		}

		private static readonly Logger logger = new Logger(typeof(LyncContactListViewItem));
	}
}
