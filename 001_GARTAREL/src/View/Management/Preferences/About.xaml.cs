using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Navigation;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Interop;

using Shared.Events;
using Shared.Model;
using Shared.Model.Common;
using Shared.Extension;
using Shared.View.ViewModel.Management.Communications;
using GARTAREL.Controller.Manager;
using GARTAREL.View.Management.Environment;

// xaml dependency
using System.Windows.Markup;

using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Controller;

namespace GARTAREL.View.Management.Preferences
{
    public class AboutViewModel : ConnectionViewModel
    {
        public AboutViewModel()
        {
            IsRemoteMode = ServiceFactory.isSupportedRemoteMode();
            IsOptimizedMode = ServiceFactory.MediaEngineMode;
        }

        public bool IsRemoteMode
        {
            // Values live in the base class's keyed store, and the defaults apply until the
            // constructor sets them.
            get { return GetValue<bool>("IsRemoteMode", false); }
            private set { SetValue<bool>("IsRemoteMode", value); }
        }

        public EngineMode IsOptimizedMode
        {
            get { return GetValue<EngineMode>("IsOptimizedMode", EngineMode.Remote_Unknown); }
            private set { SetValue<EngineMode>("IsOptimizedMode", value); }
        }
    }

    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : UserControl
    {
        public About()
        {
            InitializeComponent();

            InitializeModel();
            Loaded += new RoutedEventHandler(OnAboutLoaded);
        }


        void InitializeModel()
        {
            Model = new AboutViewModel()
            {
                IsRegistrationEnabled = true,
                IsChanged = false,
            };

            return;
        }

        private ConnectionViewModel Model
        {
            get { return DataContext as ConnectionViewModel; }
            set
            {
                // A null assignment is ignored, so this property never clears the data context.
                if (value != null)
                    DataContext = value;
            }
        }

        void OnAboutLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            CopyrightTextWithURL.Inlines.Clear();
            //dynamically add a link in About box, its text comes from ProgInfo.CopyrightText
            var cText = ProgInfo.CopyrightText;
            // The text is split on '|'. With exactly four parts, as in "A|B|C|D", A is plain text,
            // B the link text, C the link target and D the trailing text; any other count shows
            // only the first part.
            var list = cText.Split('|');

            CopyrightTextWithURL.Inlines.Add(list[0]);
            if (list.Length == 4)
            {
                Hyperlink hyperlink = new Hyperlink { NavigateUri = new Uri(list[2]) };
                hyperlink.Inlines.Add(list[1]);
                hyperlink.RequestNavigate += OnHyperlinkNavigate;
                CopyrightTextWithURL.Inlines.Add(hyperlink);
                CopyrightTextWithURL.Inlines.Add(list[3]);
            }

            IMessengerEngine msger = LocalFactory.MessengerEngine;
            msger.OnUserSigninChanged.EventHandler += new CustomEventHandler<IMessengerEngine>(OnUserSigninChanged);
            // Called once directly so the registration state is correct before the first sign-in
            // change event.
            OnUserSigninChanged(msger);
        }

        void OnHyperlinkNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.ToString());
        }

        private void OnViewCertClick(object sender, RoutedEventArgs e)
        {
            var server = ServiceFactory.getSIPSettingsService().ServerCertificate;

            if( server != null && server.X509 != null )
            {
                try
                {
                    // The certificate dialog is owned by this control's window when it has one;
                    // otherwise IntPtr.Zero is passed.
                    var htmlSource = PresentationSource.FromVisual(this) as HwndSource;

                    X509Certificate2UI.DisplayCertificate( server.X509, htmlSource != null ? htmlSource.Handle : IntPtr.Zero );
                }
                catch
                {
                    // Any failure while showing the dialog becomes a user warning instead of an
                    // exception.
                    WarningManager.ShowWarning( ControllerErrorCode.CannotDispalyCertificate, this );
                }
            }
        }

        void OnUserSigninChanged(IMessengerEngine sender)
        {
            // Events that arrive while the page is not loaded are ignored; OnAboutLoaded refreshes
            // the state on the next load.
            if (!IsLoaded) return;

            Model.Register.IsEnabled = sender.IsUserSignin;
        }
    }
}
