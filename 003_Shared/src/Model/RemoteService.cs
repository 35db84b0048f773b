/*
 * Works out what kind of remote session the process runs in by combining the Windows session
 * protocol name, probes of wfapi.dll and the media engine's remote mode. SystemSession maps the
 * protocol name, ObrotroSession reports how far the wfapi probe got, and the Is... properties
 * combine the two. None of them cache, so every read repeats the native calls.
 * updateComponentsInfo uses those checks to prune and rewrite the component list in an XML
 * document.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Diagnostics;
using System.IO;
using Shared.Logger;

namespace Shared.Model
{
    public class RemoteService
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(RemoteService));

        /// <summary>
        /// The DLL is loaded on first call, so its absence surfaces as an exception at the call
        /// site in ObrotroSession rather than when the class loads.
        /// </summary>
        public static class WFAPI
        {
            /// <summary>
            /// Members are numbered from zero in declaration order and passed as the info class, so
            /// inserting or reordering them changes what the native call is asked for.
            /// </summary>
            public enum WF_INFO_CLASS
            {
                WFVersion,
                WFInitialProgram,
                WFWorkingDirectory,
                WFOEMId,
                WFSessionId,
                WFUserName,
                WFWinStationName,
                WFDomainName,
                WFConnectState,
                WFClientBuildNumber,
                WFClientName,
                WFClientDirectory,
                WFClientProductId,
                WFClientHardwareId,
                WFClientAddress,
                WFClientDisplay,
                WFClientCache,
                WFClientDrives,
                WFICABufferLength,
                WFLicenseEnabler,
                RESERVED2,
                WFApplicationName,
                WFVersionEx,
                WFClientInfo,
                WFUserInfo,
                WFAppInfo,
                WFClientLatency,
                WFSessionTime
            }

            [DllImport("wfapi.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "WFQuerySessionInformation")]
            public static extern bool _WFQuerySessionInformation(
                IntPtr hServer,
                int sessionId,
                WF_INFO_CLASS wfInfoClass,
                out IntPtr ppBuffer,
                out int pBytesReturned);

            [DllImport("wfapi.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "WFEnumerateSessions")]
            public static extern bool _WFEnumerateSessions(
                IntPtr hServer,
                int reserved,
                int version,
                out IntPtr ppSessionInfo,
                out int pCount);

            /// <summary>
            /// Buffers returned by the two query functions must be handed back through this call.
            /// </summary>
            [DllImport("wfapi.dll", SetLastError = true, EntryPoint = "WFFreeMemory")]
            public static extern void _WFFreeMemory(IntPtr pMemory);
        }

        public RemoteService()
        {
        }

        public WindowsSystemSessionType SystemSession
        {
            get
            {
                string sessionName = Utils.WinAPI.WTSQueryCurrentSessionProtocolType();
                logger.debug("SystemSession {0}", sessionName);
                // Any protocol name other than the three matched here, including null, falls
                // through to CON.
                switch (sessionName)
                {
                    case ("CON"):
                        return WindowsSystemSessionType.CON;
                    case ("RDP"):
                        return WindowsSystemSessionType.RDP;
                    case ("ICA"):
                        return WindowsSystemSessionType.ICA;
                }
                return WindowsSystemSessionType.CON;
            }
        }

        public ObrotroSessionState ObrotroSession
        {
            get
            {
                logger.trace("ObrotroSession, 1 ");
                bool GetSessionsResult;
                IntPtr ppSessionInfo; //[out]
                int count; //[out]
                try
                {
                    // A missing wfapi.dll or entry point throws here, and the catch turns that
                    // into WfApiNotFound instead of letting it escape.
                    GetSessionsResult = WFAPI._WFEnumerateSessions(IntPtr.Zero, 0, 1, out ppSessionInfo, out count);
                    logger.trace("ObrotroSession, API is ok. ");
                }
                catch (Exception)
                {
                    logger.debug("ObrotroSession API is not available. ");
                    return ObrotroSessionState.WfApiNotFound;
                }

                if (!GetSessionsResult)
                {
                    logger.trace("ObrotroSession, Enumerate sessions failed. ");
                    return ObrotroSessionState.EnumerateSessionsFailed;
                }
                // The session list itself is never read; only the success flag and the count
                // matter, so the buffer is freed right away.
                if (ppSessionInfo != IntPtr.Zero) WFAPI._WFFreeMemory(ppSessionInfo);
                if (count == 0)
                {
                    logger.trace("ObrotroSession, session count == 0. ");
                    return ObrotroSessionState.ObrotroSessionNotFound;
                }

                IntPtr ppInfo; //[out]
                int ppCount; //[out]
                // The same probe is repeated with the session-information query; only success
                // matters and the buffer is freed unread. This call sits outside the try, so an
                // exception here reaches the caller.
                GetSessionsResult = WFAPI._WFQuerySessionInformation(IntPtr.Zero, 0, WFAPI.WF_INFO_CLASS.WFSessionId, out ppInfo, out ppCount);
                if (!GetSessionsResult)
                {
                    logger.debug("ObrotroSession, _WFQuerySessionInformation failed. ");
                    return ObrotroSessionState.QuerySessionInformationFailed;
                }
                if (ppInfo != IntPtr.Zero) WFAPI._WFFreeMemory(ppInfo);
                logger.trace("ObrotroSession, Success. ");
                return ObrotroSessionState.Success;
            }
        }

        public bool IsRemoteMode
        {
            get
            {
                // HPrgs mode counts as remote without probing wfapi.dll at all.
                if (IsHPrgsMode) return true;
                bool remote = ObrotroSession == ObrotroSessionState.Success;
                logger.trace(String.Format("IsRemoteMode {0}", remote));
                return remote;
            }
        }

        public bool IsXenDesktop
        {
            get
            {
                // A console session where the wfapi probe fully succeeds; the constrained variant
                // below is a console session where enumeration succeeded but returned zero
                // sessions.
                bool xenDesktop = (SystemSession == WindowsSystemSessionType.CON
                                   && ObrotroSession == ObrotroSessionState.Success);
                logger.debug("IsXenDesktop {0}, meEngine.RemoteMode= {1}", xenDesktop, MediaEngineRemoteMode);
                return xenDesktop;
            }
        }

        public bool IsConstrainedXenDesktop
        {
            get
            {
                bool xenDesktop = (SystemSession == WindowsSystemSessionType.CON
                                   && ObrotroSession == ObrotroSessionState.ObrotroSessionNotFound);
                logger.debug("IsConstrainedXenDesktop {0}, meEngine.RemoteMode= {1}", xenDesktop, MediaEngineRemoteMode);
                return xenDesktop;
            }
        }

        public bool IsXenApp
        {
            get
            {
                // XenApp instead requires the ICA protocol together with a successful probe.
                bool xenApp = (SystemSession == WindowsSystemSessionType.ICA
                               && ObrotroSession == ObrotroSessionState.Success);
                logger.debug("IsXenApp {0}, meEngine.RemoteMode= {1}", xenApp, MediaEngineRemoteMode);
                return xenApp;
            }
        }

        public bool IsHPrgsMode
        {
            get
            {
                return MediaEngineRemoteMode == MediaEngineLib.DVRemoteMode.DVRM_HPRGS;
            }
        }

        private MediaEngineLib.DVRemoteMode MediaEngineRemoteMode
        {
            get
            {
                // Without a media engine the mode reads as DVRM_NONE, so IsHPrgsMode is false.
                if (ServiceFactory.meEngine == null) return MediaEngineLib.DVRemoteMode.DVRM_NONE;
                return ServiceFactory.meEngine.RemoteMode;
            }
        }

        public void updateComponentsInfo(ref XmlDocument doc)
        {
            //  Do not show Merges dll for Obrotro   
            if (doc == null) return;

            // Only children of elements named SydenixDLLs are touched; each child's inner text is
            // matched case-insensitively through ToLower.
            XmlNodeList nodes = doc.GetElementsByTagName("SydenixDLLs");
            foreach (XmlNode xNode in nodes)
            {
                XmlNodeList childNodes = xNode.ChildNodes;
                for (int i = 0; i < childNodes.Count; i++)
                {
                    if (string.IsNullOrEmpty(childNodes[i].InnerText))
                    {
                        // ChildNodes is a live list, so removing a node shifts the later ones
                        // down; stepping i back keeps the node that moved into this slot from
                        // being skipped. For children "a", "", "x": at i=1 the empty one is
                        // removed, i drops to 0, then the loop advances to 1 and checks "x".
                        xNode.RemoveChild(childNodes[i]);
                        i--;
                        continue;
                    }

                    // In either Xen session type, entries whose text mentions mergs are dropped
                    // from the list.
                    if (IsXenApp || IsXenDesktop)
                    {
                        if (childNodes[i].InnerText.ToLower().Contains("mergs"))
                        {
                            xNode.RemoveChild(childNodes[i]);
                            i--;
                            continue;
                        }
                    }
                    if (IsHPrgsMode && childNodes[i].InnerText.ToLower().Contains("obrotro"))
                    {
                        string processName = "MERGSSenderPlugin";
                        // Only the first running process with that name is used; with none
                        // running, the entry's text stays unchanged.
                        Process[] pname = Process.GetProcessesByName(processName);
                        if (pname.Length > 0)
                        {
                            ProcessModule pm = pname[0].MainModule;
                            string fileName = pm.FileName;
                            string fileDate = null;
                            if (File.Exists(fileName))
                            {
                                FileInfo fInfo = new FileInfo(fileName);
                                // The "/" and ":" in this pattern are replaced by the current
                                // culture's date and time separators.
                                fileDate = fInfo.CreationTime.ToString("MM/dd/yyyy HH:mm:ss");
                            }
                            string currVer = pm.FileVersionInfo.FileVersion.ToString();
                            string obrotroInfo = (fileDate ?? "") + " " + processName + ".exe ( " + currVer + " )";
                            childNodes[i].InnerText = obrotroInfo;
                        }
                    }
                }
            }
            logger.debug("out of removeUnusedComponents():\r\n" + doc.InnerText);
        }
    }
}
