using System;
using System.Windows;
using Shared.Templates.InboundCall;

namespace GARTAREL.View.Notification
{
    /// <summary>
    /// The incoming-call popup: shows the NotificationPanel with one item per ringing call, at the bottom right of the
    /// screen; the user may drag it when it is movable.
    /// </summary>
    public partial class NotificationWindow : Window, ISizeableWindow, IMoveableWindow
    {
        private readonly NotificationController controller = new NotificationController();
        private MoveableController moveableController;

        public NotificationWindow()
        {
            InitializeComponent();
            notificationPanel.ApplyTemplate();
            controller.Initialize(notificationPanel, this);
        }

        public bool IsMovable
        {
            get { return moveableController != null; }
            set
            {
                if (value == IsMovable) return;
                if (value)
                {
                    moveableController = new MoveableController();
                    moveableController.Initialize(this, notificationPanel);
                }
                else
                {
                    moveableController.Shutdown();
                    moveableController = null;
                }
            }
        }

        public void SetSize(double width, double height)
        {
            double oldHeight = ActualHeight;
            Width = Math.Max(width, notificationPanel.getWidth());
            Height = height;

            if (!IsVisible)
            {
                Rect workArea = SystemParameters.WorkArea;
                Left = workArea.Right - Width;
                Top = workArea.Bottom - Height;
            }
            else
            {
                // keep the bottom edge where it is
                Top += oldHeight - Height;
            }
        }

        int IMoveableWindow.Left
        {
            get { return (int)Left; }
            set { Left = value; }
        }

        int IMoveableWindow.Top
        {
            get { return (int)Top; }
            set { Top = value; }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            IsMovable = false;
            controller.Shutdown();
        }
    }
}
