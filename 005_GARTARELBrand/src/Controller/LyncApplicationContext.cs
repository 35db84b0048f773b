using GARTAREL.Controller;

namespace GARTARELBrand.Controller
{
    /// <summary>
    /// Application context of the Lync brand: starts and stops the Lync client manager
    /// and the conversation service of the Lync conversation toolbars with the application.
    /// </summary>
    public class LyncApplicationContext : GARTARELApplication.ApplicationContext
    {
        public LyncApplicationContext()
        {
        }

        public override void FinishStartup()
        {
            base.FinishStartup();

            LyncClientManager.Instance.Initialize();
            LyncConversationService.Start();
        }

        public override void BeginShutdown()
        {
            LyncConversationService.Stop();
            LyncClientManager.Shutdown();

            base.BeginShutdown();
        }
    }
}
