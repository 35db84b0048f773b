using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Navigation;
using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.View.Management.Environment;
using Shared.Events;
using Shared.Model;
using Shared.Model.Common;
using Shared.Properties;
using Shared.Utils;
using Shared.View.ViewModel.Management.Communications;
using System.Windows.Data;


namespace GARTARELBrand.View.Management
{
    /// <summary>
    /// About Control view model.
    /// </summary>
    public class AboutViewModel : ConnectionViewModel
    {
        public AboutViewModel()
        {
            // Both values are read only once, when the model is constructed, and have private
            // setters; later changes in ServiceFactory are not reflected.
            IsRemoteMode = ServiceFactory.isSupportedRemoteMode();
            IsOptimizedMode = ServiceFactory.MediaEngineMode;
        }

        public bool IsRemoteMode
        {
            get { return GetValue("IsRemoteMode", false); }
            private set { SetValue("IsRemoteMode", value); }
        }

        public EngineMode IsOptimizedMode
        {
            get { return GetValue("IsOptimizedMode", EngineMode.Default); }
            private set
            {
                SetValue("IsOptimizedMode", value);
            }
        }
    }

    /// <summary>
    /// About Control class.
    /// </summary>
    public partial class About : UserControl
    {
        #region public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public About()
        {
            InitializeComponent();
            InitializeModel();
            this.Loaded += OnAboutLoaded;
        }

        #endregion
        #region private properties

        private void InitializeModel()
        {
            // IsRegistrationEnabled is set to true here, and the PreExecute handler sets it to
            // true again before each run of the Register command.
            Model = new AboutViewModel { IsRegistrationEnabled = true, IsChanged = false };
            Model.Register.PreExecute += () => { this.Model.IsRegistrationEnabled = true; };
        }

        /// <summary>
        /// The view Model
        /// </summary>
        private ConnectionViewModel Model
        {
            get { return DataContext as ConnectionViewModel; }
            // Null assignments are ignored. The getter returns null if DataContext holds something
            // other than a ConnectionViewModel.
            set { if (null != value) { DataContext = value; } }
        }

        #endregion


        #region private methods

        private void OnAboutLoaded(object sender, System.Windows.RoutedEventArgs routedEventArgs)
        {
            string copyRightText;
            {
                copyRightText = GARTAREL.View.Management.Environment.ProgInfo.CopyrightText;
            }
            CopyrightTextWithURL.Text = copyRightText;

            // Register to the OnSigninChange event.
            IMessengerEngine engine = LocalFactory.MessengerEngine;
            engine.OnUserSigninChanged.EventHandler += OnUserSigninChanged;

            // Calling the handler once straight away brings the Register command in line with the
            // current sign-in state, since the event only reports later changes.
            OnUserSigninChanged(engine);

            // Terminal updates are only listened for when remote mode is supported.
            if (ServiceFactory.isSupportedRemoteMode())
            {
                SystemEnvironment env = ServiceFactory.getSystemEnvironmentService();
                env.OnTerminalInformationUpdated.EventHandler += OnTerminalInformationUpdated;
            }

        }

        private void OnTerminalInformationUpdated(SystemEnvironment sender)
        {
            // FindResource throws if a key is missing, so the null checks only cover a resource of
            // another type. Each provider gets the latest terminal document and is refreshed so
            // that its bindings re-read the data.
            XmlDataProvider dataProvider = FindResource("TerminalProgInfoXMLData") as XmlDataProvider;

                    if (dataProvider != null)
                    {
                        dataProvider.Document = ProgInfo.TerminalXMLDoc;
                        dataProvider.Refresh();
                    }

                    dataProvider = FindResource("TerminalSysEnvironmentXMLData") as XmlDataProvider;
                    if (dataProvider != null)
                    {
                        dataProvider.Document = SysEnvironment.TerminalXMLDoc;
                        dataProvider.Refresh();
                    }
                }


        private void OnHyperlinkNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens the link target with the system's default handler for that URI.
            System.Diagnostics.Process.Start(e.Uri.ToString());
        }

        /// <summary>
        /// On View Certificate clicked.
        /// </summary>
        private void OnViewCertClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Certificate cert = ServiceFactory.getSIPSettingsService().ServerCertificate;

            if (cert != null && cert.X509 != null)
            {
                try
                {
                    // The certificate dialog is owned by this control's window handle when the
                    // control is hosted in an HwndSource, and by IntPtr.Zero otherwise. Any
                    // failure while showing it produces an InvalidCertificate warning instead.
                    var source = (PresentationSource.FromVisual(this) as HwndSource);
                    X509Certificate2UI.DisplayCertificate(cert.X509, source != null ? source.Handle : IntPtr.Zero);
                }
                catch
                {
                    WarningManager.ShowWarning(ControllerErrorCode.InvalidCertificate, this);
                }
            }
        }

        private void OnUserSigninChanged(IMessengerEngine sender)
        {
            // Sign-in changes that arrive while the control is not loaded leave the command's
            // state unchanged.
            if (IsLoaded)
            {
                Model.Register.IsEnabled = sender.IsUserSignin;
            }
        }

        #endregion
    }


}
