using MediaEngineLib;

namespace Shared.Model
{
    /// <summary>
    /// Authorization Service, created by ServiceFactory.initialize on the Media Engine and its Endpoint
    /// and returned by ServiceFactory.getAuthorizationService.
    /// </summary>
    public class Authorization
    {
        private readonly IMediaEngine mediaEngine;
        private readonly Endpoint endpoint;

        public Authorization(IMediaEngine mediaEngine, Endpoint endpoint)
        {
            this.mediaEngine = mediaEngine;
            this.endpoint = endpoint;
        }
    }
}
