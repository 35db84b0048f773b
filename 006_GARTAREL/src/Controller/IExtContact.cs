using Shared.Common;
using Shared.Events;

namespace GARTAREL.Controller {
    public interface IExtContact : ISimpleContact {
        ExtStatus Status { get; }
        ExtAvailability Availability { get; }
        CustomEvent<IExtContact, ExtStatus> OnStatusChanged { get; }
    }
}
