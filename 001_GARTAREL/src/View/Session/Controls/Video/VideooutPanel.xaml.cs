/*
 * Hosts the in-call video surface, a picture-in-picture window and a WinForms-hosted notification
 * strip, and forwards INotifications calls to the NotificationPack child. The constructor wires
 * visibility, load and unload handlers. OnLoaded subscribes once to media aspect-ratio changes and
 * scales the notification strip for the current DPI. Size and aspect changes recompute the PiP
 * rectangle in device pixels, while visibility changes and IsPipOn use UpdatePip to add the PiP
 * handle to the media controller or remove it. An Unloaded event not caused by a window resize
 * tears down the hosted WinForms children and unsubscribes, after which _released blocks further
 * PiP updates from IsPipOn.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using GARTAREL.Properties;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Session2;
using Game = System.Windows.Forms.Integration;
using PresentationSource = System.Windows.PresentationSource;
using UserControl = System.Windows.Controls.UserControl;

namespace GARTAREL.View.Session.Controls.Video
{
    /// <summary>
    /// Interaction logic for VideooutPanel.xaml
    /// </summary>
    public partial class VideooutPanel : UserControl, INotifications
    {
        private static readonly Logger logger = new Logger(typeof(VideooutPanel));

        /// <summary>
        /// Compared as exact text against each stack frame's method signature, to tell a
        /// resize-driven unload from a real one.
        /// </summary>
        private static string resizeMethod = "Void Resize(System.Windows.Media.ICompositionTarget)";

        // *************************** private section *********************
        readonly DependencyPropertyDescriptor descriptorVisibility =
            DependencyPropertyDescriptor.FromProperty(VisibilityProperty, typeof(UserControl));
        private bool _ShowPip;
        /// <summary>
        /// Fraction of the shorter video side used for the PiP height, while the width always uses
        /// 0.30. UpdateFactor sets it to 0.1685 when the media controller crops to 16x9 and to
        /// 0.225 otherwise.
        /// </summary>
        private double _PipHeightFactor = 0.225;
        private bool _Initialized;
        private bool _released;
        // ****************************************************************
        public VideooutPanel()
        {
            InitializeComponent();
            // In the designer, no media service is touched and no handler is attached.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            UpdateFactor();
            _ShowPip = false;
            _released = false;
            descriptorVisibility.AddValueChanged(this, OnVisibilityChanged);
            Loaded += OnLoaded;
            Unloaded += VideooutPanel_Unloaded;
            Notifications.PanelVisibilityChange += OnNotificationsVisibilityChange;
        }

        ~VideooutPanel()
        {
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // _Initialized stops the aspect-ratio subscription from being added again when the
            // control is loaded a second time.
            if (DesignerProperties.GetIsInDesignMode(this) || _Initialized)
                return;

            _Initialized = true;
            var ms = ServiceFactory.getMediaService();
            ms.OnAspectRatioChanged.EventHandler += OnAspectRatioChanged;
            RecalcNotificationSize();
        }

        private void VideooutPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            // WPF can unload this control while its window is being resized. Releasing then would
            // dispose WinForms hosts that are still in use, so release happens only for other
            // unloads.
            if (!IsUnloadBecauseWindowResizingNow())
                VideooutPanel_Release();
        }

        private void VideooutPanel_Release()
        {
            // Children are detached from their hosts before the hosts are disposed. The
            // unsubscriptions follow, so no later visibility or aspect event reaches the disposed
            // hosts.
            bNotifications.Child = null;
            ehVideoHost.Child = null;
            ehVideoHost.Parent = null;
            ehVideoHost.Dispose();
            fpNotifications.Controls.Clear();
            fpNotifications.Dispose();
            fpNotificationsParent.Controls.Clear();
            fpNotificationsParent.Dispose();
            InCallWFH.Child = null;
            InCallWFH.Dispose();
            pbWFHpNotification.Child = null;

            descriptorVisibility.RemoveValueChanged(this, OnVisibilityChanged);
            var engine = ServiceFactory.getMediaService();
            engine.OnAspectRatioChanged.EventHandler -= OnAspectRatioChanged;
            _released = true;
            ReleaseAllResources();
        }

        public void ReleaseAllResources()
        {
            // During application shutdown, the media service is not called again.
            if (ServiceFactory.IsShuttingDown)
                return;
            _ShowPip = false;
            UpdatePip();
        }

        /// <summary>
        /// Walks the current call stack, so it only detects an unload raised synchronously from
        /// inside the resize call.
        /// </summary>
        public static bool IsUnloadBecauseWindowResizingNow()
        {
            var trace = new StackTrace();
            var st = trace.GetFrames();
            foreach (var stackframe in st)
                if (stackframe.GetMethod().ToString() == resizeMethod)
                    return true;
            return false;
        }
        // Function called when pip is on/off
        public void IsPipOn(bool visible)
        {
            // The flag is stored even after release, but a released panel makes no layout or media
            // calls from here.
            _ShowPip = visible;
            if (_released)
                return;
            if (visible)
                UpdateFactor();
            UpdatePip();
        }

        public bool IsNotificationsOn {
            get {return fpNotifications.Visible; }
            set {fpNotifications.Visible = value; }
        }
        
        // *************************************************************
        private void OnAspectRatioChanged(MediaController sender)
        {
            UpdateFactor();
            RecalcPipLayout(new System.Windows.Size(InCallWFH.ActualWidth, InCallWFH.ActualHeight));
        }

        private void OnVisibilityChanged(object sender, EventArgs e)
        {
            UpdatePip();
        }

        private void WshSizeChanged(object sender, SizeChangedEventArgs e)
        {
            RecalcPipLayout(e.NewSize);
        }

        public void UpdatePip()
        {
            logger.debug("**********VideoutPanel::UpdatePip");
            var mediaController = ServiceFactory.getMediaService();
            // Adding requires the flag, a visible panel, a PiP not already shown and an active
            // session whose video window is non-zero. Removing happens only while the PiP is
            // shown, so AddPip and RemovePip stay paired for the same handle.
            if (_ShowPip && Visibility == Visibility.Visible)
            {
                if (Pip.Visible || ServiceFactory.getEngineService().ActiveSession == null ||
                    ServiceFactory.getEngineService().ActiveSession.View.VideoWindow == IntPtr.Zero)
                    return;
                Pip.Visible = true;
                mediaController.AddPip(Pip.Handle);
            }
            else
            {
                if (!Pip.Visible)
                    return;
                Pip.Visible = false;
                mediaController.RemovePip(Pip.Handle);
            }
        }

        private void UpdateFactor()
        {
            var mediaController = ServiceFactory.getMediaService();
            _PipHeightFactor = mediaController.IsCropTo16x9 ? 0.1685 : 0.225;
        }

        /// <summary>
        /// Example at 125 % scaling (M11 = M22 = 1.25) with an 800 x 450 host: the device size is
        /// 1000 x 562.5 and the shorter side is 562.5. That gives width 168, height 126 with factor
        /// 0.225, and offsets 28 and 22, so Left = 1000 - 168 - 28 = 804 and Top = 562 - 126 - 22 =
        /// 414.
        /// </summary>
        private void RecalcPipLayout(System.Windows.Size videoOutSize)   {
            double minSideDevice;
            PresentationSource pSource = PresentationSource.FromVisual(this);
            if (pSource != null)       {
                // so we need to use dpi scale transformation for this multiplayer step: videoOutSize -> minSideDevice
                System.Windows.Media.Matrix m = pSource.CompositionTarget.TransformToDevice;
                minSideDevice = Math.Min(videoOutSize.Width * m.M11, videoOutSize.Height * m.M22);
            } else
                minSideDevice = Math.Min(videoOutSize.Width, videoOutSize.Height);

            var wth = (int) (minSideDevice*0.30);
            var hth = (int) (minSideDevice*_PipHeightFactor);
            var offsetLeft = (int) (minSideDevice*0.05);
            var offsetBottom = (int) (minSideDevice*0.04);
            Pip.Width = wth;
            Pip.Height = hth;

            if (pSource != null) {
                System.Windows.Media.Matrix m = pSource.CompositionTarget.TransformToDevice;
                Pip.Left = (int)(videoOutSize.Width * m.M11) - wth - offsetLeft;
                Pip.Top = (int)(videoOutSize.Height * m.M22) - hth - offsetBottom;
            } else {
                Pip.Left = (int) videoOutSize.Width - wth - offsetLeft;
                Pip.Top = (int) videoOutSize.Height - hth - offsetBottom;
            }
        }

        private void RecalcNotificationSize()
        {
            PresentationSource pSource = PresentationSource.FromVisual(this);
            // Skipped until the control is in a visual tree, since the DPI transform is not
            // available before that.
            if (pSource == null)
                return;

            int readableHeight = this.fpNotifications.Height;
            System.Windows.Media.Matrix m = pSource.CompositionTarget.TransformToDevice;
            // Scales the stored pixel height by the vertical DPI factor but never shrinks it. For
            // example, 100 becomes 150 at 1.5 and stays 100 at 1.0 or below; each call scales
            // whatever value is already stored.
            this.fpNotifications.Height = (int)Math.Max(readableHeight * m.M22, readableHeight);
        }

        // INotifications implementation ******************************
        public void SetRemoteUsername(string username)
        {
            // This and every other INotifications call below is dropped, not queued, until the
            // control has loaded.
            if (!IsLoaded)
                return;
            Notifications.SetRemoteUsername(username);
        }

        public void ShowState(SessionStatus state)
        {
            if (!IsLoaded)
                return;
            
            Notifications.ShowStatePanel(state);
        }

        public void ShowWarning(string title, string subject)
        {
            if (!IsLoaded)
                return;

            Notifications.ShowMessage(title, subject, NotificationType.Warning);
        }

        public void ShowPermanentWarning(string title, string subject)
        {
            if (!IsLoaded)
                return;

            Notifications.ShowMessage(title, subject, NotificationType.PermanentWarning);
        }

        public void ShowError(string title, string subject)
        {
            if (!IsLoaded)
                return;

            Notifications.ShowError(title, subject);
        }

        public void ShowNotification(string title, string subject)
        {
            if (!IsLoaded)
                return;

            Notifications.ShowMessage(title, subject, NotificationType.Information);
        }

        public void HideAllMessages()
        {
            if (!IsLoaded)
                return;

            Notifications.HideAllMessages();
        }

        /// <summary>
        /// This hack is used to resize the winforms windows that are not resized.
        /// </summary>
        private void OnNotificationsVisibilityChange(object sender, EventArgs e)
        {
            // When the panel is shown and the WinForms strip is shorter than the WPF panel's
            // measured height, the strip is raised to that height and then scaled for DPI. It is
            // never shrunk here.
            fpNotifications.Visible = Notifications.IsPanelVisible;
            if (Notifications.IsPanelVisible && fpNotifications.Height < Notifications.PanelHeight)
            {
                fpNotifications.Height = (int)Notifications.PanelHeight;
                RecalcNotificationSize();
            }
        }

        public IntPtr FormHandle
        {
            get
            {
                // Returns the native handle of the hosted WinForms panel, or IntPtr.Zero when the
                // host's child is not a Panel.
                var panel = this.InCallWFH.Child as System.Windows.Forms.Panel;
                if (panel != null)
                    return panel.Handle;
                return IntPtr.Zero;
            }
        }
    }
}
