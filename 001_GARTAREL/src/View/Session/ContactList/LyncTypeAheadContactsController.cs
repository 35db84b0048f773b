/*
 * Fills the invite list from an asynchronous contact search as the user types. UpdateList starts a
 * search for each non-empty word, and OnAsyncSelectFinished replaces the rows with the matches and
 * opens the popup.
 */
using GARTAREL.Controller;
using GARTAREL.Controller.Service;
using Shared.Common;
using Shared.Templates.TypeAhead;
namespace GARTAREL.View.Session.ContactList
{
    public class LyncTypeAheadContactsController : MocTypeAheadController<LyncInviteContacts, LyncTypeAheadModel>
    {
        public LyncTypeAheadContactsController(LyncInviteContacts view, LyncTypeAheadModel model)
            : base(view, model)
        {
        }

        protected override void UpdateList(string word)
        {
            // Old results are cleared first; an empty word closes the popup instead of searching.
            _Model.ClearResults();
            if (word.Length < 1)
            {
                ClosePopup();
                return;
            }
            _Model.SelectAsync(word, new SelectAsyncHandler(OnAsyncSelectFinished));
        }

        protected void OnAsyncSelectFinished(ISimpleContact[] contacts)
        {
            var _IsMatch = contacts;
            IExtContact me = LocalFactory.MessengerEngine != null ? LocalFactory.MessengerEngine.SigninUser : null;
            // ItemsSource is detached before Items.Clear because WPF rejects clearing Items while
            // a source is bound.
            _List.ItemsSource = null;
            _List.Items.Clear();

            foreach (ISimpleContact item in _IsMatch)
            {
                if (me != null && item.IsEqual(me))
                    continue;

                // Contacts with presence use the IExtContact constructor and others the plain one;
                // after the loop the first row is preselected.
                if (item is IExtContact)
                {
                    _List.Items.Add(new ContactListViewItem((IExtContact)item));
                }
                else
                {
                    _List.Items.Add(new ContactListViewItem(item));
                }
               
            }
            _List.SelectedIndex = 0;
            OpenPopup();
            
        }

    }
}
