using Microsoft.Lync.Model;
using Shared.Logger;

namespace GARTARELBrand.Controller
{
    /// <summary>
    /// Access to the running Lync client for the Lync integration classes.
    /// </summary>
    internal static class LyncEngine
    {
        private static readonly Logger _logger = new Logger(typeof(LyncEngine));

        /// <summary>
        /// Gets the running Lync client, or null (logged with the caller's name) when there is none.
        /// </summary>
        /// <param name="caller">name of the calling place, for the log</param>
        public static LyncClient GetLyncContext(string caller)
        {
            try
            {
                return LyncClient.GetClient();
            }
            catch (LyncClientException exc)
            {
                _logger.error(caller, exc);
            }
            return null;
        }
    }
}
