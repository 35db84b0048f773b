using System;

namespace Shared.Common
{
    /// <summary>
    /// The forms a SIP address is shown or stored in.
    /// </summary>
    public class SipContactView
    {
        private readonly String url;

        public SipContactView(String url)
        {
            this.url = ContactFactory.AddSipPrefix(url);
        }

        /// <summary>
        /// Full address with the scheme, e.g. "sip:user@host;transport=tcp"; null for an empty address.
        /// </summary>
        public String Url
        {
            get { return url; }
        }

        /// <summary>
        /// Address with the scheme, without URI parameters, e.g. "sip:user@host".
        /// </summary>
        public String CompactUrl
        {
            get { return ContactFactory.RemoveUriParameters(url) ?? String.Empty; }
        }

        /// <summary>
        /// Address without the scheme, e.g. "user@host;transport=tcp", for display.
        /// </summary>
        public String ShortUrl
        {
            get { return ContactFactory.RemovePrefix(url) ?? String.Empty; }
        }

        /// <summary>
        /// Address without the scheme and without URI parameters, e.g. "user@host", for editing.
        /// </summary>
        public String RawUrl
        {
            get { return ContactFactory.RemovePrefix(CompactUrl) ?? String.Empty; }
        }
    }

    public static class SipContactViewExtension
    {
        public static SipContactView toContactView(this String url)
        {
            return new SipContactView(url);
        }

        public static SipContactView toContactView(this ISimpleContact contact)
        {
            return new SipContactView(contact != null ? contact.Url : null);
        }

        /// <summary>
        /// "Display Name &lt;address&gt;" (or the address) with no-break spaces, so that a text box does not wrap inside it.
        /// </summary>
        public static String ToNonWrapString(this ISimpleContact contact)
        {
            String address = contact.toContactView().ShortUrl;
            String text = String.IsNullOrEmpty(contact.DisplayName) || contact.DisplayName == address || contact.DisplayName == contact.Url
                              ? address
                              : contact.DisplayName + " <" + address + ">";
            return text.Replace(' ', '\u00A0');
        }

        public static String RemoveSipPrefix(this String url)
        {
            return ContactFactory.RemovePrefix(url);
        }

        /// <summary>
        /// A display name must not hold the characters that delimit it in a SIP address.
        /// </summary>
        public static bool IsValidName(this String name)
        {
            if (name == null)
                return true;

            return name.IndexOfAny(new char[] { '"', '<', '>' }) < 0;
        }
    }
}
