/*
 * A COM-visible WinForms control that hosts the WPF TabPanel through an ElementHost and keeps it
 * in step with the main application. Outside the main application process, it installs assembly
 * resolution and unhandled-exception logging, and it initializes LocalFactory in client mode on
 * load. After a supported-version check, it watches three registry values (remote connection code,
 * license mode, error code), passes each change to the panel and applies their current values
 * once. It also polls the main application state every five seconds and updates the panel only
 * when that state changes. Dispose and handle destruction release the observers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Microsoft.Win32;
using Shared.Events;
using Shared.Logger;
using Shared.Utils;
using GARTAREL.Controller;
using Shared.Model.Common;

using IObjectSafety = GARTAREL.Interop.IObjectSafety;


namespace GARTAREL.View.Tab
{
    [ComVisible(true)]
    [Guid("4E7B6D12-A3AC-4993-9BFB-E56EF2619704")]
    public class TabControl : UserControl, GARTAREL.Interop.IObjectSafety
    {

        #region IObjectSafety
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        private const int S_OK = 0;

        internal const int DISPID_VALUE = 0;
        internal const int DISPID_ENABLED = 1;

        /// <summary>
        /// Reports both flags as supported and enabled for every interface id, ignores requests to
        /// change them and always returns S_OK.
        /// </summary>
        int IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = (INTERFACESAFE_FOR_UNTRUSTED_CALLER |
                               INTERFACESAFE_FOR_UNTRUSTED_DATA);
            pdwEnabledOptions = (INTERFACESAFE_FOR_UNTRUSTED_CALLER |
                             INTERFACESAFE_FOR_UNTRUSTED_DATA);
            return S_OK;
        }

        int IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dsOptionSetMask, int dwEnabledOptions)
        {
            return S_OK;
        }
        #endregion

        private RegistryObserver licenseObserver;
        private RegistryObserver remoteConnectionObserver;
        private RegistryObserver errorsObserver;
        /// <summary>
        /// Set once by the static constructor: true only when a GARTARELApplication is running in
        /// this process.
        /// </summary>
        private static bool IsMainApplicationProcess;
        
        static TabControl()
        {
            GARTARELApplication.InitializeProperties();
            IsMainApplicationProcess = GARTARELApplication.Current != null;
        }

        public TabControl()
        {
            // The assembly resolver and the domain-wide exception logger are installed only
            // outside the main process.
            if (!IsMainApplicationProcess)
            {
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(GARTARELApplication.DeserializAsemblyeResolveHandler);
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }

            InitializeComponent();
        }

        /// <summary>
        /// Polls every 5000 ms, and is started only after the version check in TabControl_Load
        /// passes.
        /// </summary>
        private readonly Timer mainAppTimer = new Timer() { Interval = 5000 };
        /// <summary>
        /// Null until the first check, so the first CheckAndUpdateView always pushes a state to the
        /// panel.
        /// </summary>
        private ApplicationState? MainApplicationState = null;
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();


        private void TabControl_Load(object sender, EventArgs e)
        {
            //Init LocalFactory
            if (!IsMainApplicationProcess)
            {
                LocalFactory.Initialize(GARTARELApplicationProperties.PluginLFProfile, LocalFactoryMode.Client);
            }

            // The panel must exist before the version check, because the unsupported-version error
            // is shown on it.
            CreateTabPanel();

            if (!LocalFactory.IsSupportCurrentClientVersion())
            {
                MainPanel.Update(ControllerErrorCode.NotSupportedVersion);
                return;
            }

            mainAppTimer.Tick += new EventHandler(mainAppTimer_Tick);
            mainAppTimer.Start();

            // The watched key is Software\<PreferencesProfile>\RemoteConnection\Code, and the two
            // keys below follow the same pattern.
            string key = String.Concat(
                "Software\\",
                GARTARELApplicationProperties.PreferencesProfile,
                "\\RemoteConnection\\Code"
            );

            remoteConnectionObserver = new RegistryObserver(key);
            remoteConnectionObserver.OnChanged.EventHandler += new CustomEventHandler<RegistryObserver, object>(this.RemoteConnectionStatusChanged);
            remoteConnectionObserver.Start();


            key = String.Concat(
                "Software\\",
                GARTARELApplicationProperties.PreferencesProfile,
                "\\ActualState\\LicenseMode"
            );

            licenseObserver = new RegistryObserver(key);
            licenseObserver.OnChanged.EventHandler += new CustomEventHandler<RegistryObserver, object>(this.LicenseStatusChanged);
            licenseObserver.Start();

            key = string.Concat(
                "Software\\",
                GARTARELApplicationProperties.PreferencesProfile,
                "\\ActualState\\ErrorCode"
            );

            errorsObserver = new RegistryObserver(key);
            errorsObserver.OnChanged.EventHandler += new CustomEventHandler<RegistryObserver, object>(this.ErrorStatusChanged);
            errorsObserver.Start();




            // The current values are applied once directly, so the panel does not wait for the
            // first change.
            LicenseStatusChanged(licenseObserver, licenseObserver.Value);
            RemoteConnectionStatusChanged(remoteConnectionObserver, remoteConnectionObserver.Value);
            ErrorStatusChanged(errorsObserver, errorsObserver.Value);


            CheckAndUpdateView();
        }

        private void ErrorStatusChanged(RegistryObserver observer, object val)
        {
            // A missing value (null) is treated as 0 of the enum; the license and
            // remote-connection handlers follow the same rule.
            ControllerErrorCode errCode = (ControllerErrorCode)(val ?? 0);
            MainPanel.Update(errCode);
        }

        private void LicenseStatusChanged(RegistryObserver observer, object val)
        {
            LicenseMode lm = (LicenseMode)(val ?? 0);
            MainPanel.Update(lm);
        }

        private void RemoteConnectionStatusChanged(RegistryObserver observer, object val)
        {
            RemoteConnectionCode remoteConnectionStatus = (RemoteConnectionCode)(val ?? 0);
            MainPanel.Update(remoteConnectionStatus);
        }

        private void mainAppTimer_Tick(object sender, EventArgs e)
        {
            CheckAndUpdateView();
        }

        #region private methods

        public void CheckAndUpdateView()
        {
            // The panel is updated only when the state differs from the last one seen, so ticks
            // with no change do nothing.
            ApplicationState MainApplicationStateTemp = LocalFactory.GetMainApplicationState();

            if (MainApplicationState != MainApplicationStateTemp)
            {
                MainApplicationState = MainApplicationStateTemp;
                this.MainPanel.Update(MainApplicationStateTemp);
            }
        }

        private System.Windows.Forms.Integration.ElementHost _ElemntHost;
        private TabPanel MainPanel;

        #endregion

        #region creters

        private void CreateTabPanel()
        {
            // Runs once; later calls leave the existing host and panel in place.
            if (this._ElemntHost == null)
            {
                this._ElemntHost = new ElementHost();
                this._ElemntHost.Dock = DockStyle.Fill;
                this.Controls.Add(_ElemntHost);

                this.MainPanel = new TabPanel();
                this._ElemntHost.Child = this.MainPanel;

                // CustomEvent.Dispatcher is static and from here on points to this panel's
                // dispatcher, whose unhandled exceptions are then logged.
                CustomEvent.Dispatcher = this.MainPanel.Dispatcher;
                CustomEvent.Dispatcher.UnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(Dispatcher_UnhandledException);
            }
        }

        #endregion

        #region events

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Error(this, (Exception)e.ExceptionObject);
        }

        private void Dispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps it from propagating further; it is only logged.
            e.Handled = true;
            Logger.Error(this, e.Exception);
        }

        #endregion


        public static System.Reflection.Assembly DeserializAsemblyeResolveHandler(object sender, ResolveEventArgs args)
        {
            return GARTARELApplication.DeserializAsemblyeResolveHandler(sender, args);
        }

        public void OnSelectionChange(string ocContacts, string ocGroups, string ocDgs)
        {

            // Contacts are passed on only once the panel exists and the server is activated. The
            // raw string is written to the console either way.
            if (this.MainPanel != null && LocalFactory.IsServerActivated())
            {
                this.MainPanel.Contacts = (ocContacts);
            }
             Console.WriteLine((ocContacts));
        }


        protected override void Dispose(bool disposing)
        {
            // Errors while stopping the timer or disposing the observers are swallowed, so the
            // base disposal still runs.
            try
            {
                this.mainAppTimer.Stop();
                this.mainAppTimer.Dispose();

                if (this.errorsObserver != null)
                {
                    this.errorsObserver.Dispose();
                }

                if (this.licenseObserver != null)
                {
                    this.licenseObserver.Dispose();
                }

                if (this.remoteConnectionObserver != null)
                {
                    this.remoteConnectionObserver.Dispose();
                }
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);


        }

        /// <summary>
        /// Releases the observers when the window handle is destroyed, independently of Dispose;
        /// exceptions are swallowed.
        /// </summary>
        private void TabControl_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                if (this.errorsObserver != null)
                {
                    this.errorsObserver.Dispose();
                }

                if (this.licenseObserver != null)
                {
                    this.licenseObserver.Dispose();
                }

                if (this.remoteConnectionObserver != null)
                {
                    this.remoteConnectionObserver.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Wires Load and HandleDestroyed, which drive the setup and the observer release above.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TabControl";
            this.Load += new System.EventHandler(this.TabControl_Load);
            this.HandleDestroyed += new System.EventHandler(this.TabControl_HandleDestroyed);
            this.ResumeLayout(false);
        }
    }
}
