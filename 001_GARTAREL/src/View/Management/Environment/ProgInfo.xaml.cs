using GARTAREL.Controller;
using Shared.Logger;
using Shared.Model;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Xml;

namespace GARTAREL.View.Management.Environment
{
    /// <summary>
    /// Interaction logic for ProgInfo.xaml
    /// </summary>
    public partial class ProgInfo : UserControl
    {

        private static Shared.Logger.Logger _logger = new Shared.Logger.Logger("GARTAREL.View.Management.Environment.ProgInfo");
        private static XmlDocument _xmlDoc = null;
        private static XmlDocument _terminalXmlDoc = null;

        public ProgInfo()
        {
            InitializeComponent();
        }

        // C3-2055
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The deactivate button is hidden; its enabled state still follows the trial check and
            // is off during a trial.
            DeactivateButton.Visibility = Visibility.Hidden;
            DeactivateButton.IsEnabled = !ServiceFactory.getLicensingService().IsTrialPeriod();
            // Remote mode shows the integrator and terminal rows and collapses the local DX rows;
            // local mode does the reverse.
            Visibility v_remote = ServiceFactory.isSupportedRemoteMode() ? Visibility.Visible : Visibility.Collapsed;
            Visibility v_local = ServiceFactory.isSupportedRemoteMode() ? Visibility.Collapsed : Visibility.Visible;

            IntegratorTitle.Visibility = v_remote;
            IntegratorInfo.Visibility = v_remote;
            IntegratorDll.Visibility = v_remote;
            IntegratorDllInfo.Visibility = v_remote;
            TerminalDxTitle.Visibility = v_remote;
            TerminalDxInfo.Visibility = v_remote;
            DxTitle.Visibility = v_local;
            DxInfo.Visibility = v_local;

            //CopyrightText
            CopyrightTextWithURL.Inlines.Clear();
            string copyrightYear = CopyrightText;

            string[] copyrightPart = copyrightYear.Split('|');
            CopyrightTextWithURL.Inlines.Add(copyrightPart[0]);

            if (copyrightPart.Length == 4)
            {
                Hyperlink link = new Hyperlink();
                link.NavigateUri = new Uri(copyrightPart[2]);

                link.Inlines.Add(copyrightPart[1]);
                link.RequestNavigate += OnHyperlinkNavigate;

                CopyrightTextWithURL.Inlines.Add(link);
                CopyrightTextWithURL.Inlines.Add(copyrightPart[3]);
            }
        }

        private void OnHyperlinkNavigate(object sender, RequestNavigateEventArgs e)
        {
            string target = e.Uri.ToString();
            // Process.Start with a URI string opens it through the shell's default handler rather
            // than navigating inside WPF.
            Process.Start(target);
        }

        // C3-2057
        private void OnDeactivateLicenseClick(object sender, RoutedEventArgs e)
        {
        }   

        private static XmlDocument getXmlDoc(string mode)
        {
            XmlDocument xmlDoc = null;
            try
            {
                SystemEnvironment m_env = ServiceFactory.getSystemEnvironmentService();
                RemoteService m_rem = ServiceFactory.getRemoteService();

                // Only "local" reads this process's information; any other mode reads the terminal
                // information, which the remote service may replace through the ref argument.
                if (mode == "local")
                {
                    xmlDoc = m_env.ProgramInformation;
                    _logger.debug("XMLDoc:" + "\r\n" + xmlDoc.InnerXml);
                }
                else
                {
                    xmlDoc = m_env.TerminalProgramInformation;
                    _logger.debug("TerminalXMLDoc:" + "\r\n" + xmlDoc.InnerText);
                    // Change the value of Xml with the Project version.
                    m_rem.updateComponentsInfo(ref xmlDoc);
                }
                // C3-3125: Filter some DLLs
                FilterDLLs(ref xmlDoc);
            }
            catch (Exception ex)
            {
                // A failure is logged, and the document built so far, possibly null, is returned.
                _logger.error(ex);
            }
            return xmlDoc;
        }

        public static XmlDocument XMLDoc
        {
            get
            {
                // A null result is not cached, so the load is tried again on the next read.
                if (_xmlDoc == null)
                {
                    _xmlDoc = getXmlDoc("local");
                }
                return _xmlDoc;
            }
        }

        public static XmlDocument TerminalXMLDoc
        {
            get
            {
                // No caching here: each read queries the terminal information and runs the filter
                // again.
                _terminalXmlDoc = getXmlDoc("remote");
                return _terminalXmlDoc;
            }
        }

        public static string CopyrightText
        {
            get
            {
                return ((AssemblyLongCopyrightAttribute)GARTARELApplication.GetAssemblyByName("GARTARELBrand.dll").GetCustomAttributes(typeof(AssemblyLongCopyrightAttribute), false)[0]).Copyright;
            }
        }

        private static void FilterDLLs(ref XmlDocument doc)
        {
            // Filtering applies only under the server-profile flag; otherwise the document is left
            // unchanged.
            if (!GARTARELApplicationProperties.IsLyncServerProfile)
                return;

            if (doc == null || doc.DocumentElement == null)
                return;

            string[] filter = new string[] {"rtcSdk.dll"};

            //filter the vendor DLLs.
            XmlNodeList bins = doc.GetElementsByTagName("SydenixDLLs");

            // Under each matching container element, children whose text contains any filter
            // string are detached from the document.
            foreach(XmlNode longbins in bins)
            {
                XmlNodeList children = longbins.ChildNodes;

                foreach (string f in filter)
                {
                    for (int i = 0; i < children.Count; i++)
                    {
                        XmlNode item = children.Item(i);
                        if (item != null && item.InnerText.Contains(f))
                        {
                            if (item.ParentNode != null)
                                item.ParentNode.RemoveChild(item);
                        }
                    }
                }               
            }
        }
    }
}
