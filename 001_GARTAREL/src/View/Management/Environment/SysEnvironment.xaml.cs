/*
 * Backs the system-environment view and its export. When the control loads, the terminal title and
 * details are shown only if ServiceFactory reports remote mode as supported. The static
 * SaveEnvironmentToFile asks the user for a target file and writes several text blocks from the
 * system-environment service and SystemEnvironment helpers into it. The static XMLDoc and
 * TerminalXMLDoc properties expose the service's XML documents, returning null instead of
 * throwing, and they share the static logger declared at the end of the class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Reflection;
using Shared.Extension;
using System.Windows.Forms;
using GARTAREL.Properties;
using System.IO;
using System.Text;
using Shared.Logger;
using Shared.Model;

namespace GARTAREL.View.Management.Environment
{
    /// <summary>
    /// Interaction logic for SysEnvironment.xaml
    /// </summary>
    public partial class SysEnvironment : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SysEnvironment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the visibility of the terminal group of labels and texts depending of the remote mode
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Visibility visibility = (ServiceFactory.isSupportedRemoteMode()) ? Visibility.Visible : Visibility.Collapsed;
            TerminalEnvTitle.Visibility = visibility;
            TerminalEnvInfo.Visibility = visibility;
        }

        /// <summary>
        /// Event handler for save button pressing
        /// </summary>
        /// <param name="sender">Object of the sender</param>
        /// <param name="e">Information about the event</param>
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            SaveEnvironmentToFile();
        }

        /// <summary>
        /// Saves environment to a file
        /// </summary>
        public static void SaveEnvironmentToFile()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = GARTAREL.Properties.Resources.SystemEnvironment_SaveFilter;
            dlg.FileName = "SystemEnvironment.txt";
            dlg.DefaultExt = "txt";
            dlg.OverwritePrompt = true;
            dlg.RestoreDirectory = true;
            dlg.SupportMultiDottedExtensions = true;
            // Nothing is written unless the user confirms the dialog. OverwritePrompt asks before
            // replacing an existing file.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create truncates an existing file and FileShare.None locks it while
                    // writing. Encoding.UTF8 makes StreamWriter write a byte-order mark first.
                    using (StreamWriter writer = new StreamWriter(
                                                new FileStream(
                                                    dlg.FileName,
                                                    System.IO.FileMode.Create,
                                                    System.IO.FileAccess.Write,
                                                    System.IO.FileShare.None),
                                            Encoding.UTF8))
                    {
                        // The blocks go out in this order: the service's full information, the
                        // executing assembly's program info, the license info, the configuration,
                        // and then the terminal info only in remote mode.
                        writer.WriteLine(ServiceFactory.getSystemEnvironmentService().AllInformationAsText);
                        writer.WriteLine(SystemEnvironment.GetProgramInfo(Assembly.GetExecutingAssembly()));
                        writer.WriteLine(ServiceFactory.getSystemEnvironmentService().GetLicenseInfo());
                        writer.WriteLine(SystemEnvironment.GetConfigurationAsString());
                        if (ServiceFactory.isSupportedRemoteMode())
                        {
                            writer.WriteLine(ServiceFactory.getSystemEnvironmentService().TerminalInfoAsText);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A write failure is only logged, and the user gets no message.
                    logger.error(ex);
                }
            }
        }

        /// <summary>
        /// XML document
        /// </summary>
        public static XmlDocument XMLDoc
        {
            get
            {
                try
                {
                    // Any exception from the service becomes null, so callers must handle a null
                    // document.
                    XmlDocument xmlDoc = ServiceFactory.getSystemEnvironmentService().SystemInformation;
                    return xmlDoc;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// XML document of the terminal
        /// </summary>
        public static XmlDocument TerminalXMLDoc
        {
            get
            {
                try
                {
                    XmlDocument xmlDoc = ServiceFactory.getSystemEnvironmentService().TerminalSystemInformation;
                    // If the service returns null, reading InnerXml throws, and the catch below
                    // turns that into a null result too.
                    logger.debug("TerminalXMLDoc=\r\n" + xmlDoc.InnerXml);
                    return xmlDoc;
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Shared by the static members above. It is named after the class's full type name.
        /// </summary>
        private static Logger logger = new Logger(typeof(SysEnvironment).FullName);
    }
}
