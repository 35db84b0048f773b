using System;
using GARTAREL.Controller.SametimeConnect.COM;
using GARTAREL.Controller.SametimeConnect.Interfaces;
using Shared.Common;

namespace GARTAREL.Controller.SametimeConnect
{
    /// <summary>
    /// Derives from MarshalByRefObject, so callers in another application domain reach this
    /// instance through a proxy. Every member forwards to EntryPoint.SametimeCallback.
    /// </summary>
    public class SametimeService : MarshalByRefObject
    {
        // Accessor to COM object 
        private ISametime sametime
        {
            get
            {
                // Until the callback is assigned, every member of this class throws here.
                if (EntryPoint.SametimeCallback == null)
                {
                    throw new NullReferenceException();
                }
                return EntryPoint.SametimeCallback;
            }
        }
        public SametimeService()
        {
        }

        /// <summary>
        /// Check if logged... 
        /// </summary>
        public bool IsLogged()
        {
            return sametime.IsLogged();
        }

        /// <summary>
        /// Get current user instance
        /// </summary>
        public IContact GetCurrentUser()
        {
            return sametime.GetCurrentUser();
        }

        /// <summary>
        /// Get current status
        /// </summary>
        public ContactStatus CurrentUserStatus
        {
            // Reads the current user again on each get. If GetCurrentUser returns null, reading
            // Status throws.
            get { return sametime.GetCurrentUser().Status; }
            set { sametime.SetStatus(value); }
        }

        /// <summary>
        /// Accessor to contacts
        /// </summary>
        /// <returns></returns>
        public IContacts GetContacts()
        {
            return sametime.GetContacts();
        }

        /// <summary>
        /// Get contact
        /// </summary>
        public IContact GetContact(string sip)
        {
            // The address prefix is stripped before the COM call, and GetContact, FindContacts and
            // CanOpenIM all follow this rule. SendMessage passes the contact unchanged.
            return sametime.GetContact(ContactFactory.RemovePrefix(sip));
        }

        /// <summary>
        /// Find contacts
        /// </summary>
        public IContacts FindContacts(string text)
        {
            return sametime.FindContacts(ContactFactory.RemovePrefix(text));
        }

        /// <summary>
        /// Whether contact has support to IM
        /// </summary>
        public bool CanOpenIM(string sip)
        {
            return sametime.CanOpenIM(ContactFactory.RemovePrefix(sip));
        }

        /// <summary>
        /// Open IM with contact and send message
        /// </summary>
        public void SendMessage(IContact contact, string message)
        {
            sametime.SendMessage(contact, message);
        }
    }
}
