/*
 * Contact picker contract: a single-selection flag and the chosen ISimpleContact list.
 */
using System.Collections.Generic;
using Shared.Common;


namespace GARTAREL.View.Session.ContactList
{
    public interface IInviteContactWindow
    {
        bool IsSingleSelection { get; set; }
        List<ISimpleContact> Selection { get; }
    }
}
