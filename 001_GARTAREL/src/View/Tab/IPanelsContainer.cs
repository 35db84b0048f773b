using GARTAREL.Controller;
using GARTAREL.Controller.Common;

namespace GARTAREL.View.Tab
{
   /// <summary>
   /// Interface to an element that can contain several panels at the same time like MainWindow
   /// </summary>
   public interface IPanelsContainer
   {
      EventProxy EventsProvider { get; }
      RemoteController Controller { get; }
      ApplicationState MainApplicationState { get; }

      void RevertToStateBeforeWarning();
      void ShowErrorPanelToDisplayWarning();
   }
}
