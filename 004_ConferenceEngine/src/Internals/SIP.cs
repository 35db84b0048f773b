/*
 * Normalizes SIP address strings and splits display-name forms into a name and a URL. FromSipUrl
 * adds the "sip:" scheme and the default port 5060 when they are missing, and CompactUrl removes
 * that default port again for display.
 */
using System;

namespace ConferenceEngine.Internals {
    internal class SIP {
        private readonly string _sipurl;

        private SIP(string sipurl, string name) {
            _sipurl = sipurl;
            Name = name;
        }

        private SIP(string sipurl) {
            _sipurl = sipurl;
        }

        public string Name { get; private set; }

        public string Url {
            get { return _sipurl; }
        }

        /// <summary>
        /// "sip:user@host:5060" becomes "sip:user@host"; any other port is left in place.
        /// </summary>
        public string CompactUrl {
            get {
                if (string.IsNullOrEmpty(_sipurl)) return _sipurl;
                return _sipurl.EndsWith(":5060") ? _sipurl.Remove(_sipurl.Length - ":5060".Length) : _sipurl;
            }
        }

        /// <summary>
        /// "user@host" becomes "sip:user@host:5060", while "sip:user@host:5070" is kept unchanged;
        /// null or empty input is stored as given.
        /// </summary>
        public static SIP FromSipUrl(string sipurl) {
            if (string.IsNullOrEmpty(sipurl)) return new SIP(sipurl);
            if (!sipurl.StartsWith("sip:")) sipurl = "sip:" + sipurl;
            // The search starts at index 4, past the scheme colon, so only a port colon counts.
            if (sipurl.IndexOf(":", 4) < 0) sipurl += ":5060";
            return new SIP(sipurl);
        }

        /// <summary>
        /// "&lt;Desk&gt; sip:x@h" gives Name "Desk" and Url "sip:x@h"; the URL part is not
        /// normalized.
        /// </summary>
        public static SIP ParseLongSip(string longname) {
            if (string.IsNullOrEmpty(longname)) return null;

            // it's a long string
            if (longname.Contains("<")) {
                var left = longname.IndexOf("<");
                if (left < 0) return null;

                var right = longname.IndexOf(">");
                if (right < 0) return null;

                var name = longname.Substring(left + 1, right - left - 1).Trim();
                var sipurl = longname.Substring(right + 1).Trim();
                return new SIP(sipurl, name);
            }
            // Without '<', the whole trimmed string becomes the URL and Name stays null.
            return new SIP(longname.Trim());
        }
    }

    internal static class SipUserStringExtension {
        public static SIP toSIP(this string sip) {
            return SIP.FromSipUrl(sip);
        }
    }
}
