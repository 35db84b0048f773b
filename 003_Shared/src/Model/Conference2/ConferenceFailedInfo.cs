/*
 * Event arguments for a failed conference operation: the contacts involved, the error code and a
 * set of call strings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Shared.Common;
using Shared.Model.Common;

namespace Shared.Model.Conference2 {
    public class ConferenceFailedInfo : System.EventArgs {
        /// <summary>
        /// Nothing initializes these properties, so each is null until a caller sets it.
        /// </summary>
        public Collection<ISimpleContact> contacts {
            get;
            set;
        }

        public ConferenceEngineError error {
            get;
            set;
        }

        public ICollection<string> callForConvert {
            get;
            set;
        }
    }
}
