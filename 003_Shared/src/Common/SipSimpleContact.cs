using System;

namespace Shared.Common
{
    /// <summary>
    /// A contact known by its SIP address and display name.
    /// </summary>
    [Serializable]
    public class SipSimpleContact : ISimpleContact
    {
        public SipSimpleContact(String url, String displayName)
        {
            Url = url;
            DisplayName = displayName;
        }

        public String DisplayName
        {
            get;
            protected set;
        }

        public String Url
        {
            get;
            protected set;
        }

        public Boolean IsEqual(ISimpleContact contact)
        {
            if (contact == null || Url == null || contact.Url == null)
            {
                return false;
            }
            return Url.Equals(contact.Url);
        }
    }
}
