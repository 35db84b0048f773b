/*
 * Provides a SIP contact that also satisfies IExtContact, reporting a fixed online and available
 * state and exposing a status-changed event object.
 */
using Shared.Common;
using Shared.Events;

namespace GARTAREL.Controller.OfficeCommunicator
{
	public class SipContactEx : SipSimpleContact, IExtContact
	{
		public CustomEvent<IExtContact, ExtStatus>
			_OnStatusChanged = new CustomEvent<IExtContact, ExtStatus>();

		public SipContactEx()
			: base(string.Empty, string.Empty)
		{
		}

		public SipContactEx(string uri, string displayName)
			: base(uri, displayName)
		{
		}


		public virtual ExtStatus Status
		{
			// Derived types can override Status and Availability to report real presence.
			get { return ExtStatus.Online; }
		}

		public virtual ExtAvailability Availability
		{
			get { return ExtAvailability.Available; }
		}

		public CustomEvent<IExtContact, ExtStatus> OnStatusChanged
		{
			get { return _OnStatusChanged; }
		}
	}
}
