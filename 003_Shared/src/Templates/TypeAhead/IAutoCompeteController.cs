using Shared.Common;
using Shared.Events;

namespace Shared.Templates.TypeAhead
{
    public interface IAutoCompeteController
    {
        /// <summary>
        /// Fired when the user confirms the typed contacts (Enter with no match list open).
        /// </summary>
        CustomEvent<ISimpleContact[]> OnStartCall { get; }

        /// <summary>
        /// The contacts typed in the text box.
        /// </summary>
        ISimpleContact[] Contacts { get; }
    }
}
