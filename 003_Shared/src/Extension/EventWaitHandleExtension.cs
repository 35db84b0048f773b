using System;
using System.Threading;

namespace Shared.Extension
{
    public static class EventWaitHandleExtension
    {
        /// <summary>
        /// Sets the event; does nothing when the handle has already been closed.
        /// </summary>
        public static bool SafeSet(this EventWaitHandle handle)
        {
            try
            {
                return handle.Set();
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }
    }
}
