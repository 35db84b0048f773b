using Shared.Logger;
using Shared.Model;
using System;
using System.Windows.Media;
using System.Xml;

namespace GARTAREL.Controller
{
    public static class GARTARELApplicationProperties
    {
        public static string MediaEngineProfile { get; set; }
        public static string PreferencesProfile { get; set; }
        public static string ApplicationMutex { get; set; }
        public static string ApplicationBrand { get; set; }
        public static string CompanyBrand { get; set; }
        public static string PluginProfile { get; set; }
        public static string ApplicationMutexActivate { get; set; }
        public static LocalFactoryProfiles PluginLFProfile { get; set; }
        public static string ApplicationTitle { get; set; }
        public static ImageSource ApplicationIcon { get; set; }
        public static ServerProfile ServerProfile { get; set; }
        public static bool IsLyncServerProfile { get; set; }
        public static bool IsFarEndCameraControlEnable { get; set; }
        public static bool IsDataSharingEnable { get; set; }
        public static bool EnableAudioCalls { get; set; }
        public static bool EnableSessionSettings { get; set; }
        public static bool EnableSessionHold { get; set; }
        public static bool EnableSessionHealth { get; set; }
        public static bool IsAecEnable { get; set; }
        public static bool IsLeaveMessageEnable { get; set; }
        public static bool IsTabEnabled { get; set; }
        public static string ApplicationRegisteredMutex { get; set; }
        public static string ApplicationHasInboundPopupMutex { get; set; }
        public static bool IsMacTerminalRTME => MacTerminalChecker.Instance.IsMacTerminal;
    }

    /// <summary>
    /// This class checks if MOC is running under MAC Terminal OS
    /// </summary>
    class MacTerminalChecker
    {
        readonly bool _isMacTerminal;
        static readonly MacTerminalChecker _checker = new MacTerminalChecker();

        private MacTerminalChecker()
        {
            Logger logger = null;

            // Shared.Logger might not be initialized yet.
            try
            {
                logger = new Logger(typeof (MacTerminalChecker));
                logger.debug("MacTerminalChecker()");

                if (!ServiceFactory.isSupportedRemoteMode())
                {
                    _isMacTerminal = false;
                    logger.info("MacTerminalChecker._isMacTerminal is set to false");
                    return;
                }

                XmlDocument systemEnvironment = ServiceFactory.getSystemEnvironmentService().TerminalSystemInformation;
                if (systemEnvironment != null)
                {
                    XmlNode rootElement = systemEnvironment.DocumentElement;
                    if (rootElement != null)
                    {
                        XmlNamespaceManager nsManager = new XmlNamespaceManager(systemEnvironment.NameTable);
                        nsManager.AddNamespace("ns", rootElement.NamespaceURI);
                        XmlNode OSNode = rootElement.SelectSingleNode("descendant::ns:SystemEnvironment/ns:OSName", nsManager);
                        if (OSNode != null)
                        {
                            _isMacTerminal = OSNode.InnerXml.Contains("Darwin");
                            logger.info($"MacTerminalChecker._isMacTerminal is set to {_isMacTerminal}");
                        }
                        else logger.info("'OSName' xml node not found in TerminalSystemInformation xml");
                    }
                    else logger.info("root element of TerminalSystemInformation xml not found");
                }
                else logger.info("TerminalSystemInformation xml is unavailable");
            }
            catch (Exception e)
            {
                if (logger != null)
                {
                    logger.debug("MacTerminalChecker: failed to retrieve terminal OS version" +
                                 " due to error: " + e.Message);
                }
            }
        }

        public static MacTerminalChecker Instance => _checker;

        public bool IsMacTerminal => _isMacTerminal;
    }

}
