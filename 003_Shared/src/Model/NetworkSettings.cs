/*
 * Gives the controller typed access to a native Networking object: RTP ports and packet size, TOS
 * values, SIP user agent and compatibility mode, dual-video flags, and network interfaces. Getters
 * log any exception and return a fallback, usually 0, "", false or Standard. Most setters log,
 * then throw ValidationException when the shared ErrorsContainer holds errors, or
 * ControllerException(Unknown) when it does not. TOS values are stored multiplied by 4 and read
 * back divided by 4. DumpConfiguration builds a fixed-width text report of the current values.
 */
using System;
using System.Collections;
using Shared.Model.Common;
using MediaEngineLib;
using System.Collections.Generic;
using Shared.Logger;
using System.Text;
using Shared.Extension;

namespace Shared.Model
{
    /// <summary>
    /// Presents scope of controller: Networking settings
    /// </summary>
    public class NetworkSettings
    {
        /// <summary>
        /// The native settings object behind every member. Only SetRTP and SetRTPDefaults check it
        /// for null; the other members reach it directly and rely on their try blocks or throw.
        /// </summary>
        private readonly Networking networkSettings;
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(NetworkSettings));

        /// <summary>
        /// Public mirror of the native compatibility modes. The two private helpers at the end
        /// convert between them.
        /// </summary>
        public enum SIPCompatibilityMode
        {
            Standard = 0,
            LyncServer = 1
        }
        
        /// <summary>
        /// Built once from the settings object cast to IValidationErrors. The setters check it
        /// after a native failure to decide which exception to throw.
        /// </summary>
        public ErrorsContainer Error
        {
            get;
            private set;
        }

        public NetworkSettings(Networking networkSettings) {
            this.networkSettings = networkSettings;

            // The "as" cast gives null if the settings object does not implement
            // IValidationErrors, and that null is what ErrorsContainer receives.
            Error = new Common.ErrorsContainer(networkSettings as IValidationErrors);
        }

        // maximum packet
        public int MaximumPacketSize
        {
            get
            {
                try
                {
                    return networkSettings.MaximumRTPPacketSize;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                // Returning 0 after an error means a failed read looks like a real zero.
                return 0;
            }
        }

        // rtp first port
        public int RTPFirstPort
        {
            get
            {
                try
                {
                    return networkSettings.RTPFirstPort;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return 0;
            }
        }

        // rtp last port
        public int RTPLastPort
        {
            get
            {
                try
                {
                    return networkSettings.RTPLastPort;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return 0;
            }
        }

        /// <summary>
        /// Ports and packet size go through unchanged, while each TOS is multiplied by 4. For
        /// example, audioTOS 46 is stored as 184, and the AudioTOS getter reads it back as 184/4 =
        /// 46. A null stays null.
        /// </summary>
        public void SetSettings(int? firstRTPPort, int? lastRTPPort, int? maximumRTPPacketSize, int? audioTOS, int? videoTOS,
            int? rtcpTOS)
        {
            int? fRTPPort = firstRTPPort;
            int? lRTPPort = lastRTPPort;
            int? maxRtpPacketSize = maximumRTPPacketSize;
            int? audioTos = (audioTOS == null ? null : audioTOS*4);
            int? videoTos = (videoTOS == null ? null : videoTOS*4);
            int? rtcpTos = (rtcpTOS == null ? null : rtcpTOS*4);

            SetRTP(fRTPPort, lRTPPort, maxRtpPacketSize, audioTos, videoTos, rtcpTos);
        }

        /// <summary>
        /// Applies the same times-4 TOS scaling as SetSettings, but calls the native SetRTPDefaults
        /// instead of SetRTP.
        /// </summary>
        public void SetRTPDefaults(int? firstRTPPort, int? lastRTPPort, int? maximumRTPPacketSize, int? audioTOS, int? videoTOS,
            int? rtcpTOS)
        {    
            try
            {
                if (networkSettings != null)
                {
                    networkSettings.SetRTPDefaults(firstRTPPort, lastRTPPort, maximumRTPPacketSize,
                        (audioTOS == null ? null : audioTOS * 4), (videoTOS == null ? null : videoTOS * 4), (rtcpTOS == null ? null : rtcpTOS * 4));
                }
            }
            catch (Exception e)
            {
                logger.error(e);

                // If the container holds errors, they are thrown as a ValidationException. If not,
                // the failure becomes ControllerException(Unknown).
                if (Error.IsEmpty) {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else {
                    throw new ValidationException(Error);
                }
            }
        }

        /// <summary>
        /// Receives TOS values already scaled. Native exceptions are logged and then turned into a
        /// ValidationException or a ControllerException.
        /// </summary>
        private void SetRTP(int? firstRTPPort, int? lastRTPPort, int? maximumRTPPacketSize, int? audioTOS, int? videoTOS,
            int? rtcpTOS) {
            try
            {
                if (networkSettings != null) {
                    networkSettings.SetRTP(firstRTPPort, lastRTPPort, maximumRTPPacketSize, audioTOS, videoTOS, rtcpTOS);
                }
            }
            catch (Exception e)
            {
                logger.error(e);

                if (Error.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(Error);
                }
            }
        }

        /// <summary>
        /// Checks packet size, each port and the audio and video TOS in turn, and throws on the
        /// first failure. The range checks come from the extension methods IsValidPacketSize,
        /// IsValidPort and IsValidTOS.
        /// </summary>
        private void Validate(int? firstRTPPort, int? lastRTPPort,int? maximumRTPPacketSize, int? audioTOS, int? videoTOS, int? rtcpTOS)
        {
            if (!maximumRTPPacketSize.IsValidPacketSize()) {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetRTP", "MaximumRTPPacketSize");
            }
            if (!firstRTPPort.IsValidPort()) {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetRTP", "firstRTPPort");
            }
            if (!lastRTPPort.IsValidPort()) {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetRTP", "lastRTPPort");
            }
            // When both ports are given, the range must span at least first+3. For example, 5000
            // to 5002 is rejected and 5000 to 5003 passes. If either port is null, this check is
            // skipped.
            if (firstRTPPort != null && lastRTPPort != null &&
                (firstRTPPort.Value + 3) >
                lastRTPPort.Value) {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetRTP", "lastRTPPort");
            }
            if (!audioTOS.IsValidTOS()) {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetRTP", "AudioTOS");
            }
            if (!videoTOS.IsValidTOS()) {
                throw new ValidationException(ValidationErrorCode.IntegerOutOfRange, "SetRTP", "VideoTOS");
            }
        }

        public int AudioTOS
        {
            get
            {
                try
                {
                    // Integer division undoes the times-4 scaling applied in SetSettings; any
                    // remainder is dropped.
                    return networkSettings.AudioTOS/4;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return 0;
            }
        }

        public string ContactURL 
        { 
            get
            {
                try
                {
                    // contactUrl and secureContactUrl fall back to "" if the read throws.
                    return networkSettings.contactUrl;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return "";
            }
        }

        public string SecureContactURL
        {
            get
            {
                try
                {
                    return networkSettings.secureContactUrl;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return "";
            }
        }

        public int VideoTOS
        {
            get
            {
                try
                {
                    return networkSettings.VideoTOS / 4;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return 0;
            }
        }

        public int RtcpTOS
        {
            get
            {
                try
                {
                    return networkSettings.RtcpTOS / 4;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return 0;
            }
        }

        public string SIPUserAgent
        {
            get
            {
                // Starts as "" so a failed native read returns an empty user agent.
                string userAgent = "";
                try
                {
                    userAgent = networkSettings.SIPUserAgent;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return userAgent;
            }
            set { SetSIPUserAgent(value); }
        }

        private void SetSIPUserAgent(string sUserAgent)
        {
            try
            {
                // A null or empty value is ignored without error, so the user agent cannot be
                // cleared this way.
                if (!string.IsNullOrEmpty(sUserAgent))
                {
                    networkSettings.SetSIPUserAgent(sUserAgent);
                }
            }
            catch (Exception e)
            {
                logger.error(e);
                if (Error.IsEmpty) {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else {
                    throw new ValidationException(Error);
                }
            }
        }

        public bool EnableLifeSizeDualVideo
        {
            get
            {
                try
                {
                    // The native value is numeric; any nonzero value reads as true.
                    return (networkSettings.EnableLifeSizeDualVideo != 0) ? true : false;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return false;
            }
            set 
            {
                try
                {
                    // Sends this flag as the first argument with null as the second.
                    // FavorPrimaryVideo sends the reverse pair. Errors are only logged, so the
                    // setter never throws.
                    networkSettings.SetDualVideo(value, null);
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        public bool FavorPrimaryVideo
        {
            get
            {
                try
                {
                    return (networkSettings.FavorPrimaryVideo != 0) ? true : false;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }

                return false;
            }
            set {
                try {
                    networkSettings.SetDualVideo(null, value);
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        public string DumpConfiguration() 
        {
            // Each section has its own try block, so a failing read stops only the rest of that
            // section. The dump still holds everything appended before the failure.
            StringBuilder dump = new StringBuilder();
            try
            {
                // {0,24} right-aligns section headers in 24 characters, and {0,23}: right-aligns
                // labels in 23 characters before the colon, so values line up.
                dump.AppendLine(string.Format("{0,24}", "[ Networking ]"));
                IEnumerator itf = ((INetworkInterfaces)networkSettings.NetworkInterfaces).GetEnumerator();
                // The first interface goes on the labelled line, or "[no interfaces]" if there is
                // none. The loop below puts each further interface on an unlabelled continuation
                // line.
                dump.AppendLine(string.Format("{0,23}: {1}", "Interfaces", (itf.MoveNext()) ? itf.Current : "[no interfaces]"));
                while(itf.MoveNext()) {
                    dump.AppendLine(string.Format("{0,24} {1}", "", itf.Current));
                }
                dump.AppendLine(string.Format("{0,23}: {1}", "Preferred Interface", networkSettings.PreferredInterface));
                dump.AppendLine(string.Format("{0,23}: {1}", "Use Other", networkSettings.UseOtherInterfacesIfPreferredNotAvailable));
                dump.AppendLine(string.Format("{0,23}: {1}", "Contact URL", networkSettings.contactUrl));
                dump.AppendLine(string.Format("{0,23}: {1}", "State", networkSettings.State));
                dump.AppendLine(string.Format("{0,23}: {1}", "Reason Code", networkSettings.reasonCode));
            }
            catch (Exception e)
            {
                logger.error(e);
            }

            try
            {
                dump.AppendLine(string.Format("{0,24}", "[ RTP Settings ]"));
                dump.AppendLine(string.Format("{0,23}: {1}", "First Port", networkSettings.RTPFirstPort));
                dump.AppendLine(string.Format("{0,23}: {1}", "Last Port", networkSettings.RTPLastPort));
                // TOS values here are the raw stored values, not divided by 4 as the TOS getters
                // do.
                dump.AppendLine(string.Format("{0,23}: {1}", "Audio TOS", networkSettings.AudioTOS));
                dump.AppendLine(string.Format("{0,23}: {1}", "Video TOS", networkSettings.VideoTOS));
                dump.AppendLine(string.Format("{0,23}: {1}", "RTCP TOS", networkSettings.RtcpTOS));
                dump.AppendLine(string.Format("{0,23}: {1}", "Max Packet Size", networkSettings.MaximumRTPPacketSize));
            }
            catch (Exception e)
            {
                logger.error(e);
            }

            try
            {
                dump.AppendLine(string.Format("{0,24}", "[ SIP Settings ]"));
                dump.AppendLine(string.Format("{0,23}: {1}", "Preferred Port", networkSettings.PreferredSIPPort));
                dump.AppendLine(string.Format("{0,23}: {1}", "Transport", networkSettings.SIPTransport));
                dump.AppendLine(string.Format("{0,23}: {1}", "MAX UDP Request", networkSettings.MaximumSIPRequestSizeForUDP));
                dump.AppendLine(string.Format("{0,24}", "[ SIP Proxy ]"));
                dump.AppendLine(string.Format("{0,23}: {1}", "Server", networkSettings.SIPProxy));
                dump.AppendLine(string.Format("{0,23}: {1}", "User", networkSettings.SIPProxyUser));
            } catch(Exception e)
            {
                logger.error(e);
            }

            return dump.ToString();
        }

        public List<string> NetworkInterfaces
        {
            get
            {
                // Entries that are not strings are skipped. If enumeration throws partway, the
                // interfaces collected so far are still returned.
                List<string> addresses = new List<string>();
                try
                {
                    foreach (object address in (INetworkInterfaces)networkSettings.NetworkInterfaces)
                    {
                        string _interface = address as string;
                        if (_interface != null)
                        {                        
                            addresses.Add(_interface);
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return addresses;
            }
        }

        public void ResetPreferredNetworkInterface() {
            // Passes an empty interface name and null for the fallback flag. Errors propagate as
            // in SetPreferredInterface.
            SetPreferredInterface("", null);
        }

        //
        // use PreferredInterface only within Session Settings
        //
        public string PreferredNetworkInterface
        {
            get
            {
                string interf = "";
                try
                {
                    interf = networkSettings.PreferredInterface;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return interf;
            }
        }

        public void SetPreferredInterface(string prefInterface, bool? isUseOtherInterfacesIfPreferredNotAvailable) {
            try
            {
                // Native failures are logged and then thrown as a ValidationException or
                // ControllerException, chosen by Error.IsEmpty.
                networkSettings.SetPreferredInterface(prefInterface, isUseOtherInterfacesIfPreferredNotAvailable);
            }
            catch (Exception e)
            {
                logger.error(e);
                if (Error.IsEmpty) {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else {
                    throw new ValidationException(Error);
                }
            }
        }

        public string ActiveNetworkInterface
        {
            get
            {
                string interf = "";
                try
                {
                    interf = networkSettings.ActiveInterface;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return interf;
            }
        }

        public bool IsUsedOtherNetworkIfNoPreferred {
            get
            {
                // If the native read fails, this defaults to true. Otherwise any nonzero native
                // value means true.
                bool use = true;
                try
                {
                    use = (networkSettings.UseOtherInterfacesIfPreferredNotAvailable == 0) ? false : true;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return use;
            }
        }

        public SIPCompatibilityMode CompatibilityMode
        {
            get
            {
                // Standard is returned if the native read throws.
                SIPCompatibilityMode mode = SIPCompatibilityMode.Standard;
                try
                {
                    mode = getSIPCompatibilityMode(networkSettings.SIPCompatibilityMode);
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return mode;
            }
            set
            {
                try
                {
                    // Setter errors are logged and swallowed, so a failed change is invisible to
                    // the caller.
                    networkSettings.SIPCompatibilityMode = getDVSIPCompatibilityMode(value);
                }
                catch(Exception e)
                {
                    logger.error(e);
                }
            }
        }

        public NetworkingState NetworkState
        {
            // NetworkState and NetworkReasonCode have no try block, so native exceptions reach the
            // caller.
            get { return networkSettings.State.getNetworkingState(); }
        }

        public NetworkingReasonCode NetworkReasonCode
        {
            get { return networkSettings.reasonCode.getNetworkingReasonCode(); }
        }

        /// <summary>
        /// LyncServer maps to LyncServer. Standard and any other native value map to Standard.
        /// </summary>
        private SIPCompatibilityMode getSIPCompatibilityMode(DVSIPCompatibilityMode mode) {
            switch(mode)
            {
                case DVSIPCompatibilityMode.DVCM_LyncServer:
                    return SIPCompatibilityMode.LyncServer;
                case DVSIPCompatibilityMode.DVCM_Standard:
                default:
                    return SIPCompatibilityMode.Standard;
            }
        }

        /// <summary>
        /// The reverse mapping: LyncServer maps to the native LyncServer and everything else to
        /// native Standard.
        /// </summary>
        private DVSIPCompatibilityMode getDVSIPCompatibilityMode(SIPCompatibilityMode mode)
        {
            switch (mode)
            {
                case SIPCompatibilityMode.LyncServer:
                    return DVSIPCompatibilityMode.DVCM_LyncServer;
                case SIPCompatibilityMode.Standard:
                default:
                    return DVSIPCompatibilityMode.DVCM_Standard;
            }
        }
    }
}
