/*
 * Extension checks for settings input: URLs, spaces, name length, port, TOS, packet size and
 * unsigned integers. Every check except the SIP address one returns true for null, so only
 * supplied values are judged. The numeric string variants parse with Convert.ToUInt32 and hand the
 * number to the matching int? range check, turning any parse exception into false.
 */
using System;
using System.Text.RegularExpressions;

using Shared.Common;

namespace Shared.Extension
{
	public static class ValidationExtension   
	{
		/// <summary>
		/// Null counts as valid. The pattern accepts an optional http or https scheme, optional
		/// user info ending in @, and a host written either as four dot-separated groups of one to
		/// three digits or as alphanumeric labels. An optional port of up to five digits and an
		/// optional path may follow. Example: example.com:8080/x matches, and an empty string fails
		/// because the host needs at least one character.
		/// </summary>
		public static bool IsValidUrl(this String url)
		{
			if (url == null)
				return true;

			Regex reg = new Regex(@"^(https?://)?(([0-9a-zA-Z_!~*'().&=+$%-]+:)?[0-9a-zA-Z_!~*'().&=+$%-]+@)?((([0-9]{1,3}\.){3}[0-9]{1,3})|(([0-9a-zA-Z][0-9a-zA-Z_!~*'()-]*\.)*([0-9a-zA-Z][0-9a-zA-Z-]{0,61})?[0-9a-zA-Z](\.[a-zA-Z]{2,6})?))(:[0-9]{1,5})?((/?)|(/[0-9a-zA-Z_!~*'().;?:@&=+$,%#-]+)+/?)$");
			return reg.IsMatch(url);
		}

		/// <summary>
		/// Null counts as valid, and only the space character is rejected, so tabs pass.
		/// </summary>
		public static bool IsNoSpaceContains(this String str)
		{
			if (str == null)
				return true;

			return str.Contains(" ") == false;
		}

        /// <summary>
        /// Null is valid but the empty string is not; lengths 1 to 255 pass.
        /// </summary>
        public static bool IsValidNameLength(this String str)
        {
            if (str == null)
                return true;

            return str.Length > 0 && str.Length <= 255;
        }

		/// <summary>
		/// Inclusive range 0 to 65535, so 0 passes.
		/// </summary>
		public static bool IsValidPort(this int? port)
		{
			if (port == null)
				return true;

			return port >= 0 && port <= 65535;
		}

		/// <summary>
		/// Takes everything after the first colon left once ContactFactory.RemovePrefix has run as
		/// the port. With no colon, the port stays null and the check returns true. Example:
		/// host:5060 passes, while host:5060;transport=tcp fails because that tail does not parse.
		/// </summary>
		public static bool IsValidSipAddressPort(this String str)
		{
			String port = null;

			String sipUrl = ContactFactory.RemovePrefix(str);

			if (sipUrl.IndexOf(":") != -1) 
			{
				port = sipUrl.Substring(sipUrl.IndexOf(":") + 1);
			}
			
			// This resolves to the string overload, so a null port counts as valid.
			return port.IsValidPort();
		}

        /// <summary>
        /// Convert.ToUInt32 accepts surrounding whitespace and a leading plus sign. Negatives,
        /// non-digits and the empty string throw, which gives false. Example: "70000" parses but
        /// then fails the 0 to 65535 range.
        /// </summary>
        public static bool IsValidPort(this String str)
        {
            if (str == null)
                return true;

            try
            {
                Int32? port = (Int32?)Convert.ToUInt32(str);
                return port.IsValidPort();
            }
            catch (Exception) { }
            return false;
        }

		/// <summary>
		/// TOS must fit one byte: 0 to 255 inclusive.
		/// </summary>
		public static bool IsValidTOS(this int? tos)
		{
			if (tos == null)
				return true;

			return tos >= 0 && tos <= 255;
		}

        /// <summary>
        /// Follows the same parse-then-range steps as the string IsValidPort, ending in the int?
        /// TOS check.
        /// </summary>
        public static bool IsValidTOS(this String str)
        {
            if (str == null)
                return true;

            try
            {
                Int32? TOS = (Int32?)Convert.ToUInt32(str);
                return TOS.IsValidTOS();
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Packet sizes share the port range of 0 to 65535 inclusive.
        /// </summary>
        public static bool IsValidPacketSize(this int? packetSize)
        {
            if (packetSize == null)
                return true;

            return packetSize >= 0 && packetSize <= 65535;
        }

        public static bool IsValidPacketSize(this String str)
        {
            if (str == null)
                return true;

            try
            {
                Int32? PacketSize = (Int32?)Convert.ToUInt32(str);
                return PacketSize.IsValidPacketSize();
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Only checks that uint.Parse succeeds and discards the value, so anything from 0 to
        /// 4294967295 passes.
        /// </summary>
        public static bool IsValidUInt(this String str)
        {
            if (str == null)
                return true;

            try
            {
                uint.Parse(str);
                return true;
            }
            catch (Exception) { }
            return false;
        }

    }

}
