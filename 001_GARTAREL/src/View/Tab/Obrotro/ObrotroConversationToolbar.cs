/*
 * Windows Forms UserControl exposed to COM that hosts the WPF ConversationToolbar inside an
 * ElementHost. The static constructor initializes the application properties and settings storage.
 * It then notes whether a GARTARELApplication exists in this process and swaps in localized brand
 * resources. When no such application exists, each instance registers AppDomain assembly-resolve
 * and unhandled-exception handlers and starts LocalFactory in client mode with the plugin profile
 * before building the UI. The toolbar's dispatcher becomes the shared CustomEvent dispatcher
 * unless one was already set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using GARTAREL.Controller;
using GARTAREL.Controller.Settings;
using Shared.Events;
using Shared.Logger;

namespace GARTAREL.View.Tab.Obrotro
{
    [Guid("E73CD054-1247-4853-AF05-B7D26D993E87"), ComVisible(true)]
    public class ObrotroConversationToolbar : System.Windows.Forms.UserControl, IObjectSafety
    {
        #region IObjectSafety

        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        private const int S_OK = 0;

        /// <summary>
        /// Reports both option bits, 1 and 2 (combined value 3), as supported and enabled for any
        /// interface id, and returns S_OK.
        /// </summary>
        int IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid,
            out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
            pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
            return S_OK;
        }

        /// <summary>
        /// Ignores the requested mask and options and always returns S_OK.
        /// </summary>
        int IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid,
            int dsOptionSetMask, int dwEnabledOptions)
        {
            return S_OK;
        }

        #endregion

        #region Members

        private static Logger _logger = new Logger(typeof(ObrotroConversationToolbar));
        /// <summary>
        /// True when GARTARELApplication.Current exists, meaning the code runs inside the main
        /// application. When false, the control sets up its own handlers and client-mode
        /// LocalFactory.
        /// </summary>
        private static readonly bool IsMainApplicationProcess;

        internal const int DISPID_VALUE = 0x00000000;
        internal const int DISPID_ENABLED = 0x00000001; 

        #endregion
        #region Constructors
        
        static ObrotroConversationToolbar()
        {
            // InitializeProperties runs first because CultureInitialize reads PreferencesProfile
            // from the properties.
            GARTARELApplication.InitializeProperties();
            IsMainApplicationProcess = (GARTARELApplication.Current) != null;
            CultureInitialize();
        }

        #endregion

        private static void CultureInitialize()
        {
            Controller.Settings.Storage.Initialize(GARTARELApplicationProperties.PreferencesProfile);
            GARTARELApplication.UICultureInitialize();

            var ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            if (ci.LCID != 0x00000409 /*EN*/)
            {
                try
                {
                    var cultureName = ci.Name;
                    var folder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // Loads the satellite assembly from a subfolder named after the culture.
                    // Example: for "de-DE" it loads folder\de-DE\GARTARELBrand.resources.dll and
                    // uses the base name "GARTARELBrand.Properties.LyncIntegration.de-DE".
                    var asm = Assembly.LoadFrom(folder + "\\" + cultureName + "\\GARTARELBrand.resources.dll");
                    var mgr = new ResourceManager("GARTARELBrand.Properties.LyncIntegration." + cultureName, asm);
                    var type = typeof(GARTARELBrand.Properties.LyncIntegration);
                    var resMan = type.GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
                    // Replaces the private static resourceMan field of LyncIntegration through
                    // reflection, so its accessors read from the loaded manager. Any failure is
                    // logged, and the existing resources stay in use.
                    resMan.SetValue(null, mgr);
                }
                catch (Exception exc)
                {
                    _logger.error(exc);
                }
            }
        }

        #region Properties

        public ElementHost ElementHost { get; set; }

        public ConversationToolbar Tollbar { get; set; } 

        #endregion

        public ObrotroConversationToolbar()
        {
            // Error handlers are registered before the UI and LocalFactory are set up, so failures
            // during that setup are already logged.
            InitializeErrorHandlers();
            InitializeComponent();
            InitializeUIView();
        }

        private void InitializeErrorHandlers()
        {
            if (!IsMainApplicationProcess)
            {
                AppDomain.CurrentDomain.AssemblyResolve += GARTARELApplication.DeserializAsemblyeResolveHandler;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Error(this, (Exception)e.ExceptionObject);
        }

        private void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps it from going further once it is logged.
            e.Handled = true;
            Logger.Error(this, e.Exception);
        }

        public static System.Reflection.Assembly DeserializAsemblyeResolveHandler(object sender, ResolveEventArgs args)
        {
           return GARTARELApplication.DeserializAsemblyeResolveHandler(sender, args);
        }

        private void InitializeUIView()
        {
            if (!IsMainApplicationProcess)
                LocalFactory.Initialize(GARTARELApplicationProperties.PluginLFProfile, LocalFactoryMode.Client);

            ElementHost = new ElementHost
            {
                Dock = DockStyle.Fill,
            };
            Controls.Add(ElementHost);
            Tollbar = new ConversationToolbar();
            ElementHost.Child = Tollbar;
      
            // The first dispatcher assigned wins. Each instance still adds its own
            // UnhandledException subscription to that shared dispatcher.
            CustomEvent.Dispatcher = CustomEvent.Dispatcher ?? Tollbar.Dispatcher;
            CustomEvent.Dispatcher.UnhandledException += Dispatcher_UnhandledException;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   

        #region Private Implementation

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        } 

        #endregion
    }
}
