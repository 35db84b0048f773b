using GARTAREL.Controller;
using GARTAREL.View.Common;
using GARTAREL.View.Management.Main;
using Shared.Events;
using Shared.Utils;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;


namespace GARTAREL.View.Management
{
    public partial class ManagementWindow : Window
    {
        public ManagementWindow()
        {
            InitializeComponent();

            PositionAddon = new PositionAddon(this, "ManagementWindow");

            // The factory view is tried only under the Lync server profile; a null result there,
            // and every other profile, falls back to ManagementView.
            ViewPanel = (GARTARELApplicationProperties.IsLyncServerProfile ? LocalFactory.CreateInstanceOf<IManagementView>() : null) ??
                 new ManagementView();

            if (GARTARELApplicationProperties.IsLyncServerProfile)
            {
                this.ResizeMode = ResizeMode.NoResize;
                this.Width = 750;
                this.Height = 505;
            }
            // The IManagementView implementation must also be a UIElement, or the cast yields null
            // instead of a child.
            Root.Children.Add(ViewPanel as UIElement);

         
        }

        private PositionAddon PositionAddon;

        public IntPtr Handle
        {
            get {
                IntPtr To_Return = IntPtr.Zero;
                // The handle is read through DispatcherCall; the caller gets whatever the callback
                // assigned, or IntPtr.Zero if it assigned nothing.
                new DispatcherCall (() =>To_Return =  getHandle()).Call();
                return  To_Return;
            }
        }
        private IntPtr getHandle()
        {
            WindowInteropHelper helper = new WindowInteropHelper(this);
            return helper.Handle;
        }

        #region Event Handler
        readonly IManagementView ViewPanel;
        
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // Failure to prevent pinning is ignored so that window creation still completes.
            try
            {
                ShellAPI.PreventPinning(this.getHandle());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Outside shutdown, closing is cancelled and turned into a hide, so the same instance
        /// stays alive for ShowPanel and the other Show methods.
        /// </summary>
        private void ManagementWindow_OnClosing(object sender, CancelEventArgs e)
        {
            if (!GARTARELApplication.IsShutdownInProgress)
            {
                e.Cancel = true;
                HideAsync();
            }
        }        

        #endregion

        #region Method
        public void HideAsync()
        {
            // Hide is queued on the dispatcher rather than run inside the Closing handler that
            // cancelled the close.
            new DispatcherCall(() => this.Hide()).AsyncCall();
        }
        /// <summary>
        /// The window is shown if hidden and restored if minimized; activation is queued so it runs
        /// after the show has been processed.
        /// </summary>
        private void OpenWindow()
        {
            if (this.Visibility != Visibility.Visible)
                this.Show();
            if (this.WindowState == WindowState.Minimized)
                this.WindowState = WindowState.Normal;
            new DispatcherCall(() => this.Activate()).AsyncCall();
        }


        public void ShowPanel(ManagementPanel panel)
        {
            ViewPanel.ShowPanel(panel);
            OpenWindow();
        }

        public void ShowAVPreferences()
        {
            ViewPanel.ShowPanel(ManagementPanel.Default);
            OpenWindow();
        }

        public void ShowSipSettings()
        {
            ViewPanel.ShowPanel(ManagementPanel.SIPSettings);
            OpenWindow();
        }


        #endregion


    }
}
