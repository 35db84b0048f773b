/*
 * Toast window whose two audio buttons act as a pair. Entering either button with the mouse, or
 * releasing the mouse over it, checks that button, unchecks the other and shows the matching
 * absent-device message in a shared tooltip text block.
 */
using System.Windows;
using GARTAREL.Properties;

namespace GARTAREL.Controls
{
    public partial class SessionToastWindow : DesktopToastWindow
    {
        public SessionToastWindow()
            : base()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Sets the same state as the MouseEnter handler, so the result is the same whichever of
        /// the two events arrives.
        /// </summary>
        private void audioInputButton_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            audioInputButton.IsChecked = true;
            audioOutputButton.IsChecked = false;
            audioDeviceToolTipTextBlock.Text = Properties.Resources.ToastWindow_AudioInputAbsent;
        }

        private void audioOutputButton_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            audioInputButton.IsChecked = false;
            audioOutputButton.IsChecked = true;
            audioDeviceToolTipTextBlock.Text = Properties.Resources.ToastWindow_AudioOutputAbsent;
        }

        /// <summary>
        /// Hover alone switches the selection, with no click needed.
        /// </summary>
        private void audioInputButton_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            audioInputButton.IsChecked = true;
            audioOutputButton.IsChecked = false;
            audioDeviceToolTipTextBlock.Text = Properties.Resources.ToastWindow_AudioInputAbsent;
        }

        private void audioOutputButton_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            audioInputButton.IsChecked = false;
            audioOutputButton.IsChecked = true;
            audioDeviceToolTipTextBlock.Text = Properties.Resources.ToastWindow_AudioOutputAbsent;
        }
    }
}
