/*
 * Exposes the "LDAP" subdirectory of the global directory root for searching, and forwards
 * selected contacts into the local directory or a buddy-list group. Each forwarding call has a
 * synchronous form and a callback form. The callback form runs the synchronous call on a new
 * thread through AddContactWorker and reports a ControllerErrorCode. OnChanged is raised for
 * directory updates once AddEvents has subscribed to the address book.
 */
using System;
using System.Collections.Generic;
using MediaEngineLib;
using System.Threading;
using Shared.Extension;
using Shared.Events;
using Shared.Model;
using Shared.Logger;
using Shared.Model.Common;

namespace Shared.Model
{
    public class GlobalDirectoryClass
    {
        private static Logger.Logger logger = new Logger.Logger(typeof(GlobalDirectoryClass));
        public CustomEvent<GlobalDirectoryClass> OnChanged= new CustomEvent<GlobalDirectoryClass>();

        /// <summary>
        /// The root is kept, but searches use only the LDAP subdirectory held in the field below.
        /// </summary>
        Directory rootGlobalDirectory;
        Directory directory;

        internal GlobalDirectoryClass(Directory directory)
        {
            this.rootGlobalDirectory = directory;
            this.directory = rootGlobalDirectory.Subdirectories["LDAP"];
        }

        /// <summary>
        /// OnChanged never fires until this has been called. The handler ignores which directory
        /// was updated, so any update raised by the address book fires it.
        /// </summary>
        internal void AddEvents(MediaEngineLib.AddressBook addressBook)
        {
            addressBook.OnDirectoryUpdated += addressBook_OnDirectoryUpdated;
        }

        private void addressBook_OnDirectoryUpdated(Directory pDirectory)
        {
            OnChanged.fire(this);
        }


 
        #region Wreapper

        /// <summary>
        /// Goes through BuddyList.AddContacts, which first creates local copies of the contacts and
        /// then links those copies into the group.
        /// </summary>
        public void Add2BuddyList(string groupName, List<AddressBookItem> contacts)
        {
            ServiceFactory.getAddressBookService().BuddyList.AddContacts(groupName, contacts);
        }

        public void Add2LocalDirectory(List<AddressBookItem> contacts)
        {
            ServiceFactory.getAddressBookService().LocalDirectory.AddContacts(contacts);
        }

        /// <summary>
        /// The callback receives Unknown here only if creating or starting the thread throws.
        /// Otherwise the worker fires it from its own thread once the add finishes.
        /// </summary>
        public void Add2BuddyList(string groupName, List<AddressBookItem> contacts, CustomEventHandler<ControllerErrorCode> callback)
        {
            AddContactWorker wk = new AddContactWorker(groupName, contacts, callback);
            try
            {
                Thread thread = new Thread(new ThreadStart(wk.ToBuddyList));
                thread.Start();
            }
            catch (Exception ex)
            {
                logger.error(ex);
                callback.fire(ControllerErrorCode.Unknown);
            }
        }

        public void Add2LocalDirectory(List<AddressBookItem> contacts, CustomEventHandler<ControllerErrorCode> callback)
        {
            AddContactWorker wk = new AddContactWorker(contacts, callback);
            try
            {
                Thread thread = new Thread(new ThreadStart(wk.ToLocalDirectory));
                thread.Start();
            }
            catch (Exception ex)
            {
                logger.error(ex);
                callback.fire(ControllerErrorCode.Unknown);
            }
        }

        #endregion

        #region Select
        /// <summary>
        /// Searches only the LDAP subdirectory, not the whole global root.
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

        #region Worker

        /// <summary>
        /// Carries the arguments to a worker thread. Each method calls the synchronous method
        /// through the service's GlobalDirectory, then fires the callback with Success or the
        /// ControllerException code. Other exception types are not caught, so the callback does not
        /// fire for them.
        /// </summary>
        internal class AddContactWorker
        {
            string groupName;
            List<AddressBookItem> list;
            CustomEventHandler<ControllerErrorCode> callback;

            /// <summary>
            /// groupName stays null with this constructor, which suits only ToLocalDirectory.
            /// </summary>
            public AddContactWorker(List<AddressBookItem> list, CustomEventHandler<ControllerErrorCode> callback)
            {
                this.list = list;
                this.callback = callback;
            }

            public AddContactWorker(string groupName, List<AddressBookItem> list, CustomEventHandler<ControllerErrorCode> callback)
            {
                this.groupName = groupName;
                this.list = list;
                this.callback = callback;
            }

            public void ToLocalDirectory()
            {
                ControllerErrorCode errorcode = ControllerErrorCode.Success;
                try
                {
                    ServiceFactory.getAddressBookService().GlobalDirectory.Add2LocalDirectory(list);
                }
                catch (ControllerException ex)
                {
                    logger.error(ex);
                    errorcode = ex.ErrorCode;
                }
                callback.fire(errorcode);
            }

            public void ToBuddyList()
            {
                ControllerErrorCode errorcode = ControllerErrorCode.Success;
                try
                {
                    ServiceFactory.getAddressBookService().GlobalDirectory.Add2BuddyList(groupName, list);
                }
                catch (ControllerException ex)
                {
                    logger.error(ex);
                    errorcode = ex.ErrorCode;
                }
                callback.fire(errorcode);
            }
        }
        #endregion

    }
}
