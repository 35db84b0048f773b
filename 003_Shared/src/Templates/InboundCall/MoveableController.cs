/*
 * Lets a window be dragged by one of its header elements. Initialize hooks the header's mouse
 * events. A left-button press records the cursor and window positions and captures the mouse, and
 * each move sets the window to its start position plus the cursor offset. Releasing the button,
 * leaving the header, or moving with the button no longer pressed ends the drag. Shutdown unhooks
 * everything and must follow Initialize.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Shared.Utils;

namespace Shared.Templates.InboundCall
{

    public interface IMoveableWindow
    {
        int Left { set; get; }

        int Top { set; get; }
    }

    public class MoveableController
    {
        private IMoveableWindow window;

        private FrameworkElement header;

        private bool isDragMode = false;

        private Point startPosition;

        private Point windowLocation;

        public MoveableController()
        {
        }

        public void Initialize(IMoveableWindow _window, FrameworkElement _header)
        {
            window = _window;
            header = _header;

            header.MouseLeftButtonDown += header_MouseLeftButtonDown;
            header.MouseLeftButtonUp += header_MouseLeftButtonUp;
            header.MouseMove += header_MouseMove;
            header.MouseLeave += header_MouseLeave;
        }

        public void Shutdown()
        {
            header.MouseLeftButtonDown -= header_MouseLeftButtonDown;
            header.MouseLeftButtonUp -= header_MouseLeftButtonUp;
            header.MouseMove -= header_MouseMove;
            header.MouseLeave -= header_MouseLeave;

            window = null;
            header = null;
        }

        private void ReleaseMouse()
        {
            // The isDragMode check makes capture and release idempotent, so repeated events
            // neither capture again nor release twice.
            if(!isDragMode) return;
            isDragMode = false;
            Mouse.Capture(header, CaptureMode.None);
        }

        private void CaptureMouse()
        {
            if (isDragMode) return;
            isDragMode = true;
            Mouse.Capture(header, CaptureMode.Element);
        }

        private void header_MouseLeave(object sender, MouseEventArgs e)
        {
            ReleaseMouse();
        }

        private void header_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isDragMode) return;
            if (Mouse.LeftButton != MouseButtonState.Pressed)
            {
                ReleaseMouse();
                return;
            }

            Point cursorPosition = WindowsSystem.GetCursorPos();
            // Both positions come from the same GetCursorPos source, so only their difference
            // matters. Starting at cursor (100,100) with the window at (50,20), a cursor at
            // (130,90) gives delta (30,-10) and moves the window to (80,10).
            Vector delta = cursorPosition - startPosition;
            Point newLocation = windowLocation + delta;
            // The cast truncates fractional coordinates toward zero.
            window.Left = (int)newLocation.X;
            window.Top = (int)newLocation.Y;
        }

        private void header_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ReleaseMouse();
        }

        private void header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            startPosition = WindowsSystem.GetCursorPos();
            windowLocation = new Point(window.Left, window.Top);
            CaptureMouse();
        }
    }
}
