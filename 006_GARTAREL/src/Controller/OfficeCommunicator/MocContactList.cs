/*
 * Presents a MOCLib Messenger's contacts as an IContactList and keeps a lazily rebuilt cache of
 * them. Messenger events such as sign-in, sign-out, group changes and contact additions or
 * removals only set invalidation flags. The CONTACTS getter rebuilds the contact cache through
 * UpdateItems on the next read, so lookups and searches see current data after a change. Status
 * changes are matched to a cached contact by sign-in name and re-fired on that contact and on the
 * list. Groups are rebuilt only when UpdateGroups is called, and their stale flag is exposed
 * through InvalidateGroups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared.Events;
using Shared.Logger;
using Converter = System.Converter<GARTAREL.Controller.OfficeCommunicator.MocContact, GARTAREL.Controller.IExtContact>;
using MOCLib;
using Shared.Common;

namespace GARTAREL.Controller.OfficeCommunicator
{
    public partial class MocContactList : IContactList
    {
        /// <summary>
        /// The messenger whose events feed this list; it may be null, and it is replaced only
        /// through UpdateMocCommunicator.
        /// </summary>
        private MOCLib.Messenger mocCommunicator;

        /// <summary>
        /// Cached contacts, read only through CONTACTS so that a pending invalidation is rebuilt
        /// first.
        /// </summary>
        private List<MocContact> contacts;
        /// <summary>
        /// Contacts per group name, filled only by UpdateGroups; it stays null until that method
        /// runs.
        /// </summary>
        private Dictionary<string, List<MocContact>> groups;

        /// <summary>
        /// The constructor sets this true through UpdateMocCommunicator, so the first read of
        /// CONTACTS builds the cache.
        /// </summary>
        private bool invalidateContacts = false;

        private bool invalidateGroups = false;

        /// <summary>
        /// Set on a messenger swap, on sign-in or sign-out, and on any group add, remove or rename
        /// event.
        /// </summary>
        public bool InvalidateGroups
        {
            get { return invalidateGroups; }
        }


        /// <summary>
        /// Fired after the matching contact's own OnStatusChanged, with the same contact and
        /// converted status.
        /// </summary>
        public Shared.Events.CustomEvent<IExtContact, ExtStatus> OnContactStatusChanged { get; private set; }



        /// <summary>
        /// Fired on a messenger swap and on contact add or remove, but not on group changes.
        /// </summary>
        public Shared.Events.CustomEvent<IContactList> OnContactListChanged { get; private set; }



        public MocContactList(MOCLib.Messenger _mocCommunicator)
        {
            // Both events must exist before UpdateMocCommunicator runs, because it fires
            // OnContactListChanged.
            OnContactListChanged = new CustomEvent<IContactList>();
            OnContactStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
            UpdateMocCommunicator(_mocCommunicator);
        }



        /// <summary>
        /// Locks on this instance so that two concurrent swaps cannot interleave their handler
        /// detach and attach steps.
        /// </summary>
        public void UpdateMocCommunicator(MOCLib.Messenger _mocCommunicator)
        {
            lock (this)
            {
                UpdateMocCommunicator_unsafe(_mocCommunicator);
            }
        }

        static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(MocContactList));

        /// <summary>
        /// The caller must hold the lock. Handlers are taken off the old messenger first so it
        /// stops calling in, and a failure while detaching is only logged, so the new messenger is
        /// still attached.
        /// </summary>
        private void UpdateMocCommunicator_unsafe(MOCLib.Messenger _mocCommunicator)
        {
            if (mocCommunicator != null)
            {
                try
                {
                    mocCommunicator.OnSignin -= mocCommunicator_OnSignin;
                    mocCommunicator.OnSignout -= mocCommunicator_OnSignout;
                    mocCommunicator.OnContactStatusChange -= mocCommunicator_OnContactStatusChange;
                    mocCommunicator.OnGroupAdded -= mocCommunicator_OnGroupAdded;
                    mocCommunicator.OnGroupRemoved -= mocCommunicator_OnGroupRemoved;
                    mocCommunicator.OnGroupNameChanged -= mocCommunicator_OnGroupNameChanged;
                    mocCommunicator.OnContactListAdd -= mocCommunicator_OnContactListAdd;
                    mocCommunicator.OnContactListRemove -= mocCommunicator_OnContactListRemove;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }

            mocCommunicator = _mocCommunicator;
            // Both caches are marked stale before the change event fires, so listeners that read
            // Contacts get data from the new messenger.
            invalidateGroups = true;
            invalidateContacts = true;

            if (mocCommunicator != null)
            {
                mocCommunicator.OnSignin += mocCommunicator_OnSignin;
                mocCommunicator.OnSignout += mocCommunicator_OnSignout;
                mocCommunicator.OnContactStatusChange += mocCommunicator_OnContactStatusChange;
                mocCommunicator.OnGroupAdded += mocCommunicator_OnGroupAdded;
                mocCommunicator.OnGroupRemoved += mocCommunicator_OnGroupRemoved;
                mocCommunicator.OnGroupNameChanged += mocCommunicator_OnGroupNameChanged;
                mocCommunicator.OnContactListAdd += mocCommunicator_OnContactListAdd;
                mocCommunicator.OnContactListRemove += mocCommunicator_OnContactListRemove;
            }
            // This fires even when the new messenger is null.
            OnContactListChanged.fire(this);
        }

        /// <summary>
        /// Sign-out and sign-in only mark both caches stale; the rebuild happens on the next read.
        /// </summary>
        private void mocCommunicator_OnSignout()
        {
            invalidateGroups = true;
            invalidateContacts = true;
        }

        private void mocCommunicator_OnSignin(int hr)
        {
            invalidateGroups = true;
            invalidateContacts = true;
        }

        /// <summary>
        /// The lookup reads CONTACTS and may rebuild the cache first. A contact missing from the
        /// cache is logged, and neither event fires.
        /// </summary>
        private void mocCommunicator_OnContactStatusChange(object pMContact, MISTATUS mStatus)
        {
            // The sender object is cast directly, so an object that is not an IMessengerContact
            // throws here.
            IMessengerContact contact = (IMessengerContact)pMContact;

            IExtContact gartarel = GetContactBySip(contact.SigninName);
            ExtStatus status = mStatus.toExtStatus();

            if (gartarel == null)
            {
                logger.warn("MOC contact " + contact.SigninName + " not found");
                return;
            }

            gartarel.OnStatusChanged.fire(gartarel, status);
            OnContactStatusChanged.fire(gartarel, status);
        }

        /// <summary>
        /// Group events only mark the groups stale and notify no one.
        /// </summary>
        private void mocCommunicator_OnGroupNameChanged(int hr, object pMGroup)
        {
            invalidateGroups = true;
        }

        private void mocCommunicator_OnGroupRemoved(int hr, object pMGroup)
        {
            invalidateGroups = true;
        }

        private void mocCommunicator_OnGroupAdded(int hr, object pMGroup)
        {
            invalidateGroups = true;
        }

        /// <summary>
        /// Contact add and remove mark the contacts stale and notify listeners, who see the rebuilt
        /// list on their next read.
        /// </summary>
        private void mocCommunicator_OnContactListAdd(int hr, object pMContact)
        {
            invalidateContacts = true;
            OnContactListChanged.fire(this);
        }

        private void mocCommunicator_OnContactListRemove(int hr, object pMContact)
        {
            invalidateContacts = true;
            OnContactListChanged.fire(this);
        }

        /// <summary>
        /// Builds a new dictionary and assigns it at the end even after an exception, so a failure
        /// keeps the groups gathered so far. For groups "A", "~" and "B", the keys become A and B.
        /// A duplicate group name makes Add throw, which ends the loop with the partial result.
        /// </summary>
        public void UpdateGroups()
        {
            Dictionary<string, List<MocContact>> temp = new Dictionary<string, List<MocContact>>();
            try
            {
                IMessengerGroups orig = (IMessengerGroups)((IMessenger3)mocCommunicator).MyGroups;

                foreach (var G in orig)
                {
                    IMessengerGroup group = (IMessengerGroup)G;
                    if ("~".Equals(group.Name))
                        continue;
                    IMessengerContacts origContacts = (IMessengerContacts)group.Contacts;

                    List<MocContact> TO = toMocContacts(origContacts);
                    temp.Add(group.Name, TO);
                }

            }
            catch (Exception)
            {
                logger.debug("UpdateGroups Exception, do nothing ");
            }
            groups = temp;
        }

        /// <summary>
        /// Rebuilds the contact cache from MyContacts and adds the signed-in user if it is not
        /// already present. On an exception, whatever was collected before the failure still
        /// becomes the cache.
        /// </summary>
        public void UpdateItems()
        {
            List<MocContact> temp = new List<MocContact>();
            try
            {
                IMessengerContacts origContacts = (IMessengerContacts)((IMessenger3)mocCommunicator).MyContacts;

                List<MocContact> TO = toMocContacts(origContacts);

                temp.AddRange(TO);

                // The local user is included so that GetContactBySip can resolve the signed-in
                // user. SearchByNameAndSip filters it out through isMyself.
                MocContact localUser = (MocContact)LocalFactory.MessengerEngine.GetContact(((IMessenger3)mocCommunicator).MySigninName);
                bool containLocalUser = TO.Any<MocContact>(mocContact => mocContact.IsEqual((ISimpleContact)localUser));
                if (containLocalUser == false)
                {
                    temp.Add(localUser);
                }
            }
            catch (Exception)
            {
                logger.debug("UpdateItems Exception, do nothing ");
            }
            contacts = temp;
        }

        /// <summary>
        /// Wraps each messenger contact in a MocContact. The first failure ends the loop, and the
        /// contacts converted so far are returned.
        /// </summary>
        public static List<MocContact> toMocContacts(IMessengerContacts contacts)
        {
            List<MocContact> toContacts = new List<MocContact>();
            try
            {
                foreach (var C in contacts)
                {
                    toContacts.Add(new MocContact((IMessengerContact)C));
                }
            }
            catch (Exception)
            {
                logger.debug("toMocContacts Exception, do nothing ");
            }
            return toContacts;
        }

        /// <summary>
        /// Rebuilds the cache once per invalidation. The flag is cleared after UpdateItems, and
        /// this getter takes no lock.
        /// </summary>
        private List<MocContact> CONTACTS
        {
            get
            {
                if (invalidateContacts)
                {
                    UpdateItems();
                    invalidateContacts = false;
                }
                
                return contacts;
            }
        }
        
    /// <summary>
    /// Resolves the contact by its Url string.
    /// </summary>
    public IExtContact GetContactBySip(ISimpleContact sipContact)
    {
        return GetContactBySip(sipContact.Url);
    }

    public List<IExtContact> Contacts {
        get {
            // ConvertAll returns a new list on each call, so callers that change it leave the
            // cache untouched.
            return CONTACTS.ConvertAll<IExtContact>(new Converter(s => s));                
        }
    }

    /// <summary>
    /// Linear scan in which the first contact whose IsEqual accepts the string wins. An exception
    /// is logged and yields null, the same result as no match.
    /// </summary>
    public IExtContact GetContactBySip(string sipstr)
    {
        try
        {
            foreach (MocContact _contact in CONTACTS)
            {
                if (_contact.IsEqual(sipstr))
                {
                    return _contact;
                }
            }
        }
        catch (Exception)
        {
            logger.debug("GetContactBySip Exception, do nothing ");
        }
        return null;
    }

    /// <summary>
    /// Case-insensitive prefix match on display name or Url that skips the user's own entry. The
    /// count check runs after each contact, so with maxCount 0 the first contact is still tested,
    /// which gives zero or one result. An exception, such as a null DisplayName, returns the
    /// matches found so far.
    /// </summary>
    public List<IExtContact> SearchByNameAndSip(string searchText, int maxCount)
    {
        List<IExtContact> contacts = new List<IExtContact>();

        try
        {
            foreach (var contact in CONTACTS)
            {
                if (contact.isMyself == false && (contact.DisplayName.StartsWith(searchText, StringComparison.OrdinalIgnoreCase) || contact.Url.StartsWith(searchText, StringComparison.OrdinalIgnoreCase)))
                {
                    contacts.Add(contact);
                }

                if (contacts.Count >= maxCount)
                {
                    break;
                }
            }
        }
        catch (Exception)
        {
            logger.debug("SearchByNameAndSip Exception, do nothing ");
        }
        return contacts;
    }
    }
}
