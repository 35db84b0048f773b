/*
 * Chooses the invite window: the Lync variant when the application has a Lync server profile,
 * otherwise the standard Contacts picker, both returned as IInviteContactWindow.
 */
using System.Windows; //for dependency object
using System.Windows.Input; //for mouse buttons
using System.Windows.Controls;

using Shared.Common;
using Shared.Utils;
using Shared.Templates.TypeAhead;
using Shared.Extension;
using GARTAREL.Controller;

namespace GARTAREL.View.Session.ContactList
{
    public class InviteContact
    {
        public static IInviteContactWindow GetInviteWindow(System.Windows.Window owner)
        {
            if (GARTARELApplicationProperties.IsLyncServerProfile)
                return new LyncInviteContacts(owner);
            else
                return new Contacts(owner);
        }
    }
}
