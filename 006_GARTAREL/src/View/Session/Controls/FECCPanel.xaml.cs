/*
 * Drives far-end camera control from the keyboard and from mouse presses on the panel's buttons.
 * Each button's command gets a Start when pressing begins and a Stop when it ends.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Shared.View.ViewModel.Session;

namespace GARTAREL.View.Session.Controls
{
    /// <summary>
    /// Логика взаимодействия для FECCPanel.xaml
    /// </summary>
    public partial class FECCPanel : UserControl
    {
        /// <summary>
        /// Keyboard and mouse track their running commands separately, so releasing one input does
        /// not stop a movement started by the other.
        /// </summary>
        private ICommand lastKeyboardCommand;
        private ICommand lastMouseCommand;

        public FECCPanel()
        {

            InitializeComponent();
            this.KeyDown += new KeyEventHandler(OnFECCPanelKeyDown);
            // KeyUp goes to the same handler, which tells a press from a release by e.IsDown.
            this.KeyUp += new KeyEventHandler(OnFECCPanelKeyDown);
        }

        private void OnFECCPanelKeyDown(object sender, KeyEventArgs e)
        {
            if (!this.IsLoaded) return;
            ICommand toExecute = null;
            switch (e.Key)
            { 
                case Key.Add://zoomin
                    toExecute = FECCZoomIn.Command;
                    break;
                case Key.Subtract: //zoomout
                    toExecute = FECCZoomOut.Command;
                    break;
                case Key.Up: //up
                    toExecute = FECCUp.Command;
                    break;
                case Key.Down: //Down
                    toExecute = FECCDown.Command;
                    break;
                case Key.Left: //Left
                    toExecute = FECCLeft.Command;
                    break;
                case Key.Right: //Right
                    toExecute = FECCRight.Command;
                    break;
                case Key.Separator:
                    break;
            }
            if (toExecute != null)
            {
                e.Handled = true;
                
                // Auto-repeat keystrokes are still marked handled but send nothing, so Start goes
                // out once per press. Any running keyboard command is stopped first; with Up held,
                // pressing Left stops Up and starts Left, and releasing Left stops Left.
                if (e.IsRepeat) return;
                if (lastKeyboardCommand != null)
                {
                    lastKeyboardCommand.Execute(FECCCommandAction.Stop);
                    lastKeyboardCommand = null;
                }
                if (e.IsDown)
                {
                    toExecute.Execute(FECCCommandAction.Start);
                    lastKeyboardCommand = toExecute;
                }
            }
        }

        private void OnFeccMouseUpAndDown(object sender, MouseButtonEventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null) return;
            // A button without a command falls back to the zoom-out command.
            ICommand toExecute = btn.Command ??FECCZoomOut.Command;
            if (toExecute != null)
            {                
                if (lastMouseCommand != null)
                {
                    btn.ReleaseMouseCapture();
                    lastMouseCommand.Execute(FECCCommandAction.Stop);
                    lastMouseCommand = null;
                }
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Capturing the mouse makes the release arrive at this button even if the
                    // pointer has moved off it, so the matching Stop is still sent.
                    btn.CaptureMouse();
                    toExecute.Execute(FECCCommandAction.Start);
                    lastMouseCommand = toExecute;
                }
            }
        }
    }
}
