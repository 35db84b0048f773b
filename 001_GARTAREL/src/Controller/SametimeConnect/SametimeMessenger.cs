/*
 * Adapts the Sametime service to the IMessengerEngine interface: sign-in state, the signed-in
 * contact and its domain, the user's presence status and sending instant messages. Most members
 * create a new SametimeService per call and turn any exception into false, null or Offline. Status
 * changes of the signed-in user arrive through UpdateContactStatusAsync and are fired again on the
 * contact's and the engine's OnStatusChanged events. UpdateStatus sets the user to IN_MEETING
 * during a Sydenix video call and restores the earlier status afterwards, unless the status was
 * changed more than once in the meantime.
 */
using System;

using Shared.Model;
using Shared.Model.Session2;
using Shared.Common;
using Shared.Model.Common;
using Shared.Logger;
using Shared.Events;
using Shared.Extension;
using Shared.Mediator;
using GARTAREL.Controller.SametimeConnect.Interfaces;
using GARTAREL.Controller.OfficeCommunicator;
using WarningManager = GARTAREL.Controller.Manager.WarningManager;
using GARTAREL.Controller;

namespace GARTAREL.Controller.SametimeConnect
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain hold a proxy to
    /// this engine rather than a copy.
    /// </summary>
    public class SametimeMessenger : MarshalByRefObject, IMessengerEngine
    {
        #region --- Members ---
        static Logger logger = new Logger(typeof(SametimeService));

        #endregion

        #region --- Properties ---
        /// <summary>
        /// When set, it takes precedence over the service: IsUserSignin reports true, and
        /// SigninUser and DomainName use this contact.
        /// </summary>
        public IContact LogonContact
        {
            get;
            set;
        }
        #endregion

        #region --- IMessengerEngine Members ---

        public bool IsUserSignin
        {
            get
            {
                try
                {
                    if (LogonContact != null)
                        return true;

                    // Without a LogonContact the answer comes from the service, and a failure
                    // there reads as signed out.
                    SametimeService srv = new SametimeService();
                    return (srv.IsLogged());
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public IExtContact SigninUser
        {
            get
            {
                try
                {
                    if (LogonContact != null)
                        return new SameTimeContact(LogonContact);
                        
                    // Checked before GetCurrentUser so that a signed-out session yields null
                    // rather than a wrapped service result.
                    if (!IsUserSignin)
                        return null;

                    SametimeService srv = new SametimeService();
                    IContact me = srv.GetCurrentUser();
                    return new SameTimeContact(me);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public string DomainName
        {
            get
            {
                if (!IsUserSignin)
                    return null;

                string username;
                if (LogonContact != null)
                {
                    username = LogonContact.UserName;
                }
                else
                {
                    SametimeService srv = new SametimeService();
                    IContact me = srv.GetCurrentUser();
                    if (me == null)
                        return null;
                    username = me.UserName;
                }

                if (username.IsNullOrEmpty())
                    return null;
                // IndexOf gives -1 with no '@' and 0 when the name starts with it, and both return
                // null. The domain is therefore the text after the first '@' only when something
                // comes before it, and a name ending in '@' yields an empty string.
                int index = username.IndexOf("@");
                if (index <= 0)
                    return null;

                return username.Substring(index + 1);
            }
        }

        /// <summary>
        /// Server addresses, auto configuration and sign-in credentials come from none of these
        /// members: each returns null or false.
        /// </summary>
        public string InternalServerAddress
        {
            get { return null; }
        }

        public string ExternalServerAddress
        {
            get { return null; }
        }

        public bool IsAutoConfiguration
        {
            get { return false; }
        }
        
        public string SigningUserName
        {
            get { return null; }
        }

        public string SigningUserPass
        {
            get { return null; }
        }

        CustomEvent<IMessengerEngine> _OnUserSigninChanged = new CustomEvent<IMessengerEngine>();
        public CustomEvent<IMessengerEngine> OnUserSigninChanged
        {
            get { return _OnUserSigninChanged; }
        }

        #endregion

        #region --- ICommunicatorService ---
        public IExtContact GetContact(string sip)
        {
            try
            {
                // Looks the contact up by SIP URI in the shared contact list; any failure,
                // including an unset list, returns null.
                return LocalFactory.ContactList.GetContactBySip(sip);            
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// return the current user's status
        /// </summary>
        public ExtStatus Status
        {
            get
            {
                if (!IsUserSignin)
                    return ExtStatus.Offline;

                try
                {
                    SametimeService srv = new SametimeService();
                    return srv.CurrentUserStatus.toExtStatus();
                }
                catch (Exception)
                {
                    return ExtStatus.Offline;
                }
            }
            set
            {
                try
                {
                    SametimeService srv = new SametimeService();
                    // Failures are logged at debug level and swallowed, so the caller cannot tell
                    // whether the status changed.
                    srv.CurrentUserStatus = value.toContactStatus();
                }
                catch (Exception e)
                {
                    logger.debug("Set Status failed", e);
                }
            }
        }

        CustomEvent<IExtContact, ExtStatus> _OnUserStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
        public CustomEvent<IExtContact, ExtStatus> OnStatusChanged
        {
            get { return _OnUserStatusChanged; }
        }

        public bool CanOpenIM(string sipuri)
        {
            try
            {
                SametimeService srv = new SametimeService();
                return srv.CanOpenIM(sipuri);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SendMessage(IExtContact contact, string message)
        {
            try
            {
                // Only a SameTimeContact carries the comContact the service needs, so any other
                // IExtContact is logged and skipped.
                SameTimeContact srv = contact as SameTimeContact;
                if (srv != null)
                {
                    SametimeService service = new SametimeService();
                    service.SendMessage(srv.comContact, message);
                }
                else
                {
                    logger.warn("SametimeMessenger::SendMessage, contact not found");
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }
        
        public void StartCall(ISimpleContact contact, MediaMode callMode)
        {
            // Both call methods only log a warning.
            logger.warn("SametimeMessenger::StartCall, not implemented");
        }

        public void StartConference(ISimpleContact[] contacts, MediaMode callMode)
        {
            logger.warn("SametimeMessenger::StartConference, not implemented");
        }
        #endregion

        #region --- Notification ---
        public void UpdateContactStatusAsync(IContact comContact, ContactStatus comStatus)
        {
            SameTimeContact contact = new SameTimeContact(comContact);
            // The contact is wrapped and the status converted on the calling thread, before the
            // update is handed to AsyncCall.
            ExtStatus status = comStatus.toExtStatus();

            DispatcherCall call = () => { UpdateContactStatus(contact, status, comStatus); };
            call.AsyncCall();
        }

        public void UpdateContactStatus(SameTimeContact contact, ExtStatus status, ContactStatus comStatus)
        {
            // Events are forwarded only for the signed-in user and only when the incoming status
            // differs from the one Status reads from the service at this moment.
            SameTimeContact me = this.SigninUser as SameTimeContact;
            if (me == null)
                return;

            ExtStatus my_status = Status;
            if (me.IsEqual(contact) && my_status != status)
            {
                // The change is counted first so that UpdateStatus sees it. The contact's own
                // event then fires before the engine-wide one.
                OnLocalStatusChanged(comStatus);
                me.OnStatusChanged.fire(me, status);
                OnStatusChanged.fire(me, status);
            }
        }

        #endregion
        #region --- Public Methods ---
        public void UpdateStatus(bool inSydenixVideoCall)
        {
            // A repeated call with the same flag is ignored, so a second true cannot overwrite the
            // saved status with IN_MEETING.
            if (IsSydenixVideoCall == inSydenixVideoCall)
                return;
            IsSydenixVideoCall = inSydenixVideoCall;
            
            // Added for Status Synch
            try
            {
                SametimeService srv = new SametimeService();
                // On entering the call the counter is reset, the current status saved and
                // IN_MEETING set. On leaving, the saved status returns only if the user is still
                // IN_MEETING and at most one local change was counted since entering.
                if (IsSydenixVideoCall)
                {
                    countStatusChange = 0;
                    localStatus = srv.CurrentUserStatus;
                    srv.CurrentUserStatus = ContactStatus.IN_MEETING;
                }
                else if (srv.CurrentUserStatus == ContactStatus.IN_MEETING && countStatusChange <= 1)
                    srv.CurrentUserStatus = localStatus;
            }
            catch (Exception e)
            {
                logger.debug("UpdateStatus failed {0}", e);
            }
        }
        #endregion

        #region --- Private Methods ---
        /// <summary>
        /// State for UpdateStatus: the current video-call flag, the number of local status changes
        /// seen since the call began, and the status to restore when it ends.
        /// </summary>
        private bool IsSydenixVideoCall = false;
        int countStatusChange = 0;
        ContactStatus localStatus;
        
        private void OnLocalStatusChanged(ContactStatus mMyStatus)
        {
            countStatusChange++;
        }
        #endregion
    }
}
