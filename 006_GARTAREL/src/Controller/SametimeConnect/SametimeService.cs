/*
 * Forwards calls on login state, contacts, current user status and messaging to the ISametime
 * object stored in EntryPoint.SametimeCallback. As a MarshalByRefObject it is reached remotely
 * through a proxy, so each call runs where the instance lives. Address and search strings go
 * through ContactFactory.RemovePrefix first.
 */
using System;
using System.Runtime.Remoting;
using GARTAREL.Controller.SametimeConnect.Interfaces;
using GARTAREL.Controller.SametimeConnect.COM;
using Shared.Common;

namespace GARTAREL.Controller.SametimeConnect
{
    public class SametimeService : MarshalByRefObject
    {
        public SametimeService()
        {

        }

        /// <summary>
        /// Read afresh on every call, so a replaced callback takes effect at once; throws
        /// NullReferenceException if nothing has been registered yet.
        /// </summary>
        private ISametime sametime
        {
            get
            {
                if (EntryPoint.SametimeCallback == null)
                    throw new NullReferenceException();

                return EntryPoint.SametimeCallback;
            }
        }


        public bool IsLogged()
        {
            return sametime.IsLogged();
        }

        public IContact GetCurrentUser()
        {
            return sametime.GetCurrentUser();
        }

        /// <summary>
        /// Each read fetches the current user again rather than caching it.
        /// </summary>
        public ContactStatus CurrentUserStatus {
            get
            {
                return sametime.GetCurrentUser().Status;
            }
            set
            {
                sametime.SetStatus(value);
            }
        }

        public IContacts GetContacts()
        {
            return sametime.GetContacts();
        }

        public IContact GetContact(string sip)
        {
            return sametime.GetContact(ContactFactory.RemovePrefix(sip));
        }

        public IContacts FindContacts(string text)
        {
            return sametime.FindContacts(ContactFactory.RemovePrefix(text));
        }

        public bool CanOpenIM(string sip)
        {
            return sametime.CanOpenIM(ContactFactory.RemovePrefix(sip));
        }


        /// <summary>
        /// The contact is passed on as given, with no prefix stripping.
        /// </summary>
        public void SendMessage(IContact contact, string message)
        {
            sametime.SendMessage(contact, message);
        }

    }
}
