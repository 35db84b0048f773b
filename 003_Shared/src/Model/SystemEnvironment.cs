/*
 * Collects hardware, program and system details from the media engine's HardwareCaps, parses them
 * into XML and renders them as plain-text report sections. When remote mode is supported, the
 * constructor starts a background poll that waits for the terminal's program information to appear
 * and then fires OnTerminalInformationUpdated. The Terminal properties read terminal data in that
 * mode and fall back to local data otherwise. The text builders go through the nested
 * XmlToTextHelper, which runs namespace-aware XPath queries and lays values out under 24-column
 * labels. Most sections are built in their own try block, so a failure is logged and the lines
 * already written are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;

using Shared;
using Shared.Events;

namespace Shared.Model
{
    /// <summary>
    /// This class encapsulates any hardware and program information
    /// We are using the MediaEngine for this to get a standardized X-Format
    /// The Xml format retrieved might be changed through Microsoft updates 
    /// e.g. DirectX Details information format etc. - these changes are not
    ///      covered with this version of the dll.
    /// </summary>
    public class SystemEnvironment
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger("Shared.Model.SystemEnvironment");

        /// <summary>
        /// Created only in remote mode, and set back to null by RunWorkerCompleted once the poll
        /// has ended.
        /// </summary>
        BackgroundWorker TerminalInfoWatcher;
        internal MediaEngineLib.HardwareCaps hardwareCaps;

        /// <summary>
        /// Fired once, from the worker's pool thread rather than the creating thread, after
        /// terminal program information first becomes non-empty.
        /// </summary>
        public CustomEvent<SystemEnvironment> OnTerminalInformationUpdated = new CustomEvent<SystemEnvironment>();

        public SystemEnvironment(MediaEngineLib.HardwareCaps hardwareCaps)
        {
            this.hardwareCaps = hardwareCaps;

            // Without remote support there is no terminal data to wait for, so no watcher is
            // created.
            if (ServiceFactory.isSupportedRemoteMode())
            {
                TerminalInfoWatcher = new BackgroundWorker();
                TerminalInfoWatcher.WorkerSupportsCancellation = true;
                // Drops the reference when the poll finishes, so the finalizer finds no worker to
                // cancel.
                TerminalInfoWatcher.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    TerminalInfoWatcher = null;
                };
                TerminalInfoWatcher.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    CheckTerminalInformationUpdate();
                };
                // Polling starts at once on a background thread; the constructor does not wait for
                // it.
                TerminalInfoWatcher.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Requests cancellation only if the watcher still exists and is busy.
        /// </summary>
        ~SystemEnvironment()
        {
            if (TerminalInfoWatcher != null && TerminalInfoWatcher.IsBusy)
            {
                TerminalInfoWatcher.CancelAsync();
            }
        }

        /// <summary>
        /// Rechecks every five seconds and returns only once the terminal string is non-empty; each
        /// check calls into HardwareCaps again. It depends on remote mode, since
        /// TerminalProgramInformationString is always empty otherwise and the loop would not end.
        /// </summary>
        private void CheckTerminalInformationUpdate()
        {
            while (string.IsNullOrEmpty(TerminalProgramInformationString))
            {
                System.Threading.Thread.Sleep(5000);
            }
            OnTerminalInformationUpdated.fire(this);
        }

        /// <summary>
        /// Returns the Devices Information string defined in the MediaEngineLib encapsulated into a xml document.
        /// </summary>
        public System.Xml.XmlDocument DevicesInformation { get { return Engine.GetXmlFromString(DevicesInformationString); } }
        /// <summary>
        /// Returns the Program Information string defined in the MediaEngineLib encapsulated into a xml document.
        /// </summary>
        public System.Xml.XmlDocument ProgramInformation { get { return Engine.GetXmlFromString(ProgramInformationString); } }
        /// <summary>
        /// Returns the System Information string defined in the MediaEngineLib encapsulated into a xml document.
        /// </summary>
        public System.Xml.XmlDocument SystemInformation { get { return Engine.GetXmlFromString(SystemInformationString); } }

        /// <summary>
        /// In remote mode the terminal's data is used, otherwise the local program information, so
        /// callers get a document in both modes. The raw string is logged first, shown as NULL when
        /// null.
        /// </summary>
        public System.Xml.XmlDocument TerminalProgramInformation
        {
            get
            {
                string programInfo = null;
                if (!ServiceFactory.isSupportedRemoteMode())
                    programInfo = ProgramInformationString;
                else
                    programInfo = TerminalProgramInformationString;
                logger.debug("In TerminalProgramInformation-GET: programInfo=\r\n" + (programInfo == null ? "NULL" : programInfo)); 
                return Engine.GetXmlFromString(programInfo);
            }
        }
        /// <summary>
        /// Same fallback as TerminalProgramInformation, applied to system information.
        /// </summary>
        public System.Xml.XmlDocument TerminalSystemInformation
        {
            get { 
                if (!ServiceFactory.isSupportedRemoteMode())
                    return Engine.GetXmlFromString(SystemInformationString);
                return Engine.GetXmlFromString(TerminalSystemInformationString); 
            }
        }

        /// <summary>
        /// Queries HardwareCaps afresh and logs the full result on every read.
        /// </summary>
        public string DevicesInformationString
        {
            get
            {
                string devicesInfo = hardwareCaps.GetDevicesInformation();
                logger.debug("DeviceInformationString=\r\n" + devicesInfo); 
                return devicesInfo;
            }
        }
        public string ProgramInformationString { get { return hardwareCaps.ProgramInformation; } }
        public string SystemInformationString 
        { 
            get 
            {
                string sysi = hardwareCaps.SystemEnvironment;
                logger.debug("hardwareCaps.SystemEnvironment=" + sysi);
                return sysi; 
            }
        }
        /// <summary>
        /// Returns an empty string, not null, outside remote mode; the watcher loop treats empty as
        /// not yet available.
        /// </summary>
        public string TerminalProgramInformationString
        {
            get
            {
                if (!ServiceFactory.isSupportedRemoteMode())
                    return "";
                return hardwareCaps.TerminalProgramInformation;
            }
        }
        public string TerminalSystemInformationString
        {
            get
            {
                if (!ServiceFactory.isSupportedRemoteMode())
                    return "";
                return hardwareCaps.TerminalSystemEnvironment;
            }
        }

        /// <summary>
        /// Returns all system infromation as text.
        /// </summary>
        public string AllInformationAsText
        {
            get
            {
                // The three documents are fetched before any try block, so a failure while reading
                // or parsing them reaches the caller instead of being logged.
                System.Xml.XmlDocument xmlSystem = SystemInformation;
                System.Xml.XmlDocument xmlHardware = DevicesInformation;
                System.Xml.XmlDocument xmlProg = ProgramInformation;

                string ruler = new string('-', 40);
                StringBuilder txt = new StringBuilder();

                txt.AppendLine(ruler);
                txt.AppendLine("System Information");
                txt.AppendLine(ruler);

                // Each of the four sections below has its own try block: an exception is logged
                // and the next section still runs. This first section prints every text-bearing
                // child of SystemEnvironment, then the device, monitor and acceleration level of
                // each Display, labelled with its DeviceID attribute.
                try
                {
                    XmlToTextHelper helper = new XmlToTextHelper(xmlSystem);

                    foreach (string nodeName in helper.GetSingleNodes("SystemEnvironment"))
                    {
                        txt.AppendLine(helper.GetNodeText(nodeName));
                    }
                    foreach (XmlNode display in helper.SelectNodes("Display"))
                    {
                        string counter = helper.GetAttribute(display, "DeviceID");
                        txt.AppendLine(helper.GetNodeText(display, "Device", "Display Device " + counter));
                        txt.AppendLine(helper.GetNodeText(display, "Monitor", "Monitor"));
                        txt.AppendLine(helper.GetNodeText(display, "AccelerationLevel", "Acceleration Level"));
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }

                try
                {
                    XmlToTextHelper helper = new XmlToTextHelper(xmlHardware);

                    // Section headers are right-aligned to 24 columns so they line up with the
                    // value labels.
                    txt.AppendLine(string.Format("{0,24}", "[ Available Devices ]"));
                    foreach (XmlNode device in helper.SelectNodes("AvailableDevices/*"))
                    {
                        // The category title comes from the element name with " Devices" removed;
                        // for example, AudioDevices becomes "Audio Devices" and then "Audio".
                        string nodeTitle = helper.NameToTitle(device.Name);
                        nodeTitle = nodeTitle.Replace(" Devices", "");

                        // SelectNodes adds "//prefix:" only before the first step, so the later
                        // steps carry the prefix themselves.
                        foreach (XmlNode node in helper.SelectNodes("AvailableDevices/prefix:" + device.Name + "/prefix:Device"))
                        {
                            string txtDev = helper.GetNodeText(node, "Name", nodeTitle);
                            // With a null title, GetNodeText returns the bare trimmed value, and a
                            // missing DriverVersion returns an empty string, so the version is
                            // added in parentheses only when present.
                            string txtDev2 = helper.GetNodeText(node, "DriverVersion", null);
                            if (txtDev2.Length > 0)
                                txtDev += "(" + txtDev2 + ")";

                            txt.AppendLine(txtDev);

                            // Only the first device of a category carries the title; later ones
                            // get an empty label and appear indented under it.
                            nodeTitle = "";
                        }
                    }
                    txt.AppendLine(string.Format("{0,24}", "[ Preferred Devices ]"));
                    foreach (XmlNode device in helper.SelectNodes("SelectedProfile/*"))
                    {
                        string nodeTitle = helper.NameToTitle(device.Name);
                        nodeTitle = nodeTitle.Replace(" Device", "");
                        // Reads the text of the parent's first child with this name, which is the
                        // node itself when sibling names are unique.
                        txt.AppendLine(helper.GetNodeText(device.ParentNode, device.Name, nodeTitle));
                    }
                    txt.AppendLine(string.Format("{0,24}", "[ Current Devices ]"));
                    foreach (XmlNode device in helper.SelectNodes("ActiveDevices/*"))
                    {
                        string nodeTitle = helper.NameToTitle(device.Name);
                        nodeTitle = nodeTitle.Replace(" Device", "");
                        txt.AppendLine(helper.GetNodeText(device.ParentNode, device.Name, nodeTitle));
                    }
                    // Volume settings keep their full titles; no suffix is removed.
                    txt.AppendLine(string.Format("{0,24}", "[ Volume Settings ]"));
                    foreach (XmlNode node in helper.SelectNodes("VolumeSettings/*"))
                    {
                        string nodeTitle = helper.NameToTitle(node.Name);
                        txt.AppendLine(helper.GetNodeText(node.ParentNode, node.Name, nodeTitle));
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }

                try
                {
                    XmlToTextHelper helper = new XmlToTextHelper(xmlSystem);

                    // These two are printed as lists: each non-empty child value on its own line,
                    // with the title only on the first line.
                    foreach (string nodeName in new string[2] { "PowerScheme", "SystemDLLs" })
                    {
                        txt.AppendLine(helper.GetNodeValues(nodeName));
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }

                try
                {
                    XmlToTextHelper helper = new XmlToTextHelper(xmlProg);

                    txt.AppendLine();
                    txt.AppendLine(ruler);
                    txt.AppendLine("Windows DirectX Version Information");
                    txt.AppendLine(ruler);

                    // Joins all non-empty DirectXInfo child values into one line labelled "DirectX
                    // Version".
                    txt.AppendLine(helper.GetNodeValues("DirectXInfo", "DirectX Version", ", "));
                    // For each DirectXInfo child that has a Name, the name becomes the label for
                    // its Date, followed by ", " and the Version. A missing Date or Version
                    // contributes an empty string.
                    foreach (XmlNode node in helper.SelectNodes("DirectXInfo/*/prefix:Name"))
                    {
                        string txtString = helper.GetNodeText(node.ParentNode, "Name", null);
                        string txtDate = helper.GetNodeText(node.ParentNode, "Date", txtString);
                        txtDate += ", " + helper.GetNodeText(node.ParentNode, "Version", null);
                        txt.AppendLine(txtDate);
                    }

                    txt.AppendLine();
                    txt.AppendLine(ruler);
                    txt.AppendLine("Media EngineInfo");
                    txt.AppendLine(ruler);
                    // Each MediaEngineInfo child is printed with a label made from its element
                    // name.
                    foreach (XmlNode node in helper.SelectNodes("MediaEngineInfo/*"))
                    {
                        txt.AppendLine(helper.GetNodeText(node.ParentNode, node.Name));
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }

                return txt.ToString();
            }
        }

        /// <summary>
        /// Returns true if current used windows user is an administrator with admint rights.
        /// </summary>
        public static bool IsUserAdministrator()
        {
            //bool value to hold our return value
            bool isAdmin = false;
            // Any exception, including an access error, is logged and leaves the result false.
            try
            {
                //get the currently logged in user
                System.Security.Principal.WindowsIdentity currentUser = System.Security.Principal.WindowsIdentity.GetCurrent();
                System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(currentUser);
                isAdmin = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException ex)
            {
                logger.error(ex);
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            return isAdmin;
        }

        public static string GetProgramInfo(Assembly exec)
        {
            StringBuilder txt = new StringBuilder();

            try
            {
                string ruler = new string('-', 40);

                // Company, product and path come from the given assembly's file, but the File
                // Version line reads the AssemblyFileVersionAttribute of the entry assembly.
                FileVersionInfo verInfo = FileVersionInfo.GetVersionInfo(exec.Location);

                txt.AppendLine(ruler);
                txt.AppendLine(verInfo.ProductName + " Version Information");
                txt.AppendLine(ruler);
                txt.AppendLine(string.Format("{0,23}: {1}", "Company", verInfo.CompanyName));
                txt.AppendLine(string.Format("{0,23}: {1}", "Product Name", verInfo.ProductName));
                // If the entry assembly lacks the attribute, the cast yields null and the access
                // throws; the catch then returns only the lines written so far.
                txt.AppendLine(string.Format("{0,23}: {1}", "File Version", ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyFileVersionAttribute), false)).Version));
                txt.AppendLine(string.Format("{0,23}: {1}", "Client Path", exec.Location));
            }
            catch(Exception ex)
            {
                logger.error(ex);
            }

            return txt.ToString();
        }

        public string GetLicenseInfo()
        {
            StringBuilder txt = new StringBuilder();

            try
            {
                string ruler = new string('-', 40);

                txt.AppendLine(ruler);
                txt.AppendLine("License Information");
                txt.AppendLine(ruler);
                
                XmlToTextHelper programInformationHelper = new XmlToTextHelper(ProgramInformation);
                // Prints the first InstallationId found anywhere in the local program information,
                // labelled "Installation Id" by NameToTitle.
                txt.AppendLine(programInformationHelper.GetNodeText("InstallationId"));
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }

            return txt.ToString();
        }

        public static string GetConfigurationAsString()
        {
            StringBuilder txt = new StringBuilder();

            try
            {
                string ruler = new string('-', 40);

                txt.AppendLine(ruler);
                txt.AppendLine("Configuration");
                txt.AppendLine(ruler);

                // The dumps are appended in this order; an exception from any service skips the
                // remaining ones and keeps the earlier output.
                txt.Append(ServiceFactory.getNetworkSettingsService().DumpConfiguration());
                txt.Append(ServiceFactory.getFirewallService().DumpConfiguration());
                txt.Append(ServiceFactory.getSIPSettingsService().DumpConfiguration());
                txt.Append(ServiceFactory.getLDAPSettingsService().DumpConfiguration());
            }
            catch(Exception ex)
            {
                logger.error(ex);
            }

            return txt.ToString();
        }

        public string TerminalInfoAsText
        {
            get
            {
                StringBuilder txt = new StringBuilder();
                string ruler = new string('-', 40);

                // Outside remote mode the result is an empty string.
                if (ServiceFactory.isSupportedRemoteMode())
                {
                    txt.AppendLine();
                    txt.AppendLine(ruler);
                    txt.AppendLine("Terminal System Information");
                    txt.AppendLine(ruler);

                    // These getters run outside the try blocks, so their failures reach the
                    // caller.
                    XmlDocument xmlSystem = TerminalSystemInformation;
                    XmlDocument xmlProg = TerminalProgramInformation;

                    txt.AppendLine(string.Format("{0,24}", "[ System Information ]"));
                    try
                    {
                        XmlToTextHelper helper = new XmlToTextHelper(xmlSystem);

                        foreach (string nodeName in helper.GetSingleNodes("SystemEnvironment"))
                        {
                            txt.AppendLine(helper.GetNodeText(nodeName));
                        }
                        // Uses the same layout as the local system section, without the
                        // acceleration level.
                        foreach (XmlNode display in helper.SelectNodes("Display"))
                        {
                            string counter = helper.GetAttribute(display, "DeviceID");
                            txt.AppendLine(helper.GetNodeText(display, "Device", "Display Device " + counter));
                            txt.AppendLine(helper.GetNodeText(display, "Monitor", "Monitor"));
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.error(ex);
                    }

                    txt.AppendLine();
                    txt.AppendLine(string.Format("{0,24}", "[ Program Information ]"));
                    try
                    {
                        XmlToTextHelper helper = new XmlToTextHelper(xmlProg);

                        // Only the text-bearing children of ExeInfo are printed from the
                        // terminal's program information.
                        foreach (string nodeName in helper.GetSingleNodes("ExeInfo"))
                        {
                            txt.AppendLine(helper.GetNodeText(nodeName));
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.error(ex);
                    }
                }

                return txt.ToString();
            }
        }


        /// <summary>
        /// Helps converting xml document entries into simple text.
        /// </summary>
        class XmlToTextHelper
        {
            XmlDocument xmldoc;
            XmlNamespaceManager xmlnsManager;

            public XmlToTextHelper(System.Xml.XmlDocument xml)
            {
                this.xmldoc = xml;

                // In XPath 1.0, a name without a prefix matches only elements in no namespace, so
                // the root's namespace is bound to "prefix" and every query step names elements as
                // prefix:Name. A document without a root element makes this throw, which the
                // callers' try blocks catch.
                xmlnsManager = new XmlNamespaceManager(xmldoc.NameTable);
                xmlnsManager.AddNamespace("prefix", xmldoc.DocumentElement.NamespaceURI);
            }

            public string[] GetSingleNodes(string NodeName)
            {
                IList<string> nodes = new List<string>();
                // Selects children of any NodeName element that have a direct text node, so
                // children holding only elements are skipped. An element with several text nodes
                // appears once, because XPath node sets hold no duplicates. Callers look each
                // returned name up again across the whole document and take its first match.
                System.Xml.XmlNodeList xmlNodes = xmldoc.SelectNodes("//prefix:" + NodeName + "/*/text()/parent::node()", xmlnsManager);
                foreach (XmlNode node in xmlNodes)
                {
                    nodes.Add(node.Name);
                }

                return nodes.ToArray<string>();
            }

            public XmlNodeList SelectNodes(string NodeName)
            {
                // Searches the whole document; callers give steps after the first their own
                // prefix.
                return xmldoc.SelectNodes("//prefix:" + NodeName, xmlnsManager);
            }

            public string GetAttribute(XmlNode Node, string AttributeName)
            {
                // Returns an empty string when the attribute is absent.
                System.Xml.XmlNode node = Node.SelectSingleNode("./@" + AttributeName, xmlnsManager);
                if (node == null)
                    return "";

                return node.Value;
            }

            public string GetNodeText(string NodeName)
            {
                return GetNodeText(NodeName, NameToTitle(NodeName));
            }

            /// <summary>
            /// A null title gives the trimmed value alone. An empty title gives a blank 24-column
            /// label, so the value lines up under the line above. Otherwise the title plus ":" is
            /// right-aligned in 24 columns: "Monitor" becomes 16 spaces, "Monitor:", then a space
            /// and the value.
            /// </summary>
            private string FormatNodeText(string NodeTitle, string Value)
            {
                if (NodeTitle == null)
                    return Value.Trim();

                if (NodeTitle.Length > 0)
                    NodeTitle += ":";

                return string.Format("{0,24} {1}", NodeTitle, Value.Trim());
            }


            public string GetNodeText(string NodeName, string NodeTitle)
            {
                // Uses the first element named NodeName anywhere in the document and only its
                // first text child; the result is an empty string if there is none.
                System.Xml.XmlNode node = xmldoc.SelectSingleNode("//prefix:" + NodeName + "/text()", xmlnsManager);
                if (node == null)
                    return "";

                return FormatNodeText(NodeTitle, node.Value);
            }

            public string GetNodeText(XmlNode parent, string NodeName)
            {
                return GetNodeText(parent, NodeName, NameToTitle(NodeName));
            }

            public string GetNodeText(XmlNode parent, string NodeName, string NodeTitle)
            {
                // Same as the document-wide overload, but limited to direct children of parent.
                System.Xml.XmlNode node = parent.SelectSingleNode("./prefix:" + NodeName + "/text()", xmlnsManager);
                if (node == null)
                    return "";

                return FormatNodeText(NodeTitle, node.Value);
            }

            public string GetNodeValues(string NodeName)
            {
                return GetNodeValues(NodeName, NameToTitle(NodeName));
            }

            public string GetNodeValues(string NodeName, string NodeTitle)
            {
                System.Xml.XmlNodeList nodes = xmldoc.SelectNodes("//prefix:" + NodeName + "/*/text()", xmlnsManager);

                StringBuilder txt = new StringBuilder();

                string nodeValue;

                foreach (XmlNode node in nodes)
                {
                    nodeValue = node.Value.Trim();

                    if (nodeValue.Length == 0)
                        continue;

                    if (txt.Length > 0)
                        txt.AppendLine();

                    // The colon is added only for the first written line: afterwards the title is
                    // reset to an empty string, and a null title is handled the same way.
                    if (NodeTitle != null && NodeTitle.Length > 0)
                        NodeTitle += ":";
                    txt.AppendFormat("{0,24} {1}", NodeTitle, nodeValue); 

                    if (NodeTitle == null || NodeTitle.Length > 0)
                        NodeTitle = "";
                }

                return txt.ToString();
            }

            /// <summary>
            /// Puts all non-empty child values on one line joined by Separator. The title,
            /// right-aligned to 23 columns and followed by ": ", precedes only the first value, so
            /// its colon sits in the same column as in FormatNodeText. A null title leaves it out,
            /// and no non-empty values give an empty string.
            /// </summary>
            public string GetNodeValues(string NodeName, string NodeTitle, string Separator)
            {
                System.Xml.XmlNodeList nodes = xmldoc.SelectNodes("//prefix:" + NodeName + "/*/text()", xmlnsManager);

                StringBuilder txt = new StringBuilder();

                string nodeValue;
                foreach (XmlNode node in nodes)
                {
                    nodeValue = node.Value.Trim();

                    if (nodeValue.Length == 0)
                        continue;

                    if (txt.Length > 0)
                    {
                        txt.Append(Separator);
                    }
                    else
                    {
                        if (NodeTitle != null)
                            txt.AppendFormat("{0,23}: ", NodeTitle);
                    }
                    txt.Append(nodeValue);
                    NodeTitle = null;
                }

                return txt.ToString();
            }

            public string NameToTitle(string NodeName)
            {
                StringBuilder newstr = new StringBuilder(NodeName);
                for (int nchar = newstr.Length - 1; nchar > 0; nchar--)
                {
                    if (Char.IsLower(newstr[nchar - 1]) && Char.IsUpper(newstr[nchar]))
                        newstr.Insert(nchar, ' ');	//separate by taking uppercase chars into stack
                }
                return newstr.ToString();
            }
        }
    }
} // namespace Shared.Model
