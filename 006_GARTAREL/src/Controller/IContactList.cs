using System.Collections.Generic;
using Shared.Events;
using Shared.Common;

namespace GARTAREL.Controller {
    public interface IContactList {
        List<IExtContact> Contacts { get; }
        IExtContact GetContactBySip(string sipstr);
        List<IExtContact> SearchByNameAndSip(string searchText, int maxCount);
        CustomEvent<IContactList> OnContactListChanged { get; }
        CustomEvent<IExtContact, ExtStatus> OnContactStatusChanged { get; }
    }
}
