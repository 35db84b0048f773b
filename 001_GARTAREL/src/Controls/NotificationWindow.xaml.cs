/*
 * Notification window that forwards a warning manager to its header control and exposes its
 * comment text block as Notificator.
 */
using System.Windows;
using GARTAREL.Common;
using GARTAREL.ViewModels;
using GARTAREL.Properties;

namespace GARTAREL.Controls
{
    public partial class NotificationWindow : Window
    {
        public NotificationWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; the value is passed straight to the header control.
        /// </summary>
        public WarningManager WarningManager
        {
            set 
            {
                headerControl.WarningManager = value;
            }
        }

        public string Notificator
        {
            get { return commentText.Text; }
            set { commentText.Text = value; }
        }

    }
}
