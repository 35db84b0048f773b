/*
 * IDispatch control with a string Value and an Enabled flag. DispId 0 makes Value the default
 * member for late-bound callers.
 */
using System.Runtime.InteropServices;

namespace GARTAREL.View.Tab
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICOMControl
    {
        [DispId(0)]
        string Value
        {
            get;
            set;
        }

        [DispId(1)]
        bool Enabled
        {
            get;
            set;
        }
    }
}
