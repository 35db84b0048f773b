using System;
using Shared.Common;

namespace Shared.Templates.TypeAhead
{
    public delegate void SelectAsyncHandler(ISimpleContact[] contacts);

    public interface IAutoCompeteModel
    {
        ISimpleContact[] Select(string word);
        void SelectAsync(String word, SelectAsyncHandler handler);
    }
}
