/*
 * Wraps an address book entry that either comes from a media engine contact or is built locally
 * from a SIP address and a name. Each property returns a locally set value when there is one and
 * otherwise reads the contact through the extension readers at the bottom. Those readers turn a
 * missing contact or a throwing read into null (or false) and log the exception. Equality comes in
 * three forms: by Url, by Id, and by comparing all the displayed fields.
 */
using System;
using MediaEngineLib;
using Shared.Common;
using Shared.Extension;
using Shared.Logger;

namespace Shared.Model.Common
{
    public class AddressBookItem : IAddressBookItem, ISimpleContact
    {
        /// <summary>
        /// Null for items made by the two local constructors; the fallback readers then return null
        /// or false.
        /// </summary>
        private MediaEngineLib.contact mediaitem;

        private string id;
        private string sip;
        private string name;
        private string email;       
        private string phone;
        private string company;

        private bool isEditable;

        /// <summary>
        /// Leaves every local field null, so each property reads through to the contact until it is
        /// set.
        /// </summary>
        public AddressBookItem(contact contact)
        {
            mediaitem = contact;
        }

        /// <summary>
        /// Local items start editable; Id, Email, Phone and Company stay null because there is no
        /// contact to fall back to.
        /// </summary>
        public AddressBookItem(string sip, string name)
        {
            this.Sip = sip;
            this.Name = name;
            this.IsEditable = true;
        }

        /// <summary>
        /// Keeps only the contact's Url as the SIP address; nothing else of sipContact is stored.
        /// </summary>
        public AddressBookItem(ISimpleContact sipContact, string name)
        {
            this.Sip = sipContact.Url;
            this.Name = name;
            this.IsEditable = true;
        }

        public string Id
        {
            // The local value wins; assigning null later makes the getter read the contact again,
            // and the other string properties follow the same pattern.
            get { return id ?? mediaitem.getId_safe(); }
            set { id = value; }
        }

        public string Sip
        {
            get { return sip ?? mediaitem.getSip_safe(); }
            set {  sip= value; }
        }

        public string Name
        {
            get { return name ?? mediaitem.getName_safe(); }
            set { name = value; }
        }

        public string Email
        {
            get { return email ?? mediaitem.getEmail_safe(); }
            set { email = value; }
        }

        public string Phone
        {
            get { return phone ?? mediaitem.getPhone_safe(); }
            set { phone = value; }
        }
        public string Company
        {
            get { return company ?? mediaitem.getCompany_safe(); }
            set { company = value; }
        }

        public bool IsEditable
        {
            // The two flags are ORed, so setting IsEditable to false still reports true for a
            // contact whose Editable is true.
            get { return this.isEditable || mediaitem.isEditable_safe(); }
            set { this.isEditable = value; }
        }

        public string DisplayName 
        {
            get
            {
                // An empty name counts as missing too, so a Name of "" shows the short form of the
                // SIP address instead.
                if (string.IsNullOrEmpty(this.Name))
                {
                    return this.Sip.toContactView().ShortUrl;
                }
                else
                {
                    return this.Name;
                }
            }
        }
        
        public string Url
        {
            get { return Sip; }
        }

        /// <summary>
        /// Matches on Url, which is the SIP address, using case-sensitive string equality; if
        /// either Url is null the result is false, even when both are null.
        /// </summary>
        public bool IsEqual(ISimpleContact contact)
        {
            if ((Url == null) || (contact.Url == null))
                return false;
            else
                return Url.Equals(contact.Url);
        }

        /// <summary>
        /// Identity is the Id alone, so items with the same Id are equal even if other fields
        /// differ; two items whose Ids are both null also compare equal, because string == treats
        /// null == null as true.
        /// </summary>
        public static bool IsEqual(AddressBookItem left, AddressBookItem right) 
        {
            if (ReferenceEquals(left, right))
                return true;
            if ((left == null) || (right == null))
                return false;
            else
                return left.Id == right.Id;
        }

        /// <summary>
        /// Compares Name, Sip, Phone, Email and Company by ordinal string equality, each through
        /// its fallback getter; Id and IsEditable are not compared.
        /// </summary>
        public static bool CompareFields(AddressBookItem left, AddressBookItem right)
        {
            if (ReferenceEquals(left, right))
                return true;
            if (left.Name != right.Name)
                return false;
            if (left.Sip != right.Sip)
                return false;
            if (left.Phone != right.Phone)
                return false;
            if (left.Email != right.Email)
                return false;
            if (left.Company != right.Company)
                return false;
            return true;
        }
    }

    /// <summary>
    /// Each reader returns null (false for the editable flag) when the contact is null, and catches
    /// any exception from the contact's member, logs it and returns that same default.
    /// </summary>
    internal static class MediaEngineContactExtension
    {
        public static string getId_safe(this contact _contact)
        {
            if ((_contact) == null)
            {
                return null;
            }
            try
            {
                return _contact.ContactID;
            }
            catch(Exception e)
            {
                logger.error(e);
                return null;
            }
        }

        public static string getSip_safe(this contact _contact)
        {
            if ((_contact) == null)
            {
                return null;
            }
            try
            {
                return _contact.PrimaryURL;
            }
            catch(Exception e)
            {
                logger.error(e);
                return null;
            }
        }

        public static string getName_safe(this contact _contact)
        {
            if ((_contact) == null)
            {
                return null;
            }
            try
            {
                return _contact.DisplayName;
            }
            catch(Exception e)
            {
                logger.error(e);
                return null;
            }
        }

        public static string getPhone_safe(this contact _contact)
        {
            if ((_contact) == null)
            {
                return null;
            }
            try
            {
                return _contact.getPhone();
            }
            catch(Exception e)
            {
                logger.error(e);
                return null;
            }
        }

        public static string getEmail_safe(this contact _contact)
        {
            if ((_contact) == null)
            {
                return null;
            }
            try
            {
                return _contact.getEmail();
            }
            catch(Exception e)
            {
                logger.error(e);
                return null;
            }
        }

        public static string getCompany_safe(this contact _contact)
        {
            if ((_contact) == null)
            {
                return null;
            }
            try
            {
                return _contact.getCompany();
            }
            catch (Exception e)
            {
                logger.error(e);
                return null;
            }
        }

        public static bool isEditable_safe(this contact _contact)
        {
            if ((_contact) == null)
            {
                return false;
            }
            try
            {
                return _contact.Editable;
            }
            catch (Exception e)
            {
                logger.error(e);
                return false;
            }
        }

        /// <summary>
        /// Static field initializers run before the first call to any method of this class, so the
        /// catch blocks above can use the logger even though it is declared last.
        /// </summary>
        private static Logger.Logger logger = new Logger.Logger(typeof(MediaEngineContactExtension));
    }
}
