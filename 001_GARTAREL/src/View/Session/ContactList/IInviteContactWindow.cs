/*
 * Exposes a settable single-selection flag and a getter-only list of selected contacts.
 */
using System;
using Shared.Common;
using System.Collections.Generic;

namespace GARTAREL.View.Session.ContactList
{
    public interface IInviteContactWindow
    {
        Boolean IsSingleSelection { get; set; }
        List<ISimpleContact> Selection { get; }
    }
}
