/*
 * Container contract exposing the event proxy, RemoteController and application state. It can also
 * switch to an error panel for warnings and back again.
 */
using GARTAREL.Controller;
using GARTAREL.Controller.Common;

namespace GARTAREL.View.Tab
{
    public interface IPanelsContainer
    {
        EventProxy EventsProvider { get; }
        RemoteController Controller { get; }
        ApplicationState MainApplicationState { get; }

        void RevertToStateBeforeWarning();
        void ShowErrorPanelToDisplayWarning();
    }
}
