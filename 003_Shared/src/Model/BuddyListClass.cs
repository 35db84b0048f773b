/*
 * Wraps a directory whose subdirectories act as named buddy-list groups, and keeps a cached
 * snapshot of those groups for lookups by name. Every group add, rename, delete or on-demand
 * creation re-reads that snapshot from the parent directory, so later lookups see the change. Most
 * contact operations first resolve a group name through getContactDirectory, which turns both a
 * failed lookup and a missing group into a DirectoryNotFound ControllerException. Library failures
 * are logged and rethrown as ControllerException codes, and OnChanged fires only after a mutation
 * succeeds. Read-only queries instead log errors and return empty collections, never null.
 */
using System;
using System.Collections.Generic;
using MediaEngineLib;
using System.Threading;
using Shared.Extension;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;

namespace Shared.Model
{
    public class BuddyListClass
    {
        /// <summary>
        /// One logger is shared by all instances of the class.
        /// </summary>
        private static Logger.Logger logger = new Logger.Logger(typeof(BuddyListClass));
        /// <summary>
        /// Fired after every successful change to groups or membership; it is not fired when the
        /// operation throws.
        /// </summary>
        public CustomEvent<BuddyListClass> OnChanged = new CustomEvent<BuddyListClass>();
        /// <summary>
        /// Fired only by the two UpdateContact overloads, always just before OnChanged.
        /// </summary>
        public CustomEvent<BuddyListClass> OnUpdated = new CustomEvent<BuddyListClass>();

        private Directory parentDirectory;
        /// <summary>
        /// Cached list of groups; any method that adds, renames or deletes a group must reload it
        /// from parentDirectory, or later name lookups will miss the change.
        /// </summary>
        private Directories subdirectories;

        internal BuddyListClass(Directory directory)
        {
            parentDirectory = directory;
            // The snapshot is taken once here and refreshed only by the mutating methods below.
            subdirectories = directory.GetSubdirectories(false, false);
        }

        #region Buddy List Directory

        /// <summary>
        /// Any failure, whatever its cause, is reported as InvalidArgument; the snapshot is not
        /// refreshed and no event fires in that case.
        /// </summary>
        public void AddGroup(string name)
        {
            try
            {
                subdirectories.Add(name);
                subdirectories = parentDirectory.GetSubdirectories(false, false);
                OnChanged.fire(this);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
        }

   
        /// <summary>
        /// getContactDirectory throws both for a missing name and for a failed lookup, so both
        /// cases give false here.
        /// </summary>
        public bool IsGroupExist(string name)
        {
            try
            {
                Directory directory = getContactDirectory(name);
                return directory != null;
            }
            catch (ControllerException)
            {
                return false;
            }
        }

        /// <summary>
        /// The lookup sits outside the try, so an unknown oldName surfaces as DirectoryNotFound,
        /// while a failed rename surfaces as InvalidArgument.
        /// </summary>
        public void RenameGroup(string oldName, string newName)
        {
            Directory directory = getContactDirectory(oldName);
            try
            {
                directory.Rename(newName);
                subdirectories = parentDirectory.GetSubdirectories(false, false);
                OnChanged.fire(this);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
        }

        /// <summary>
        /// As with rename, a missing group gives DirectoryNotFound, but a failed delete is reported
        /// as Unknown rather than InvalidArgument.
        /// </summary>
        public void DeleteGroup(string name)
        {
            Directory directory = getContactDirectory(name);
            try
            {
                directory.Delete();
                subdirectories = parentDirectory.GetSubdirectories(false, false);
                OnChanged.fire(this);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.Unknown);
            }
        }

        public bool Contains(AddressBookItem contact)
        {
            return parentDirectory.Contain(contact);
        }

        #endregion

        /// <summary>
        /// The contact is first created in the local directory, and the returned item is the one
        /// linked into the group. Add2BuddyList calls back into LinkContact here, which creates the
        /// group if it is missing, so both the local directory and the buddy list fire OnChanged.
        /// </summary>
        public void AddContact(string groupName, AddressBookItem contactInfo)
        {
            AddressBookItem newContact = ServiceFactory.getAddressBookService().LocalDirectory.AddContact(contactInfo);
            ServiceFactory.getAddressBookService().LocalDirectory.Add2BuddyList(groupName, newContact);
        }

        /// <summary>
        /// If the local AddContacts fails, it removes what it added and throws before any linking
        /// happens, so no group is touched.
        /// </summary>
        public void AddContacts(string groupName, List<AddressBookItem> contacts)
        {
            List<AddressBookItem> newContacts = ServiceFactory.getAddressBookService().LocalDirectory.AddContacts(contacts);
            ServiceFactory.getAddressBookService().LocalDirectory.Add2BuddyList(groupName, newContacts);
        }

        /// <summary>
        /// Returns the named group, creating it when absent; the snapshot is reloaded only when a
        /// group was actually created. No event fires here, because callers fire OnChanged after
        /// linking.
        /// </summary>
        private Directory GetOrCreateDirectory(string groupName)
        {
            Directory dir = subdirectories.getDirectoryByName(groupName);
            if (dir == null)
            {
                dir = subdirectories.Add(groupName);
                subdirectories = parentDirectory.GetSubdirectories(false, false);
            }
            return dir;
        }

        /// <summary>
        /// Unlike CopyContact, the destination group is created on demand. OnChanged sits outside
        /// the try, so it fires only when linking succeeds.
        /// </summary>
        public void LinkContact(string groupName, Directory dirSource, AddressBookItem contactInfo)
        {
            try
            {
                Directory dest = GetOrCreateDirectory(groupName);
                dest.linkContact(dirSource, contactInfo);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
            OnChanged.fire(this);
        }

        /// <summary>
        /// Contacts are linked one at a time. If one fails, the earlier links stay in place, the
        /// error becomes InvalidArgument, and OnChanged is not fired.
        /// </summary>
        public void LinkContacts(string groupName, Directory dirSource, List<AddressBookItem> contacts)
        {
            try
            {
                Directory dest = GetOrCreateDirectory(groupName);
                foreach (AddressBookItem contactInfo in contacts)
                {
                    dest.linkContact(dirSource, contactInfo);
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
            OnChanged.fire(this);
        }

        /// <summary>
        /// Both groups must already exist. A missing one throws DirectoryNotFound before anything
        /// is linked, and neither group is created.
        /// </summary>
        public void CopyContact(string destGroup, string sourceGroup, AddressBookItem contactInfo)
        {
            Directory src = getContactDirectory(sourceGroup);
            Directory dest = getContactDirectory(destGroup);
            try
            {
                dest.linkContact(src, contactInfo);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
            OnChanged.fire(this);
        }

        /// <summary>
        /// Fields are rewritten only for editable contacts, but the group move runs whether or not
        /// the contact is editable. The moved item is oldItem, not contactInfo.
        /// </summary>
        public void UpdateContact(string oldGroupName, AddressBookItem oldItem, string newGroupName, AddressBookItem contactInfo)
        {
            Directory directory = getContactDirectory(oldGroupName);
            if (oldItem.IsEditable)
            {
                // The old Id is copied so that updateContact targets the existing record instead
                // of a new one.
                contactInfo.Id = oldItem.Id;
                directory.updateContact(contactInfo);
            }

            // The comparison is ordinal and case-sensitive, so renaming "Friends" to "friends"
            // counts as a move.
            if (oldGroupName != newGroupName)
            {
                try
                {
                    Directory buddylistdirectory = subdirectories.getDirectoryByName(newGroupName);
                    if (buddylistdirectory == null)
                    {
                        buddylistdirectory = subdirectories.Add(newGroupName);
                        subdirectories = parentDirectory.GetSubdirectories(false, false);
                    }
                    // Linking into the new group comes before unlinking from the old one; if the
                    // link throws, the unlink is never reached and the contact stays in its old
                    // group.
                    buddylistdirectory.linkContact(directory, oldItem);
                    directory.unlinkContact(oldItem);
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    throw new ControllerException(ControllerErrorCode.InvalidArgument);
                }
            }

            // Both events fire even when nothing changed, for example a non-editable contact whose
            // group is the same.
            OnUpdated.fire(this);
            OnChanged.fire(this);
        }

        /// <summary>
        /// A non-editable contact returns silently with no events. An editable one is updated
        /// through the parent directory rather than through any group.
        /// </summary>
        public void UpdateContact(AddressBookItem oldItem, AddressBookItem contactInfo)
        {
            if (!oldItem.IsEditable)
                return;

            contactInfo.Id = oldItem.Id;
            parentDirectory.updateContact(contactInfo);
            OnUpdated.fire(this);
            OnChanged.fire(this);
        }

        /// <summary>
        /// The group names come from the cached snapshot, so they reflect the last reload.
        /// </summary>
        public List<string> GetContactGroups(AddressBookItem item)
        {
            return subdirectories.getContactGroups(item);
        }


        /// <summary>
        /// Whatever causes deleteContact to fail, it is reported as ContactNotFound.
        /// </summary>
        public void DeleteContact(string groupName, AddressBookItem contactInfo)
        {
            Directory directory = getContactDirectory(groupName);
            try
            {
                directory.deleteContact(contactInfo);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.ContactNotFound);
            }
            OnChanged.fire(this);
        }

        /// <summary>
        /// Same flow as DeleteContact, but unlinkContact is called, with the same ContactNotFound
        /// mapping.
        /// </summary>
        public void UnlinkContact(string groupName, AddressBookItem contactInfo)
        {
            Directory directory = getContactDirectory(groupName);
            try
            {
                directory.unlinkContact(contactInfo);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.ContactNotFound);
            }
            OnChanged.fire(this);
        }

        /// <summary>
        /// Walks every group in the cached snapshot. The first group that throws stops the loop,
        /// deletions already made in earlier groups remain, and ContactNotFound is raised.
        /// </summary>
        public void DeleteContact(AddressBookItem contactInfo)
        {
            try
            {
                foreach (Directory directory in subdirectories)
                {
                    directory.deleteContact(contactInfo);
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.ContactNotFound);
            }
            OnChanged.fire(this);
        }

        /// <summary>
        /// A single recursive unlink from the parent replaces the per-group loop used by
        /// DeleteContact.
        /// </summary>
        public void UnlinkContact(AddressBookItem contactInfo)
        {
            try
            {
                parentDirectory.unlinkContactRecursive(contactInfo);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.ContactNotFound);
            }
            OnChanged.fire(this);
        }

        /// <summary>
        /// Search errors are logged and give an empty list, so callers never receive null.
        /// </summary>
        public List<AddressBookItem> GetMatchedContacts(string searchText)
        {
            Contacts contacts = null;
            try
            {
                contacts = parentDirectory.SimpleSearch(searchText, "", false, 0, 100);
            }
            catch(Exception ex)
            {
                logger.error(ex);
            }

            if (contacts == null)
                return new List<AddressBookItem>();

            return contacts.toContactItems();
        }

        /// <summary>
        /// A failed lookup is logged only at debug level and treated as no match, giving an empty
        /// list.
        /// </summary>
        public List<AddressBookItem> GetContactsBySIP(string sip)
        {
            Contacts contacts = null;
            try
            {
                contacts = parentDirectory.SearchByURL(sip);
            }
            catch (Exception)
            {
                logger.debug("Address: " + sip + " was not found");
            }

            if (contacts == null)
                return new List<AddressBookItem>();

            return contacts.toContactItems();
        }

        /// <summary>
        /// Get sorted buddylist items
        /// </summary>
        public List<AddressBookItem> SortAsc
        {
            // SortAsc and SortDesc differ only in the first flag passed to GetContacts (false
            // here, true in SortDesc); errors give an empty list.
            get
            {
                Contacts contacts = null;
                try
                {
                    contacts = parentDirectory.GetContacts(false, true);
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }

                if (contacts == null)
                    return new List<AddressBookItem>();

                return contacts.toContactItems();
            }
        }

        /// <summary>
        /// Get sorted buddylist items
        /// </summary>
        public List<AddressBookItem> SortDesc
        {
            get
            {
                Contacts contacts = null;
                try
                {
                    // The first argument is true here, which is the only difference from SortAsc.
                    contacts = parentDirectory.GetContacts(true, true);
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }

                if (contacts == null)
                    return new List<AddressBookItem>();

                return contacts.toContactItems();
            }
        }

        /// <summary>
        /// Get buddylist items grouped
        /// </summary>
        public Dictionary<string, List<AddressBookItem>> Grouped
        {
            get
            {
                // Same result as calling GetGroupedContacts directly.
                return GetGroupedContacts();
            }
        }

        /// <summary>
        /// Get a list of group names
        /// </summary>
        public List<string> Groups
        {
            get
            {
                // A failure while reading the group list is logged and gives an empty list instead
                // of throwing.
                try
                {
                    return subdirectories.getGroupList();
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Seach contacts in subdirectories
        /// </summary>
        /// <param name="search">search string</param>
        /// <returns>list of contact info</returns>
        public List<AddressBookItem> SelectContacts(string search, AddressBookSortMode sortMode, bool ascending, int max)
        {
            // Delegates to the shared helper, rooted at the parent directory so that all groups
            // are searched.
            return AdressBookUtil.SelectContacts(parentDirectory, search, sortMode, ascending, max);
        }

        /// <summary>
        /// Seach contacts in subdirectories
        /// </summary>
        /// <param name="search">search string</param>
        /// <param name="sortMode">sort mode</param>
        /// <param name="ascending">sort direction</param>
        /// <param name="max">max items</param>
        /// <param name="asyncCallback">a callback fcuntion with  search result as parameters</param>
        public void SelectContactsAsync(string search, AddressBookSortMode sortMode, bool ascending, int max, Action<List<AddressBookItem>> asyncCallback)
        {
             // The helper owns the threading and the callback delivery.
             AdressBookUtil.SelectContactsAsync(parentDirectory, search, sortMode, ascending, max, asyncCallback);
        }

        /// <summary>
        /// Get buddylist items grouped
        /// </summary>
        /// <returns>a dictionary of grouped items</returns>
        public Dictionary<string, List<AddressBookItem>> GetGroupedContacts()
        {
            // Maps each group name to its contacts from the cached snapshot; on failure the error
            // is logged and an empty dictionary is returned.
            try
            {
                return subdirectories.toGroupedContactItems();
            }
            catch (Exception ex)
            {
                logger.error(ex);
                return new Dictionary<string, List<AddressBookItem>>();
            }
        }

        /// <summary>
        /// Get buddylist items grouped
        /// </summary>
        /// <param name="asyncCallback">a callback fcuntion with the grouped items as parameter</param>
        public void GetGroupedContactsAsync(Action<Dictionary<string, List<AddressBookItem>>> asyncCallback)
        {
            // The grouping runs on a new background thread, so it does not keep the process alive.
            // The result is captured in a DispatcherCall and queued with AsyncCall instead of
            // invoking the callback directly on the worker thread.
            ThreadStart starter = () =>
            {
                Dictionary<string, List<AddressBookItem>> result = GetGroupedContacts();
                DispatcherCall ec = () => { asyncCallback.Invoke(result); };
                ec.AsyncCall();
            };

            Thread thred = new Thread(starter) { IsBackground = true, Name = "SelectContactsAsync Thread" };
            thred.Start();
        }

        /// <summary>
        /// Any exception from the lookup and a null result both become DirectoryNotFound. The first
        /// is logged as an error, the second only at debug level.
        /// </summary>
        private Directory getContactDirectory(string name)
        {
            Directory directory = null;
            try
            {
                directory = subdirectories.getDirectoryByName(name);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.DirectoryNotFound);
            }

            if (directory == null) 
            {
                Logger.Logger.Debug(this, "Directory not found.");
                throw new ControllerException(ControllerErrorCode.DirectoryNotFound);
            }
            return directory;
        }
    }
}
