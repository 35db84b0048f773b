/*
 * Forwards Sametime client events into this application: call and conference requests become calls
 * placed through a remote controller, start and shutdown toggle a static started flag, and login,
 * logout and contact changes are pushed into the shared messenger engine and contact list from
 * LocalFactory. Being a MarshalByRefObject, the handler can be called across application-domain or
 * remoting boundaries by reference rather than by copy.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Session2;
using GARTAREL;
using GARTAREL.Controller.SametimeConnect.Interfaces;
using GARTAREL.Controller.Service;
using Shared.Logger;


namespace GARTAREL.Controller.SametimeConnect
{
	public class SametimeEventsHandler : MarshalByRefObject
	{
        /// <summary>
        /// One logger shared by all instances; OnLogin writes through it from a deferred dispatcher
        /// call.
        /// </summary>
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(SametimeEventsHandler));

        /// <summary>
        /// Set to true in OnStarted and false in OnShutdown; readable by any code, writable only
        /// here.
        /// </summary>
        static public bool IsStarted
        {
            get;
            private set;
        }

        public SametimeEventsHandler()
		{
		}

		/// <summary>
		/// Adds the SIP prefix to the contact's user name, places an audio-video call and returns
		/// the handle the remote controller gives back.
		/// </summary>
		public IntPtr OnPlaceCall(IContact contact)
		{
            Common.RemoteController rc = new Common.RemoteController();
            return rc.PlaceCall(Shared.Common.ContactFactory.AddSipPrefix(contact.UserName), MediaMode.AudioVideo);
        }

        /// <summary>
        /// Builds one SIP address per contact, keeping the contacts' order, then places a single
        /// audio-video conference with all of them.
        /// </summary>
        public IntPtr OnPlaceConferenceCall(IContacts contacts) {
            string[] strs = new string[contacts.Count];
            for (int i=0; i<contacts.Count; i++) {
                strs[i] = Shared.Common.ContactFactory.AddSipPrefix(contacts.Get(i).UserName);
            }
            Common.RemoteController rc = new Common.RemoteController();
            return rc.PlaceConference(strs, MediaMode.AudioVideo);
        }

		public void OnStarted()
		{
            // SametimeService is registered before the flag is raised, so code that sees IsStarted
            // true finds the type already registered.
            LocalFactory.RegisterClientType(typeof(SametimeService));
            IsStarted = true;
        }

		public void OnShutdown()
		{
            // The flag drops before shutdown begins, because ShutdownAsync returns without waiting
            // for shutdown to finish.
            IsStarted = false;
            Common.RemoteController rc = new Common.RemoteController();
            rc.ShutdownAsync();
        }

		public void OnLogin(IContact contact)
		{
            SametimeMessenger messenger = LocalFactory.MessengerEngine as SametimeMessenger;

            // The message is built before LogonContact is set, so it records the messenger's
            // sign-in state as it was before this login.
            String message = String.Format("OnLogin: contact.UserName={0}, messenger.IsUserSignin={1}, messenger.SigninUser={2}",
                (contact != null) ? contact.UserName ?? "(null)" : null,
                (messenger != null) ? messenger.IsUserSignin.ToString() : null,
                (messenger != null) ? ( (messenger.SigninUser != null) ? messenger.SigninUser.Url ?? "" : "(null)") : null); 

            messenger.LogonContact = contact;
            messenger.OnUserSigninChanged.fire(messenger);
            
            // Logging runs later through AsyncCall and uses the message captured above.
            DispatcherCall call = delegate {
                logger.debug(message);
            };
            call.AsyncCall();
		}

		public void OnLogout()
		{
            SametimeMessenger messenger = LocalFactory.MessengerEngine as SametimeMessenger;
            messenger.LogonContact = null;
            messenger.OnUserSigninChanged.fire(messenger);
        }

		/// <summary>
		/// Replaces the Sametime contact list's contents with the new set.
		/// </summary>
		public void OnContactsChanged(IContacts newContacts)
		{
            SametimeContactList contactList = LocalFactory.ContactList as SametimeContactList;
            contactList.UpdateContacts(newContacts);
        }

		/// <summary>
		/// Updates the stored contact list first, then queues the same status change to the
		/// messenger without waiting.
		/// </summary>
		public void OnContactStatusChanged(IContact contact, ContactStatus status)
		{
            SametimeContactList contactList = LocalFactory.ContactList as SametimeContactList;
            contactList.UpdateContactStatus(contact, status);

            SametimeMessenger messenger = LocalFactory.MessengerEngine as SametimeMessenger;
            messenger.UpdateContactStatusAsync(contact, status);
        }
	}
} // namespace
