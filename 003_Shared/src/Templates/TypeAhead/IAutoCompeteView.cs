using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Shared.Templates.TypeAhead
{
    /// <summary>
    /// A view with type-ahead: the text box the contacts are typed in, the list of matches and the popup holding it (may be null).
    /// </summary>
    public interface IAutoCompeteView
    {
        TextBox Edit { get; }
        ListBox List { get; }
        Popup Popup { get; }
    }
}
