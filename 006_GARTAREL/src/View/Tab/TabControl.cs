using GARTAREL.Controller;
using GARTAREL.View.Session;
using Shared.Events;
using Shared.Logger;
using Shared.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading;

namespace GARTAREL.View.Tab
{
    /// <summary>
    /// COM-visible WinForms control with a fixed GUID that hosts the WPF TabPanel in an
    /// ElementHost, either inside the main application process or in a client process.
    /// </summary>
    [ComVisible(true)]
    [Guid("4E7B6D12-A3AC-4993-9BFB-E56EF2619704")]
    public class TabControl : UserControl, IObjectSafety
    {
        private RegistryObserver licenseObserver;
        private RegistryObserver remoteConnectionObserver;
        private RegistryObserver errorsObserver;
        /// <summary>
        /// Runs once per AppDomain before any instance. IsMainApplicationProcess becomes true only
        /// when GARTARELApplication.Current exists in this process.
        /// </summary>
        static TabControl()
        {
            GARTARELApplication.InitializeProperties();
            IsMainApplicationProcess = GARTARELApplication.Current != null;
        }
        /// <summary>
        /// Every WM_ACTIVATE reaches default processing with wParam replaced by WA_CLICKACTIVE, so
        /// keyboard activation and deactivation are both handled as click activation, and the
        /// high-word flags are dropped.
        /// </summary>
        public class SubclassHwnd : NativeWindow
        {
            private const int WA_CLICKACTIVE = 2;

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x0006/*WM_ACTIVATE*/)
                {

                    m.WParam = (IntPtr)WA_CLICKACTIVE;
                    base.WndProc(ref m);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
        }
        private IContainer components = new Container();
        private ElementHost _ElementHost;
        private TabPanel MainPanel;
        private Timer mainAppTimer = new Timer() { Interval = 5000 };
        private ApplicationState? MainApplicationState = null;
        private SubclassHwnd SubclassedHwnd = null;
        
        public TabControl()
        {
            // Only in a non-main process, assembly resolution is routed to GARTARELApplication and
            // unhandled exceptions are logged.
            if (!IsMainApplicationProcess)
            {
                // Ne doit pas poser de problèmes
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(GARTARELApplication.DeserializAsemblyeResolveHandler);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
              
            }

            InitializeComponent();
        }

        /// <summary>
        /// The timer and observers are released whether or not disposing is set; any exception is
        /// swallowed so base.Dispose still runs. The observers may already have been disposed in
        /// HandleDestroyed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                mainAppTimer.Stop();
                mainAppTimer.Dispose();

                if (errorsObserver != null)
                    errorsObserver.Dispose();

                if (licenseObserver != null)
                    licenseObserver.Dispose();

                if (remoteConnectionObserver != null)
                    remoteConnectionObserver.Dispose();
            }
            catch
            {
            }
            
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Observers are released as soon as the window handle goes, and Dispose releases them
        /// again later, so RegistryObserver.Dispose can run twice.
        /// </summary>
        private void TabControl_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                if (errorsObserver != null)
                    errorsObserver.Dispose();

                if (licenseObserver != null)
                    licenseObserver.Dispose();

                if (remoteConnectionObserver != null)
                    remoteConnectionObserver.Dispose();
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TabControl";
            this.Load += new EventHandler(this.TabControl_Load);
            this.HandleDestroyed += new EventHandler(this.TabControl_HandleDestroyed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// In a client process, LocalFactory must be initialized before CreateTabPanel and the
        /// version check. For an unsupported version only the error is shown; the timer and
        /// observers are never created, so those fields stay null.
        /// </summary>
        private void TabControl_Load(object sender, EventArgs e)
        {
          
            if (!IsMainApplicationProcess)
            {
                LocalFactory.Initialize(GARTARELApplicationProperties.PluginLFProfile, LocalFactoryMode.Client);
                
            }
            CreateTabPanel();
            if(!LocalFactory.IsSupportCurrentClientVersion())
            {
                MainPanel.Update(Shared.Model.Common.ControllerErrorCode.UnsupportedClientVersion);
                return;
            }
            mainAppTimer.Tick += mainAppTimer_Tick;
            mainAppTimer.Start();

            #region Remote connection status observer
            // With PreferencesProfile P, the three keys are Software\P\RemoteConnection\Code,
            // Software\P\ActualState\LicenseMode and Software\P\ActualState\ErrorCode.
            string remoteNotificationsPath = "Software\\" + GARTARELApplicationProperties.PreferencesProfile + "\\RemoteConnection\\Code";
            remoteConnectionObserver = new RegistryObserver(remoteNotificationsPath);
            remoteConnectionObserver.OnChanged.EventHandler += new Shared.Events.CustomEventHandler<RegistryObserver, object>(RemoteConnectionStatusChanged);
            remoteConnectionObserver.Start();
            #endregion

            #region License observer
            string licenseStatusPath = "Software\\" + GARTARELApplicationProperties.PreferencesProfile + "\\ActualState\\LicenseMode";
            licenseObserver = new RegistryObserver(licenseStatusPath);
            licenseObserver.OnChanged.EventHandler += new Shared.Events.CustomEventHandler<RegistryObserver, object>(LicenseStatusChanged);
            licenseObserver.Start();
            #endregion

            #region Errors observer
            string errorscodesPath = "Software\\" + GARTARELApplicationProperties.PreferencesProfile + "\\ActualState\\ErrorCode";
            errorsObserver = new RegistryObserver(errorscodesPath);
            errorsObserver.OnChanged.EventHandler += new Shared.Events.CustomEventHandler<RegistryObserver, object>(ErrorStatusChanged);
            errorsObserver.Start();
            #endregion

            // The current values are pushed once so the panel is correct before the first change
            // notification.
            LicenseStatusChanged(licenseObserver, licenseObserver.Value);
            RemoteConnectionStatusChanged(remoteConnectionObserver, remoteConnectionObserver.Value);
            ErrorStatusChanged(errorsObserver, errorsObserver.Value);

            // The state is checked immediately instead of waiting 5000 ms for the first tick.
            CheckAndUpdateView();
        }

        private void ErrorStatusChanged(RegistryObserver observer, object val)
        {
            // A null value maps to code 0. A value that is not a boxed int throws
            // InvalidCastException on unboxing; the same rule applies to the two handlers below.
            var errCode = (Shared.Model.Common.ControllerErrorCode)(int)(val ?? 0);
            MainPanel.Update(errCode);
        }

        private void LicenseStatusChanged(RegistryObserver observer, object val)
        {
            var _licenseMode = (LicenseMode)(int)(val ?? 0);
            MainPanel.Update(_licenseMode);
        }

        private void RemoteConnectionStatusChanged(RegistryObserver observer, object val)
        {
            var _rcCode = (RemoteConnectionCode)(int)(val ?? 0);
            MainPanel.Update(_rcCode);
        }


        void mainAppTimer_Tick(object sender, EventArgs e)
        {
            CheckAndUpdateView();
        }

        /// <summary>
        /// A Failed state requests a restart on every check, that is every 5 s while it stays
        /// Failed. The panel is updated only when the state differs from the last one seen, and
        /// always on the first call because MainApplicationState starts null.
        /// </summary>
        public void CheckAndUpdateView()
        {
            ApplicationState appstate = LocalFactory.GetMainApplicationState();
            if (appstate == ApplicationState.Failed)
                GARTARELApplication.RestartMainGARTARELProcess();
            if (!(MainApplicationState.HasValue && MainApplicationState == appstate))
            {
                MainApplicationState = appstate;
                MainPanel.Update(appstate);
            }
        }

        /// <summary>
        /// Create the tab panel into the client form
        /// </summary>
        private void CreateTabPanel()
        {
            // The host is created only once; later calls keep the existing host and panel.
            if (this._ElementHost == null)
            {
                this._ElementHost = new ElementHost();
                this._ElementHost.Dock = DockStyle.Fill;
                this.Controls.Add(this._ElementHost);
                MainPanel = new TabPanel();
                this._ElementHost.Child = MainPanel;
                
                //subclass the top-level parent window (IBM plugin only)
                if (GARTARELApplicationProperties.PluginLFProfile == LocalFactoryProfiles.IBMLotusSametimeConnectPlugin)
                {
                    // Reading Handle creates the control's window if needed. The loop climbs
                    // GetParent to the top-level ancestor and subclasses it; with no parent at
                    // all, nothing is subclassed.
                    IntPtr hWnd = WinAPI.GetParent(this.Handle);
                    while (hWnd != IntPtr.Zero)
                    {
                        IntPtr newHWnd = WinAPI.GetParent(hWnd);
                        if (newHWnd == IntPtr.Zero)
                        {
                            SubclassedHwnd = new SubclassHwnd();
                            SubclassedHwnd.AssignHandle(hWnd);
                            break;
                        }
                        hWnd = newHWnd;
                    }
                }
  
               
                // CustomEvent is bound to the WPF panel's dispatcher. Exceptions on that
                // dispatcher are marked handled and logged instead of ending the host process.
                CustomEvent.Dispatcher = MainPanel.Dispatcher;
                CustomEvent.Dispatcher.UnhandledException += new DispatcherUnhandledExceptionEventHandler(Dispatcher_UnhandledException);
            } 
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Error(this, (Exception)e.ExceptionObject);
        }

        void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            Logger.Error(this, e.Exception);
        }

        /// <summary>
        /// Field initializers run before the static constructor body, so the value assigned there
        /// is the one that stays.
        /// </summary>
        static bool IsMainApplicationProcess = false;

        public static Assembly DeserializAsemblyeResolveHandler(object sender, ResolveEventArgs args)
        {
            return GARTARELApplication.DeserializAsemblyeResolveHandler(sender, args);
        }

 #region IObjectSafety
 
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        private const int S_OK = 0;

        internal const int DISPID_VALUE   =  0;  
        internal const int DISPID_ENABLED =  1; 
        
        int IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = (INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA);
            pdwEnabledOptions = (INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA);
            return S_OK;
        }

        int IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dsOptionSetMask, int dwEnabledOptions)
        {
            return S_OK;
        }


 #endregion
      
        /// <summary>
        /// Contacts are forwarded only when the panel exists and the server is activated; the
        /// selection is written to the console in every case.
        /// </summary>
        public void OnSelectionChange(string ocContacts, string ocGroups, string ocDgs)
        {
            if(MainPanel != null && LocalFactory.IsServerActivated())
                MainPanel.Contacts = ocContacts;
            Console.WriteLine(ocContacts);
        }

    }                  
}
