using GARTAREL.Controller;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.View;
using GARTAREL.View.Management;
using GARTAREL.View.Tab;
using GARTARELBrand.Controller;
using Shared.Events;
using Shared.Logger;
using Shared.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WMouse = System.Windows.Input.Mouse;

namespace GARTARELBrand.View.Tab
{
    // This class wraps ConversationToolbar in a Window Forms control.
    [ComVisible(true)]
    [Guid("E73CD054-1247-4853-AF05-B7D26D993E87")]
    public class ObrotroConversationToolbar : System.Windows.Forms.UserControl, IObjectSafety
    {
        #region IObjectSafety Support
        // Expose an object-safe scripting interface.
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        private const int S_OK = 0;

        internal const int DISPID_VALUE = 0;
        internal const int DISPID_ENABLED = 1;

        int IObjectSafety.GetInterfaceSafetyOptions(
            ref Guid riid,
            out int pdwSupportedOptions,
            out int pdwEnabledOptions)
        {
            // Both flags (combined value 0x3) are reported as supported and enabled, whatever
            // interface riid names.
            pdwSupportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
            pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;

            return S_OK;
        }

        /// <summary>
        /// Accepts any requested mask and stores nothing, so GetInterfaceSafetyOptions always
        /// reports the same options.
        /// </summary>
        int IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dsOptionSetMask, int dwEnabledOptions)
        {
            return S_OK;
        }
        #endregion

        #region Variables - MOC Common (copied from MOCsharpEndpoint.cs

        private static Logger _logger = new Shared.Logger.Logger(typeof(ObrotroConversationToolbar));

        /// <summary>
        /// True, if the current process is the main application proccess.
        /// </summary>
        private static bool IsMainApplicationProcess = false;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor - init stuff

        /// <summary>
        /// Order matters: application properties first, then the main-process check, then culture
        /// setup, which reads the preferences profile.
        /// </summary>
        static ObrotroConversationToolbar()
        {
            GARTAREL.Controller.GARTARELApplication.InitializeProperties();
            // True only when an application object exists in this process. Otherwise the control
            // sets up its own error handlers and a client-mode LocalFactory.
            ObrotroConversationToolbar.IsMainApplicationProcess = GARTAREL.Controller.GARTARELApplication.Current != null;
            CultureInitialize();
        }

        private static void CultureInitialize()
        {
            GARTAREL.Controller.Settings.Storage.Initialize(GARTAREL.Controller.GARTARELApplicationProperties.PreferencesProfile);

            LyncApplicationContext appContext = new LyncApplicationContext();
            appContext.UICultureInitialize();

            CultureInfo uiCi = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // LCID 0x0409 uses the built-in resources. Any other culture loads its satellite
            // assembly.
            if (uiCi.LCID != 0x0409)
            {
                try
                {
                    string locale = uiCi.Name;
                    string installPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // For UI culture "de-DE" this loads <install
                    // dir>\de-DE\GARTARELBrand.resources.dll with base name
                    // "GARTARELBrand.Properties.LyncIntegration.de-DE".
                    Assembly resAssembly = Assembly.LoadFrom(installPath + "\\" + locale + "\\GARTARELBrand.resources.dll");
                    ResourceManager resMgr = new ResourceManager("GARTARELBrand.Properties.LyncIntegration." + locale, resAssembly);

					// Replaces the generated class's static resourceMan, so its properties resolve
					// through this manager. Any failure is logged and the default resources stay
					// in place.
					Type proptype = typeof(GARTARELBrand.Properties.LyncIntegration);
					FieldInfo fieldInfo = proptype.GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
					fieldInfo.SetValue(null, resMgr);
				}
                catch (Exception excpt)
                {
                    _logger.error(excpt);
                }
            }
        }
        #endregion Constructor

        #region Properties
        private System.Windows.Forms.Integration.ElementHost ElementHost { get; set; }

        private ConversationToolbar Toolbar { get; set; }
        #endregion Properties

        #region Constructors and Eventhandlers for Errors

        /// <summary>
        /// Constructs the external controller.
        /// </summary>
        public ObrotroConversationToolbar()
        {
            // Error handlers are attached first, so failures during component and UI setup are
            // logged.
            InitializeErrorHandlers();
            InitializeComponent();
            InitializeUIView();
        }

        /// <summary>
        /// Initializes the error handlers.
        /// </summary>
        private void InitializeErrorHandlers()
        {
            // Only in a foreign host process; the main application installs its own handlers.
            if (!IsMainApplicationProcess)
            {
                // Append the error handlers at the initialization
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(GARTAREL.Controller.GARTARELApplication.DeserializAsemblyeResolveHandler);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            }
        }

        /// <summary>
        /// Handler for the unhandled exception
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Shared.Logger.Logger.Error(this, (Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Handler for the unhandled exception
        /// </summary>
        void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the dispatcher running; the error is only
            // logged.
            e.Handled = true;
            Shared.Logger.Logger.Error(this, e.Exception);
        }

        /// <summary>
        /// Handler for deserilization error handling
        /// </summary>
        public static Assembly DeserializAsemblyeResolveHandler(object sender, ResolveEventArgs args)
        {
            return GARTAREL.Controller.GARTARELApplication.DeserializAsemblyeResolveHandler(sender, args);
        }
        #endregion

        #region Constructors and Eventhandlers for UIView

        private void InitializeUIView() 
        {
            //Initiate the LocalFactory, when it is not done
            if (!ObrotroConversationToolbar.IsMainApplicationProcess)
            {
                // A foreign host initializes LocalFactory in client mode; the main process leaves
                // it as it is.
                GARTAREL.Controller.LocalFactory.Initialize(GARTAREL.Controller.GARTARELApplicationProperties.PluginLFProfile, GARTAREL.Controller.LocalFactoryMode.Client);
            }

            // Create the ElementHost control for hosting the external UI control.
            this.ElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.ElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.ElementHost);

            // Create the WPF UserControl.
            this.Toolbar = new ConversationToolbar();

            // Assign the WPF UserControl to the ElementHost control's Child property.
            this.ElementHost.Child = this.Toolbar;

            // The first toolbar's dispatcher becomes the shared CustomEvent dispatcher, and later
            // instances reuse it.
            if (CustomEvent.Dispatcher == null)
            {
                CustomEvent.Dispatcher = Toolbar.Dispatcher;
            }
            // Every instance adds its own handler to the shared dispatcher.
            Shared.Events.CustomEvent.Dispatcher.UnhandledException += new DispatcherUnhandledExceptionEventHandler(Dispatcher_UnhandledException);
        }

        #endregion Constructors and Eventhandlers

        #region Clean up

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Stuff

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion Stuff
    }
}
