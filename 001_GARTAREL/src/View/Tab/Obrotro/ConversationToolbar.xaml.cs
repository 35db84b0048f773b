/*
 * WPF conversation toolbar whose buttons start an audio call, start a video call or open video
 * settings through MocRemoteController. Each of these only acts when LocalFactory reports the
 * server as activated, and otherwise shows the call warning. Any exception from these handlers is
 * written to the console rather than propagated. A menu button opens the context menu of its
 * templated parent, and right-button presses on the buttons are swallowed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using GARTAREL.Controller;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.View.Management;
using Shared.Model.Session2;
using Shared.Utils.Commands;

namespace GARTAREL.View.Tab.Obrotro
{
    /// <summary>
    /// Interaction logic for ConversationToolbar.xaml
    /// </summary>
    public partial class ConversationToolbar : UserControl
    {
        public ConversationToolbar()
        {
            InitializeComponent();
        }

        private void CallButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (LocalFactory.IsServerActivated())
                {
                    var remoteController = new MocRemoteController();
                    // The native handle of the window hosting this control is passed along with
                    // the call request. The only difference from the video button is the
                    // MediaMode.
                    var hwnd = PresentationSource.FromVisual(this) as HwndSource;
                    remoteController.PlaceCallFromConversationWindowAsync(MediaMode.Audio, hwnd.Handle);
                }
                else
                {
                    GARTARELApplication.ShowCallWarning(false);
                }
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc);
            }
        }

        private void VideoButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (LocalFactory.IsServerActivated())
                {
                    var remoteController = new MocRemoteController();
                    var hwnd = PresentationSource.FromVisual(this) as HwndSource;
                    remoteController.PlaceCallFromConversationWindowAsync(MediaMode.AudioVideo, hwnd.Handle);
                }
                else
                {
                    GARTARELApplication.ShowCallWarning(false);
                }
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc);
            }
        }

        private void VideoSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (LocalFactory.IsServerActivated())
                {
                    var remoteController = new MocRemoteController();
                    // Opens the management window on its VideoSettings panel, then brings that
                    // window's handle to the foreground.
                    remoteController.OpenManagementWindowAsync(ManagementPanel.VideoSettings);

                    var hwnd = remoteController.GetManagementWindowHandle();
                    Shared.Utils.WinAPI.SetForegroundWindow(hwnd);
                }
                else
                {
                    GARTARELApplication.ShowCallWarning(false);
                }
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc);
            }
        }

        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            FrameworkElement sndr = sender as FrameworkElement;
            if (sndr != null)
            {
                // The click comes from an element inside a control template, so the context menu
                // is read from the templated parent and anchored to it.
                FrameworkElement parent = sndr.TemplatedParent as FrameworkElement;
                if (parent != null)
                {
                    if (parent.ContextMenu != null)
                    {
                        parent.ContextMenu.PlacementTarget = parent;
                        parent.ContextMenu.IsOpen = true;
                    }
                }
            }
        }

        private void Button_IgnoreMouseRightButton(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops the right button from reaching the button's default
            // handling.
            e.Handled = true;
        } 
    }
}
