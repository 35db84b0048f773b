/*
 * Builds and caches two lists of network interface names: those present on this machine and those
 * configured through the network settings service. Available interfaces come first from WMI's
 * Win32_NetworkAdapter class and then from RAS phone-book entries. System.Net.NetworkInformation
 * is used only when WMI throws UnauthorizedAccessException. Both static lists are filled lazily by
 * their accessors whenever they are empty, so Reset makes the next access reload them and Reload
 * refreshes them at once. GetMACAddress searches the live adapters directly and does not use
 * either cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Shared.Logger;

namespace Shared.Utils
{
    public class NetworkInterfaces
    {
        #region RAS first trial

        /// <summary>
        /// Used together with RAS_MaxEntryName as the fixed character lengths of the RASENTRYNAME
        /// string buffers. The +1 in the struct leaves room for the terminator.
        /// </summary>
        private const Int32 MAX_PATH = 260;
        private const Int32 RAS_MaxEntryName = 256;

        /// <summary>
        /// cb and cEntries are passed by reference and updated by the native call. Its returned
        /// status code is not checked by the caller.
        /// </summary>
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto,
                   CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        static extern UInt32 RasEnumEntries(
                 IntPtr reserved,         // reserved, must be NULL
                 IntPtr lpszPhonebook,    // pointer to full path and
                                          // filename of phone-book file
                 [In, Out] RASENTRYNAME[] lprasentryname, //buffer to receive entries
                 ref Int32 lpcb,          // size in bytes of buffer
                 ref Int32 lpcEntries     // number of entries written to buffer
                 );

        /// <summary>
        /// The layout must match the native struct field for field. With CharSet.Auto, the
        /// ByValTStr sizes count characters in the character width chosen for the platform.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct RASENTRYNAME
        {
            public Int32 dwSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxEntryName + 1)]
            public string szEntryName;

            public Int32 dwFlags;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH + 1)]
            public string szPhonebook;
        }
        #endregion

        private static List<KeyValuePair<string, string>> _AvailableInterfaces = new List<KeyValuePair<string, string>>(); // list of all available network interfaces on this pc in a <name, description/details> pair format
        private static List<string> _PluggedInterfaces = new List<string>(); // list of all network interfaces that got plugged to a room by technical director

        #region Accessors

        /// <summary>
        /// An empty result counts as not loaded, so a machine with no adapters triggers a new query
        /// on every access.
        /// </summary>
        public static List<KeyValuePair<string, string>> AvailableInterfaces
        {
            get
            {
                if (_AvailableInterfaces.Count == 0)
                {
                    ReadAvailableInterfaces(); 
                }
                return _AvailableInterfaces;
            }
        }

        /// <summary>
        /// Also re-queries the settings service on each access while the list is empty.
        /// </summary>
        public static List<string> PluggedInterfaces
        {
            get
            {
                if (_PluggedInterfaces.Count == 0)
                {
                    ReadPluggedInterfaces();
                } 
                return _PluggedInterfaces;
            }
        }
        #endregion

        #region Public API

        /// <summary>
        /// Only empties the caches; the next accessor read performs the actual reload.
        /// </summary>
        public static void Reset()
        {
            _AvailableInterfaces.Clear();
            _PluggedInterfaces.Clear();
        }
        /// <summary>
        /// Refreshes both lists immediately instead of waiting for the next accessor read.
        /// </summary>
        public static void Reload()
        {
            ReadAvailableInterfaces();
            ReadPluggedInterfaces(); 
        }

        #endregion

        #region Private

        /// <summary>
        /// Locks the list instance while clearing and refilling it, so overlapping reloads do not
        /// interleave entries. WMI results always precede RAS entries.
        /// </summary>
        private static void ReadAvailableInterfaces()
        {
            lock (_AvailableInterfaces)
            {
                _AvailableInterfaces.Clear();
                CollectAdaptersThroughWMI(_AvailableInterfaces);
                CollectAdaptersThroughRAS(_AvailableInterfaces);
            }
        }
        /// <summary>
        /// After the clear, the field is pointed at the list object the service returns rather than
        /// copying entries into the existing list.
        /// </summary>
        private static void ReadPluggedInterfaces()
        {
            lock (_PluggedInterfaces)
            {
                _PluggedInterfaces.Clear();
                _PluggedInterfaces = Shared.Model.ServiceFactory.getNetworkSettingsService().NetworkInterfaces;
            }
        }

        #endregion

        #region Private Static

        /// <summary>
        /// Follows a two-call pattern. A one-element probe learns the entry count, then a buffer of
        /// that size is allocated and filled.
        /// </summary>
        public static void CollectAdaptersThroughRAS(List<KeyValuePair<string, string>> adapterList)
        {
            // cb holds the buffer size in bytes, not an element count; the probe call may rewrite
            // it with the size it needs.
            Int32 cb = Marshal.SizeOf(typeof(RASENTRYNAME));
            Int32 cEntries = 0;
            RASENTRYNAME[] rasentryname = new RASENTRYNAME[1];
            rasentryname[0].dwSize = Marshal.SizeOf(typeof(RASENTRYNAME));
            try
            {
                // A missing rasapi32 or a marshalling error is logged here and leaves cEntries at
                // 0, so the method returns without adding anything.
                RasEnumEntries(IntPtr.Zero, IntPtr.Zero, rasentryname, ref cb, ref cEntries);
            }
            catch (Exception ex)
            {
                logger.error(ex); 
            }
          
            if (cEntries == 0)
                return;

            // For example, if the probe reports cEntries = 3, three structs are allocated and each
            // gets its own dwSize stamped before the second call.
            rasentryname = new RASENTRYNAME[cEntries];
            for (int i = 0; i < cEntries; i++)
            {
                rasentryname[i].dwSize = Marshal.SizeOf(typeof(RASENTRYNAME));
            }
         
            // This second call is outside the try, so an exception here propagates to
            // ReadAvailableInterfaces.
            RasEnumEntries(IntPtr.Zero, IntPtr.Zero, rasentryname, ref cb, ref cEntries);
            for (int i = 0; i < cEntries; i++)
            {
                // Entries with empty names are skipped. RAS entries carry an empty string as their
                // description.
                if (!string.IsNullOrEmpty(rasentryname[i].szEntryName))
                {
                    adapterList.Add(new KeyValuePair<string, string>(rasentryname[i].szEntryName, ""));
                }
            }

        }


        // new strategy is to use 2 approaches in case one does not work the 2nd one should
        public static void CollectAdaptersThroughWMI(List<KeyValuePair<string, string>> adapterList)
        {

            // Each adapter with a non-empty NetConnectionID is added as a (connection name,
            // Description) pair.
            try
            {
                System.Management.ManagementClass objMC = new System.Management.ManagementClass("Win32_NetworkAdapter");
                System.Management.ManagementObjectCollection objMOC = objMC.GetInstances();
               
                foreach (System.Management.ManagementObject objMO in objMOC)
                {
                    // The as-cast yields null for a missing or non-string value, so adapters
                    // without a connection name are skipped.
                    string netConnectionId = objMO.Properties["NetConnectionID"].Value as string;
                    // Failures on a single adapter, such as a non-string Description, are
                    // swallowed so that the remaining adapters are still read.
                    try
                    {
                        if (!string.IsNullOrEmpty(netConnectionId))
                        {
                            string description = (string)objMO.Properties["Description"].Value;
                            adapterList.Add(new KeyValuePair<string, string>(netConnectionId, description));
                        }
                    }
                    catch { }
                }

            }
            catch (System.UnauthorizedAccessException ex)
            {
                // Only an access-denied failure triggers the System.Net fallback; entries added
                // before the exception remain in the list.
                logger.error(ex);
                     // if WMI does not work this is the 2nd approach to query network interfaces
                        CollectAdaptersThroughNET(adapterList);
            }
            catch (Exception ex)
            {
                // Any other WMI failure is logged without a fallback, so the list holds only RAS
                // entries plus any WMI entries already added.
                logger.error(ex);
            } 

        }

        private static void CollectAdaptersThroughNET(List<KeyValuePair<string, string>> adapterList)
        {
            try
            {
                // Only the interface types listed in the switch are added. Loopback and any
                // unlisted type fall through and are ignored.
                System.Net.NetworkInformation.NetworkInterface[] cards = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                foreach (var card in cards)
                {
                    switch (card.NetworkInterfaceType)
                    {
                        case System.Net.NetworkInformation.NetworkInterfaceType.Ethernet:
                        case System.Net.NetworkInformation.NetworkInterfaceType.Ethernet3Megabit:
                        case System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetFx:
                        case System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT:
                        case System.Net.NetworkInformation.NetworkInterfaceType.Ppp:
                        case System.Net.NetworkInformation.NetworkInterfaceType.GenericModem:
                        case System.Net.NetworkInformation.NetworkInterfaceType.GigabitEthernet:
                        case System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211:
                        case System.Net.NetworkInformation.NetworkInterfaceType.AsymmetricDsl:
                        case System.Net.NetworkInformation.NetworkInterfaceType.RateAdaptDsl:
                        case System.Net.NetworkInformation.NetworkInterfaceType.SymmetricDsl:
                        case System.Net.NetworkInformation.NetworkInterfaceType.VeryHighSpeedDsl:
                        case System.Net.NetworkInformation.NetworkInterfaceType.Tunnel:
                        case System.Net.NetworkInformation.NetworkInterfaceType.MultiRateSymmetricDsl:
                        case System.Net.NetworkInformation.NetworkInterfaceType.HighPerformanceSerialBus:
                        case System.Net.NetworkInformation.NetworkInterfaceType.IPOverAtm:
                            {
                                // Stores the card's Name and Description, matching the (name,
                                // details) pairing used by the WMI path.
                                adapterList.Add(new KeyValuePair<string, string>(card.Name, card.Description));

                            } break;
                    }


                } 

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure partway through leaves the cards
                // already added in the list.
                logger.error(ex); 
            }
        }

        #endregion

        #region MAC address

        /// <summary>
        /// Will retrieve the physical address of the network interface mentioned, if the interface is not found a blank string will be returned.
        /// </summary>
        /// <param name="netInterfaceName">A friendly name of the network interface or its description</param>
        /// <returns></returns>
        public static string GetMACAddress(string netInterfaceName)
        {
            // Stays empty when no card matches, which is how callers detect a missing interface.
            string strMacAddress = "";
            System.Net.NetworkInformation.NetworkInterface[] cards = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (var card in cards)
            {
                // A card matches by Description or Name, case-insensitively under the current
                // culture. The loop does not stop at a match, so when several cards match, the
                // last one wins.
                if (string.Equals(netInterfaceName, card.Description, StringComparison.CurrentCultureIgnoreCase) ||
                    string.Equals(netInterfaceName, card.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    // PhysicalAddress.ToString gives uppercase hex digits without separators, for
                    // example "00155D012A3B".
                    strMacAddress = card.GetPhysicalAddress().ToString(); 
                }

            }
            return strMacAddress;
           
        }

        #endregion

        /// <summary>
        /// Shared by every static collector here to record the exceptions they absorb.
        /// </summary>
        static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(NetworkInterfaces)); 
    }
}
