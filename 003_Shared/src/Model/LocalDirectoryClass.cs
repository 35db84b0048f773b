/*
 * Wraps the local contact directory: it adds, updates, unlinks or deletes contacts and raises
 * OnChanged or OnUpdated after each success. Library failures are logged and rethrown as
 * ControllerException codes. Linking into buddy-list groups is handed to the BuddyList service
 * with this directory as the source. Callback variants run the synchronous methods on a new thread
 * through Worker and report a ControllerErrorCode. Searches go through the same helper as the
 * other directory classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MediaEngineLib;
using Shared.Extension;
using System.Threading;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;

namespace Shared.Model
{
    public class LocalDirectoryClass
    {
        private static Logger.Logger logger = new Logger.Logger(typeof(LocalDirectoryClass));
        public CustomEvent<LocalDirectoryClass> OnChanged= new CustomEvent<LocalDirectoryClass>();
        /// <summary>
        /// Fired only by UpdateContact, always just before OnChanged.
        /// </summary>
        public CustomEvent<LocalDirectoryClass> OnUpdated = new CustomEvent<LocalDirectoryClass>();

        private Directory directory;

        internal LocalDirectoryClass(Directory directory)
        {
            this.directory = directory;
        }

        #region DirectoryInternal method
        /// <summary>
        /// Any failure while linking becomes InvalidArgument; OnChanged fires only on success.
        /// </summary>
        public void LinkContact(Directory sourceDirectory, AddressBookItem item)
        {
            try
            {
                directory.linkContact(sourceDirectory, item);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
            OnChanged.fire(this);
        }
        #endregion

        #region Add

        /// <summary>
        /// Returns the item created by addNewContact, which callers such as BuddyList.AddContact
        /// then link into a group. A ControllerException is rethrown as is; any other exception
        /// becomes InvalidArgument.
        /// </summary>
        public AddressBookItem AddContact(AddressBookItem contactInfo)
        {
            try
            {
                AddressBookItem contact = directory.addNewContact(contactInfo);
                OnChanged.fire(this);
                return contact;
            }
            catch (Exception ex)
            {
                logger.error(ex);
                if (ex is ControllerException)
                    throw ex as ControllerException;
                else
                    throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
        }

        /// <summary>
        /// Adds are all or nothing: if one fails, the items already added in this call are deleted
        /// before throwing. With three contacts where the third fails, cons holds two, both are
        /// removed, and OnChanged is not fired.
        /// </summary>
        public List<AddressBookItem> AddContacts(List<AddressBookItem> contacts)
        {
            List<AddressBookItem> cons = new List<AddressBookItem>(contacts.Count);
            try
            {
                foreach (AddressBookItem contactInfo in contacts)
                {
                    cons.Add(directory.addNewContact(contactInfo));
                }
                OnChanged.fire(this);
                return cons;
            }
            catch (Exception ex)
            {
                logger.error(ex);
                directory.deleteContacts(cons);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }
        }

        #region BuddyList Callwrapper

        /// <summary>
        /// BuddyList.LinkContact creates the group if it is missing and fires the buddy list's
        /// OnChanged.
        /// </summary>
        public void Add2BuddyList(string groupName, AddressBookItem contactInfo)
        {
            ServiceFactory.getAddressBookService().BuddyList.LinkContact(groupName, directory, contactInfo);
        }

        public void Add2BuddyList(string groupName, List<AddressBookItem> contacts)
        {
            ServiceFactory.getAddressBookService().BuddyList.LinkContacts(groupName, directory, contacts);
        }

        /// <summary>
        /// The callback receives Unknown only if starting the thread fails; otherwise
        /// Worker.Add2BuddyList reports the result.
        /// </summary>
        public void Add2BuddyList(string groupName, List<AddressBookItem> contacts, CustomEventHandler<ControllerErrorCode> callback)
        {
            Worker wk = new Worker(groupName, contacts, callback);
            try
            {
                Thread thread = new Thread(new ThreadStart(wk.Add2BuddyList));
                thread.Start();
            }
            catch (Exception ex)
            {
                logger.error(ex);
                callback.fire(ControllerErrorCode.Unknown);
            }
        }

        #endregion

        #endregion

        #region Delete
        /// <summary>
        /// Unlink and delete share RemoveContacts and differ only in its flag.
        /// </summary>
        public void UnlinkContacts(List<AddressBookItem> contactsCollection)
        {
            RemoveContacts(contactsCollection, false);
        }

        public void DeleteContacts(List<AddressBookItem> contactsCollection)
        {
            RemoveContacts(contactsCollection, true);
        }

        /// <summary>
        /// Runs UnlinkContacts on a new thread and reports the outcome through the callback.
        /// </summary>
        public void UnlinkContacts(List<AddressBookItem> contacts, CustomEventHandler<ControllerErrorCode> callback)
        {
            Worker wk = new Worker(contacts, callback);
            try
            {
                Thread thread = new Thread(new ThreadStart(wk.Unlink));
                thread.Start();
            }
            catch (Exception ex)
            {
                logger.error(ex);
                callback.fire(ControllerErrorCode.Unknown);
            }
        }

        /// <summary>
        /// Runs DeleteContacts on a new thread and reports the outcome through the callback.
        /// </summary>
        public void DeleteContacts(List<AddressBookItem> contacts, CustomEventHandler<ControllerErrorCode> callback)
        {
            Worker wk = new Worker(contacts, callback);
            try
            {
                Thread thread = new Thread(new ThreadStart(wk.Delete));
                thread.Start();
            }
            catch (Exception ex)
            {
                logger.error(ex);
                callback.fire(ControllerErrorCode.Unknown);
            }
        }

        /// <summary>
        /// Null entries are skipped. The first failure stops the loop, removals already done stay,
        /// and ContactNotFound is raised whatever the cause. OnChanged fires once after the whole
        /// list, even for an empty list.
        /// </summary>
        private void RemoveContacts(List<AddressBookItem> contactsCollection, bool IsFullyDelete)
        {
            foreach (AddressBookItem item in contactsCollection)
            {
                try
                {
                    if(item!=null)
                    {
                        if (IsFullyDelete)
                            directory.deleteContact(item);
                        else
                            directory.unlinkContact(item);
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    throw new ControllerException(ControllerErrorCode.ContactNotFound);
                }
            }
            OnChanged.fire(this);
        }

        #endregion

        #region Update

        /// <summary>
        /// Unlike BuddyList.UpdateContact there is no IsEditable check. The contact found by
        /// oldItem.Id is changed in place, field by field, and a fresh AddressBookItem built from
        /// it is returned.
        /// </summary>
        public AddressBookItem UpdateContact(AddressBookItem oldItem , AddressBookItem contactInfo)
        {

            contact c;
            try
            {
                // A lookup failure becomes ContactNotFound. A null result would instead fail on
                // the first setter below and surface as InvalidArgument.
                c = directory.FindByID(oldItem.Id);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.ContactNotFound);
            }

            // The setters run one after another, so if a later one throws, the fields set before
            // it keep their new values; neither event fires in that case.
            try
            {
                c.Set(contactInfo.DisplayName, contactInfo.Sip);
                c.setEmail(contactInfo.Email);
                c.setCompany(contactInfo.Company);
                c.setPhone(contactInfo.Phone);
            }
            catch (Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.InvalidArgument);
            }

            OnUpdated.fire(this);
            OnChanged.fire(this);
            return new AddressBookItem(c);
        }

        #endregion

        #region Select

        /// <summary>
        /// Searches only this local directory, using the shared helper.
        /// </summary>
        public List<AddressBookItem> SelectContacts(string search, AddressBookSortMode sortMode, bool ascending, int max)
        {
            return AdressBookUtil.SelectContacts(directory, search, sortMode, ascending, max);
        }

        public void SelectContactsAsync(string search, AddressBookSortMode sortMode, bool ascending, int max, Action<List<AddressBookItem>> asyncCallback)
        {
             AdressBookUtil.SelectContactsAsync(directory, search, sortMode, ascending, max, asyncCallback);
        }

        #endregion

        #region Private

        #region Worker

        /// <summary>
        /// Carries the arguments to a worker thread. Each method calls the synchronous method on
        /// the service's LocalDirectory, not on a captured instance, then fires the callback with
        /// Success or the ControllerException code. Other exception types are not caught, so the
        /// callback does not fire for them.
        /// </summary>
        internal class Worker
        {
            string groupName;
            List<AddressBookItem> list;
            CustomEventHandler<ControllerErrorCode> callback;

            public Worker(List<AddressBookItem> list, CustomEventHandler<ControllerErrorCode> callback)
            {
                this.list = list;
                this.callback = callback;
            }

            /// <summary>
            /// Only this constructor sets groupName, which Add2BuddyList needs.
            /// </summary>
            public Worker(string groupName, List<AddressBookItem> list, CustomEventHandler<ControllerErrorCode> callback)
            {
                this.groupName = groupName;
                this.list = list;
                this.callback = callback;
            }

            #region private
            public void Add2BuddyList() 
            {
                ControllerErrorCode errorcode = ControllerErrorCode.Success;
                try
                {
                    ServiceFactory.getAddressBookService().LocalDirectory.Add2BuddyList(groupName, list);
                }
                catch (ControllerException ex)
                {
                    logger.error(ex);
                    errorcode = ex.ErrorCode;
                }
                callback.fire(errorcode);
            }
            
            /// <summary>
            /// Calls UnlinkContacts, so null entries are skipped and the first failure reports
            /// ContactNotFound.
            /// </summary>
            public void Unlink() 
            {
                ControllerErrorCode errorcode = ControllerErrorCode.Success;
                try
                {
                    ServiceFactory.getAddressBookService().LocalDirectory.UnlinkContacts(list);
                }
                catch (ControllerException ex)
                {
                    logger.error(ex);
                    errorcode = ex.ErrorCode;
                }
                callback.fire(errorcode);
            }
            
            /// <summary>
            /// Same flow as Unlink, but the contacts are fully deleted.
            /// </summary>
            public void Delete() 
            {
                ControllerErrorCode errorcode = ControllerErrorCode.Success;
                try
                {
                    ServiceFactory.getAddressBookService().LocalDirectory.DeleteContacts(list);
                }
                catch (ControllerException ex)
                {
                    logger.error(ex);
                    errorcode = ex.ErrorCode;
                }
                callback.fire(errorcode);
            }

            #endregion
        }
        #endregion

        #endregion
    }
}
