using System;
using System.Windows.Media;

namespace Shared.Utils
{
    /// <summary>
    /// A window (or a display) that can be shared: its handle, title and icon.
    /// </summary>
    public class WindowInfo
    {
        public IntPtr Handle { get; set; }
        public string Title { get; set; }
        public ImageSource Icon { get; set; }
    }
}
