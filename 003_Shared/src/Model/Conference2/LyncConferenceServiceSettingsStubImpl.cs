/*
 * Settings that never allow a new conference. Each read of the event returns a fresh event object,
 * so handlers added to it are not kept here.
 */
using Shared.Events;

namespace Shared.Model.Conference2
{
    public class LyncConferenceServiceSettingsStubImpl : ILyncConferenceServiceSettings
    {
        public bool IsNewConferenceAllowed
        {
            get { return false; }
        }

        public CustomEvent<bool, NewConferenceAllowedReasonCode> OnNewConferenceAllowChanged
        {
            get { return new CustomEvent<bool, NewConferenceAllowedReasonCode>(); }
        }
    }
}
