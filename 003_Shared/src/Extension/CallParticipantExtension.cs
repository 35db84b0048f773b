using System;
using Shared.Common;

namespace Shared.Extension
{
    public static class CallParticipantExtension
    {
        /// <summary>
        /// The display name of the participant is missing or is its SIP address.
        /// </summary>
        public static bool IsDisplayNameEqualsSip(this ICallParticipant participant)
        {
            if (String.IsNullOrEmpty(participant.DisplayName))
            {
                return true;
            }
            return String.Equals(ContactFactory.RemovePrefix(participant.DisplayName.Trim()), ContactFactory.RemovePrefix(participant.Url),
                StringComparison.OrdinalIgnoreCase);
        }
    }
}
