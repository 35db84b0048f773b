using System.Windows.Controls;
using Shared.Extension;

namespace GARTAREL.View.Session.Main
{
    /// <summary>
    /// Base of the session panel: the view model of the call window (its DataContext), its session,
    /// the call window and the remote user name.
    /// </summary>
    public class SessionPanelControl : UserControl
    {
        private SessionWindow _ParentWindow;

        protected GARTARELSessionViewModel ViewModel
        {
            get { return DataContext as GARTARELSessionViewModel; }
        }

        protected Shared.Model.Session Session
        {
            get { return ViewModel != null ? ViewModel.Session : null; }
        }

        protected SessionWindow ParentWindow
        {
            get { return _ParentWindow ?? (_ParentWindow = this.getParentWindow() as SessionWindow); }
        }

        protected string RemoteUserName
        {
            get { return ViewModel != null ? ViewModel.RemoteUserName : string.Empty; }
        }
    }
}
