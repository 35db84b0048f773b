/*
 * Adapts the Sametime COM service to the IMessengerEngine contract: most members create a fresh
 * SametimeService per call, convert between ContactStatus and ExtStatus, and turn exceptions into
 * null, false or Offline instead of letting them escape. A cached LogonContact, when set, stands
 * in for the service's current user. Status reports arrive through UpdateContactStatusAsync, which
 * fires events only for the signed-in user, while UpdateStatus switches the user to IN_MEETING for
 * the length of a call and restores the earlier status afterwards. The two paths share
 * countStatusChange, which decides whether that restore happens.
 */
using System;
using GARTAREL.Controller.SametimeConnect.Interfaces;
using Shared.Logger;
using Shared.Extension;
using Shared.Model.Session2;
using Shared.Utils;
using Shared.Events;
using Shared.Common;

namespace GARTAREL.Controller.SametimeConnect
{
    /// <summary>
    /// Class that handle IBM Lotus Sametime Actions
    /// </summary>
    public class SametimeMessenger : MarshalByRefObject, IMessengerEngine
    {
        /// <summary>
        /// Last in-call flag passed to UpdateStatus; a repeated call with the same value is
        /// ignored.
        /// </summary>
        bool IsInCall;
        /// <summary>
        /// Number of changes to the signed-in user's own status reported through
        /// UpdateContactStatus since the last call began; reset to zero when a call starts.
        /// </summary>
        int countStatusChange;
        /// <summary>
        /// Status the user had just before UpdateStatus switched it to IN_MEETING, written back
        /// when the call ends.
        /// </summary>
        ContactStatus localStatus;
        static Logger logger = new Logger(typeof(SametimeService));

        /// <summary>
        /// When set, this contact is treated as the signed-in user without asking the service.
        /// </summary>
        public IContact LogonContact { get; set; }

        #region Constructor

        public SametimeMessenger()
        {

        }

        #endregion

        #region IMessengerEngine

        /// <summary>
        /// Get if the current user is signin to his messenger
        /// </summary>
        public bool IsUserSignin
        {
            get
            {
                // Returns true at once for a cached contact; otherwise any failure while asking
                // the service reads as signed out.
                try
                {

                    if (LogonContact != null)
                        return true;

                    SametimeService service = new SametimeService();
                    return service.IsLogged();
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Get the current signed in contact
        /// </summary>
        public IExtContact SigninUser
        {
            get
            {
                try
                {
                    // A new wrapper is built on every read, so two reads give different objects;
                    // compare them with IsEqual, as UpdateContactStatus does.
                    if (LogonContact != null)
                        return new SameTimeContact(LogonContact);

                    // Returns null when nobody is signed in, before the service is asked for its
                    // current user.
                    if (!IsUserSignin)
                        return null;

                    SametimeService service = new SametimeService();
                    IContact user = service.GetCurrentUser();
                    return new SameTimeContact(user);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Get the current domain name for the SigninUser
        /// </summary>
        public string DomainName
        {
            get
            {
                if (!IsUserSignin)
                    return null;

                string sip;
                if (LogonContact != null)
                    sip = LogonContact.UserName;
                else
                {
                    SametimeService service = new SametimeService();
                    IContact user = service.GetCurrentUser();
                    if (user == null)
                        return null;

                    sip = user.UserName;
                }
                if (sip.IsNullOrEmpty())
                    return null;

                int index = sip.IndexOf("@");
                if (index <= 0)
                    return null;

                return sip.Substring(index + 1);
            }
        }

        /// <summary>
        /// Server addresses, credentials and auto-configuration are fixed null or false here, so
        /// this engine supplies no sign-in settings of its own.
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

        public bool IsSavePasswordAllowed { get { return false; } }

        private readonly CustomEvent<IMessengerEngine> _OnUserSigninChanged = new CustomEvent<IMessengerEngine>();
        public CustomEvent<IMessengerEngine> OnUserSigninChanged
        {
            get { return _OnUserSigninChanged; }
        }

        /// <summary>
        /// Get an IExtContact by SipUri
        /// </summary>
        /// <param name="sip"></param>
        /// <returns></returns>
        public IExtContact GetContact(string sip)
        {
            try
            {
                // Looks the sip up in the shared LocalFactory contact list rather than in
                // Sametime; any failure there returns null.
                return LocalFactory.ContactList.GetContactBySip(sip);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get or Set the status of the signed in user
        /// </summary>
        public ExtStatus Status
        {
            get
            {
                // Offline is the answer both when nobody is signed in and when reading the status
                // from the service fails.
                if (!IsUserSignin)
                    return ExtStatus.Offline;

                try
                {
                    SametimeService service = new SametimeService();
                    return service.CurrentUserStatus.toExtStatus();
                }
                catch (Exception)
                {
                    return ExtStatus.Offline;
                }
            }
            set
            {
                // Setting is best effort: the converted status is pushed to the service and a
                // failure is only logged at debug level.
                try
                {
                    SametimeService service = new SametimeService();
                    service.CurrentUserStatus = value.toContactStatus();
                }
                catch (Exception ex)
                {
                    logger.debug("Set Status failed", ex);
                }
            }
        }

        /// <summary>
        /// Fired by UpdateContactStatus with the signed-in user's wrapper and the new status, right
        /// after that wrapper's own OnStatusChanged.
        /// </summary>
        private readonly CustomEvent<IExtContact, ExtStatus> _OnUserStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
        public CustomEvent<IExtContact, ExtStatus> OnStatusChanged
        {
            get { return _OnUserStatusChanged; }
        }

        /// <summary>
        /// Determine if the contact can be Open in IM
        /// </summary>
        /// <param name="sipuri"></param>
        /// <returns></returns>
        public bool CanOpenIM(string sipuri)
        {
            try
            {
                SametimeService service = new SametimeService();
                return service.CanOpenIM(sipuri);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Send a message to a contact
        /// </summary>
        /// <param name="contact"></param>
        /// <param name="message"></param>
        public void SendMessage(IExtContact contact, string message)
        {
            try
            {
                // Only a SameTimeContact carries the COM contact the service needs; any other
                // IExtContact is logged and dropped.
                SameTimeContact contact2 = contact as SameTimeContact;
                if (contact2 != null)
                {
                    SametimeService service = new SametimeService();
                    service.SendMessage(contact2.comContact, message);
                }
                else
                    logger.warn("SametimeMessenger::SendMessage, contact not found");
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        public void StartCall(ISimpleContact contact, MediaMode callMode)
        {
            logger.warn("SametimeMessenger::StartCall, not implemented");
        }

        public void StartConference(ISimpleContact[] contacts, MediaMode callMode)
        {
            logger.warn("SametimeMessenger::StartConference, not implemented");
        }
        #endregion

        public void UpdateContactStatusAsync(IContact comContact, ContactStatus comStatus)
        {
            // The COM contact and status are converted on the calling thread; only
            // UpdateContactStatus runs through the AsyncCall extension.
            SameTimeContact contact = new SameTimeContact(comContact);
            ExtStatus status = comStatus.toExtStatus();

            DispatcherCall cb = () => UpdateContactStatus(contact, status, comStatus);
            cb.AsyncCall();
        }

        public void UpdateContactStatus(SameTimeContact contact, ExtStatus status, ContactStatus comStatus)
        {
            // Nothing happens while no signed-in user can be resolved, and reports about other
            // contacts are ignored.
            SameTimeContact localContact = SigninUser as SameTimeContact;
            if (localContact == null)
                return;

            // Events fire only when the reported status differs from what Status returns now, so a
            // report matching the service's current value raises nothing.
            ExtStatus localStatus = Status;
            if (localContact.IsEqual(contact) && localStatus != status)
            {
                // Each such change bumps countStatusChange, which UpdateStatus reads when a call
                // ends.
                OnLocalStatusChanged(comStatus);

                localContact.OnStatusChanged.fire(localContact, status);
                OnStatusChanged.fire(localContact, status);
            }
        }
        public void UpdateStatus(bool inCall)
        {
            // Only real transitions act; a second UpdateStatus(true) would otherwise overwrite the
            // saved status with IN_MEETING.
            if (IsInCall == inCall)
                return;
            IsInCall = inCall;

            try
            {
                SametimeService service = new SametimeService();
                if (IsInCall)
                {
                    // Starting a call resets the change counter, saves the current status and
                    // switches the user to IN_MEETING.
                    countStatusChange = 0;
                    localStatus = service.CurrentUserStatus;
                    service.CurrentUserStatus = ContactStatus.IN_MEETING;

                }
                else if (service.CurrentUserStatus == ContactStatus.IN_MEETING && countStatusChange <= 1)
                {
                    
                    // The saved status comes back only if the user is still IN_MEETING and at most
                    // one status change was reported during the call; if the switch to IN_MEETING
                    // was reported, it is that one, and a further reported change makes the count
                    // 2 and leaves the current status alone.
                    service.CurrentUserStatus = localStatus;
                }
            }
            catch (Exception ex)
            {//Client might be disconnected
                logger.debug("UpdateStatus failed {0}",ex);
            }
        }

        private void OnLocalStatusChanged(ContactStatus mMyStatus)
        {
            // The reported status itself is not used; only the number of changes matters.
            countStatusChange++;
        }
        
    }
}
