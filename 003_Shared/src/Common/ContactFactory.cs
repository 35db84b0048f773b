using System;

namespace Shared.Common
{
    /// <summary>
    /// Builds contacts from SIP addresses and normalises the addresses.
    /// </summary>
    public static class ContactFactory
    {
        private static readonly String[] schemes = { "sip:", "sips:", "tel:" };

        public static ISimpleContact CreateSipContact(String url)
        {
            return CreateSipContact(url, String.Empty);
        }

        public static ISimpleContact CreateSipContact(String url, String displayName)
        {
            return new SipSimpleContact(AddSipPrefix(url), displayName);
        }

        public static ISimpleContact[] CreateSipContacts(String[] urls)
        {
            ISimpleContact[] contacts = new ISimpleContact[urls.Length];
            for (int i = 0; i < urls.Length; i++)
            {
                contacts[i] = CreateSipContact(urls[i]);
            }
            return contacts;
        }

        /// <summary>
        /// Contact with the address as given (no normalisation).
        /// </summary>
        public static ISimpleContact CreateSimpleContact(String url, String displayName)
        {
            return new SipSimpleContact(url, displayName);
        }

        /// <summary>
        /// "user@host" -> "sip:user@host"; an address with a scheme is kept; null for an empty address.
        /// </summary>
        public static String AddSipPrefix(String url)
        {
            if (String.IsNullOrEmpty(url) || url.Trim().Length == 0)
            {
                return null;
            }
            url = url.Trim();
            return GetScheme(url) != null ? url : "sip:" + url;
        }

        /// <summary>
        /// "sip:user@host" -> "user@host".
        /// </summary>
        public static String RemovePrefix(String url)
        {
            if (url == null)
            {
                return null;
            }
            url = url.Trim();
            String scheme = GetScheme(url);
            return scheme != null ? url.Substring(scheme.Length) : url;
        }

        /// <summary>
        /// "sip:user@host;transport=tcp?h=v" -> "sip:user@host".
        /// </summary>
        public static String RemoveUriParameters(String url)
        {
            if (url == null)
            {
                return null;
            }
            int pos = url.IndexOfAny(new char[] { ';', '?' });
            return pos >= 0 ? url.Substring(0, pos) : url;
        }

        /// <summary>
        /// "sip:user@host" -> "sip:host".
        /// </summary>
        public static String RemoveUserID(String url)
        {
            if (url == null)
            {
                return null;
            }
            int pos = url.IndexOf('@');
            if (pos < 0)
            {
                return url;
            }
            String scheme = GetScheme(url) ?? String.Empty;
            return scheme + url.Substring(pos + 1);
        }

        private static String GetScheme(String url)
        {
            foreach (String scheme in schemes)
            {
                if (url.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
                {
                    return url.Substring(0, scheme.Length);
                }
            }
            return null;
        }
    }
}
