/*
 * Specializes the generic type-ahead controller for CallPanel and MocTypeAheadModelStub. Setting
 * ExContacts parses the text into trimmed entries, drops empty ones and hands the rest to the
 * model's asynchronous synchronization, which reports back through MocContactsSelectionChanged.
 * Reading ExContacts returns the edit box's raw text.
 */
using System;
using GARTAREL.Controller.Service;
using System.Collections.Generic;

using GARTAREL.Controller;

using Shared.Model.Common;
using Shared.Templates.TypeAhead;
using Shared.Templates.InboundCall;

using Shared.Utils;

using Util = Shared.Templates.TypeAhead.TypeAheadUtil;
using System.Windows.Controls;
using Shared.Extension;

namespace GARTAREL.View.Tab.TypeAhead
{
    public class MocTypeAheadController : MocTypeAheadController<CallPanel, MocTypeAheadModelStub>
    {
        // MARK: Construction
        public MocTypeAheadController(CallPanel view, MocTypeAheadModelStub model)
            : base(view, model)
        {
            
        }

        public String ExContacts
        {
            get
            {
                return _Edit.Text;
            }
            // The setter never writes the edit box itself, so any change to the text follows from
            // the model's callback.
            set
            {
                List<String> sipUriList = Util.parseContactsToStringListTrim(value);
                List<String> retValues = sipUriList.FindAll(
                    item => (StringExtension.IsNullOrEmpty(item) == false)
                );

                _Model.SyncronizeSipListAsync(retValues.ToArray(), MocContactsSelectionChanged);
            }
        }

        /// <summary>
        /// The argument is ignored; the call only clears the controller through ClearAll.
        /// </summary>
        public void ClearText(Object contr)
        {
            ClearAll();
        }
    }
}
