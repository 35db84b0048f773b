using System.Diagnostics;
using System.Threading;

namespace Shared.Utils
{
    /// <summary>
    /// Process-wide services of the application.
    /// </summary>
    public static class SystemService
    {
        private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger("Shared.Utils.SystemService");

        /// <summary>
        /// Name of the event that processes waiting for this application to release the media engine open.
        /// </summary>
        public static string ApplicationEventName
        {
            get { return Process.GetCurrentProcess().ProcessName + "_ApplicationEvent"; }
        }

        /// <summary>
        /// Signals the application event (the application has shut its services down); nothing when nobody waits on it.
        /// </summary>
        public static void SignalApplicationEvent()
        {
            EventWaitHandle applicationEvent;
            if (EventWaitHandle.TryOpenExisting(ApplicationEventName, out applicationEvent))
            {
                using (applicationEvent)
                {
                    applicationEvent.Set();
                }
                logger.debug("Application event signalled");
            }
        }
    }
}
