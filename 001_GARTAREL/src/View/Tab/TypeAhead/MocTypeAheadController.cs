/*
 * Type-ahead controller for a CallPanel view. Reading ExContacts returns the edit box text.
 * Setting it parses the string into trimmed entries, drops null or empty ones and passes the rest
 * to the model's asynchronous synchronization, together with MocContactsSelectionChanged wrapped
 * in a SelectAsyncHandler.
 */
using System;
using System.Linq;
using GARTAREL.Controller;
using GARTAREL.Controller.Service;
using Shared.Templates.TypeAhead;
using Shared.Extension;

namespace GARTAREL.View.Tab.TypeAhead
{
    public class MocTypeAheadController : MocTypeAheadController<CallPanel, MocTypeAheadModelStub>
    {
        public MocTypeAheadController(CallPanel view, MocTypeAheadModelStub model) : base(view, model) { }

        #region external function
        public String ExContacts
        {
            get { return _Edit.Text; }
            // Setting the value does not change the edit text itself; it only starts the model
            // synchronization.
            set {
                var list = TypeAheadUtil.parseContactsToStringListTrim(value);
                var validContacts = list.FindAll(item => !item.IsNullOrEmpty());

                _Model.SyncronizeSipListAsync(validContacts.ToArray(), new SelectAsyncHandler(MocContactsSelectionChanged));
            }
        }
        public void ClearText(object contr)
        {
            base.ClearAll();
        }
        #endregion
    }
}
