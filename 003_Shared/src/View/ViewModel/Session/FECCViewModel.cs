/*
 * Drives far-end camera control for a session from the view. Six lazily created commands each
 * forward a fixed camera command to OnFECCCommand, along with the binding's parameter, which
 * selects whether to start, stop or execute it once. When the view becomes visible, UpdateView
 * enables each pair of commands according to what the session's camera control supports.
 */
using Shared.Model;

namespace Shared.View.ViewModel.Session
{
    public class FECCViewModel : ViewModelObject
    {
        static Shared.Logger.Logger _logger = new Shared.Logger.Logger(typeof(FECCViewModel));
        public Shared.Model.Session Session { get; set; }

        public bool IsEnabled
        {
            get { return GetValue<bool>("IsEnabled", false); }
            set { SetValue<bool>("IsEnabled", value); }
        }

        public bool IsVisible
        {
            get { return GetValue<bool>("IsVisible", false); }
            set
            {
                // SetValue returns true only on an actual change, so the commands are refreshed
                // only when visibility switches to true, not on a repeated set or when the view is
                // hidden.
                if (SetValue<bool>("IsVisible", value))
                {
                    if (IsVisible)
                        UpdateView();
                }
            }
        }

        /// <summary>
        /// Up camera
        /// </summary>
        public ViewModelCommand TiltUp { get { return CreateCommand("TiltUp", delegate(object param) { OnFECCCommand(Shared.Model.Session2.FECCCommand.TiltUp, param); }); } }
        /// <summary>
        /// Down camera
        /// </summary>
        public ViewModelCommand TiltDown { get { return CreateCommand("TiltDown", delegate(object param) { OnFECCCommand(Shared.Model.Session2.FECCCommand.TiltDown, param); }); } }
        /// <summary>
        /// Left camera
        /// </summary>
        public ViewModelCommand PanLeft { get { return CreateCommand("PanLeft", delegate(object param) { OnFECCCommand(Shared.Model.Session2.FECCCommand.PanLeft, param); }); } }
        /// <summary>
        /// Right camera
        /// </summary>
        public ViewModelCommand PanRight { get { return CreateCommand("PanRight", delegate(object param) { OnFECCCommand(Shared.Model.Session2.FECCCommand.PanRight, param); }); } }
        /// <summary>
        /// Zoom camera
        /// </summary>
        public ViewModelCommand ZoomIn { get { return CreateCommand("ZoomIn", delegate(object param) { OnFECCCommand(Shared.Model.Session2.FECCCommand.ZoomIn, param); }); } }
        /// <summary>
        /// Unzoom camera
        /// </summary>
        public ViewModelCommand ZoomOut { get { return CreateCommand("ZoomOut", delegate(object param) { OnFECCCommand(Shared.Model.Session2.FECCCommand.ZoomOut, param); }); } }

        private void OnFECCCommand(Shared.Model.Session2.FECCCommand command, object param)
        {
            // Camera commands are sent only while the session is in a call; at any other time the
            // command is dropped without notice.
            if (Session != null && Session.State.Status == Shared.Model.Session2.SessionStatus.InCall)
            {
                Shared.Model.Session2.ISessionFECC fecc = Session.View.CameraControl;
                if (fecc != null)
                {
                    // The parameter must be a boxed FECCCommandAction. Anything else, including
                    // null, turns into a null nullable, matches no case, and sends nothing to the
                    // camera.
                    switch (param as FECCCommandAction?)
                    {
                        case FECCCommandAction.Start:
                            fecc.Start(command);
                            break;

                        case FECCCommandAction.Stop:
                            fecc.Stop(command);
                            break;

                        case FECCCommandAction.Simple:
                            fecc.Execute(command);
                            break;
                    }
                }
            }
        }

        private void UpdateView()
        {
            // Without a session or camera control, the commands keep whatever enabled state they
            // already have.
            if (Session != null)
            {
                Shared.Model.Session2.ISessionFECC fecc = Session.View.CameraControl;
                if (fecc != null)
                {
                    // Each getter returns the same cached command from CreateCommand, so these
                    // flags stay on the instances the view is bound to; both directions of an axis
                    // share one capability flag.
                    TiltUp.IsEnabled = fecc.IsTiltEnable;
                    TiltDown.IsEnabled = fecc.IsTiltEnable;
                    PanLeft.IsEnabled = fecc.IsPanEnable;
                    PanRight.IsEnabled = fecc.IsPanEnable;
                    ZoomIn.IsEnabled = fecc.IsZoomEnable;
                    ZoomOut.IsEnabled = fecc.IsZoomEnable;
                }
            }
        }
    }
}
